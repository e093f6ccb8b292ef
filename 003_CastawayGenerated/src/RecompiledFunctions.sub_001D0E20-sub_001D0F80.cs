/*
 * Two routines manage a growable array of 12-byte elements described by a three-word header in
 * guest memory: start pointer at offset 0, end pointer at 4 and storage-end pointer at 8.
 * sub_001D0E20 takes the header in register 4 and a requested element count in register 5. When
 * the storage holds fewer elements than requested, it copies the contents into the block returned
 * by sub_003C0748 and passes the old start pointer to sub_003C0540. sub_001D0F80 takes the header,
 * an insert position in register 5 and a pointer to the new element in register 6. It shifts
 * elements in place when there is room and otherwise doubles the storage through the same
 * allocate, copy and release path. Both keep registers 16–20 and 31 in a 96-byte stack frame and
 * restore them before returning through the dispatcher.
 */
using System;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001D0E20(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true for this guest address, the body is
        // skipped and nothing is saved or changed.
        if (RuntimeDispatcher.CheckEntry(0x001D0E20, ctx, ram)) return;
        // Opens a 96-byte frame. Register 31 is saved at offset 0 and registers 20 down to 16 at
        // offsets 16 through 80, mirrored by the restores at the end.
        ctx->SetS32(29, ctx->GetS32(29) + (-96));
        // After the OR below, register 3 holds 0xAAAAAAAB. Multiplying an exact multiple of 3 by
        // it modulo 2^32 yields the quotient, so with the later shift right by 2 it divides a byte
        // span by 12.
        ctx->SetS32(3, unchecked((int)0xAAAA0000));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(3, ctx->GetU64(3) | 0xAAABu);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        // Register 16 keeps the header address and register 19 the requested count for the whole
        // routine, because both must survive the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
        // Span from start to storage end, times the inverse of 3 and then shifted right by 2, is
        // the capacity in elements. For example, a span of 36 bytes gives 36*0xAAAAAAAB mod 2^32 =
        // 12, and 12>>2 = 3.
        Int64 t6 = (Int64)ctx->GetS32(2) * (Int64)ctx->GetS32(3);
        ctx->LO = (UInt64)(Int32)t6;
        ctx->HI = (UInt64)(Int32)(t6 >> 32);
        ctx->SetS32(2, (int)t6);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // Unsigned compare: only a capacity strictly below the requested count leads to
        // reallocation, while an equal or larger capacity leaves the array untouched.
        ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(19) ? 1ul : 0ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // Register 16 is restored here because the shared tail restores only registers 17
            // through 20 and 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        else
        {
            // A requested count of zero takes the null-block path instead of calling sub_003C0748.
            bool noAllocation = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            if (!noAllocation)
            {
                // Byte size is count*12, moved from LO into register 4 as the first argument; for
                // example, a request of 10 asks for 120 bytes. Registers 5 to 9 receive the
                // further values passed along, and the result in register 2 becomes the new block
                // in register 18.
                ctx->SetS32(4, 12);
                ctx->SetS32(5, unchecked((int)0x004B0000));
                Int64 t5 = (Int64)ctx->GetS32(19) * (Int64)ctx->GetS32(4);
                ctx->LO = (UInt64)(Int32)t5;
                ctx->HI = (UInt64)(Int32)(t5 >> 32);
                ctx->SetS32(8, unchecked((int)0x004B0000));
                ctx->SetS32(5, ctx->GetS32(5) + 19088);
                ctx->SetS32(8, ctx->GetS32(8) + 19096);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->LO);
                // Register 31 gets the guest address following this call site. The caller's own
                // return address was saved in the frame above, so overwriting it here is harmless.
                ctx->SetU64(31, (ulong)(int)0x001D0EA0);
                ctx->SetS32(9, 209);
                sub_003C0748(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Each old element from start to end is copied into the new block. The do-while runs
            // at least once, so the start-equals-end check guards the empty case.
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
            bool emptySource = ctx->GetU64(2) == ctx->GetU64(17);
            ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
            if (!emptySource)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                bool copyMore;
                do
                {
                    // An element moves as an unaligned 8-byte left/right load and store pair plus
                    // a 4-byte word at offset 8, so neither address needs 8-byte alignment.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(6));
                    ctx->SetS32(2, ctx->GetS32(2) + 12);
                    // Loop ends only when the source cursor equals the old end, so the span must
                    // be a whole number of 12-byte elements.
                    copyMore = ctx->GetU64(2) != ctx->GetU64(4);
                    ctx->SetS32(3, ctx->GetS32(3) + 12);
                } while (copyMore);
            }
            // Start and end are read again from the header, which the copy did not change. The
            // walk below advances a register cursor in 12-byte steps and touches no guest memory.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
            bool noElements = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(3) + 12);
            if (!noElements)
            {
                bool walkMore;
                do
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
                    walkMore = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 12);
                } while (walkMore);
            }
            // Register 17 is free again and is loaded with the divide-by-3 constant; the OR below
            // completes it.
            ctx->SetS32(17, unchecked((int)0xAAAA0000));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // The old start pointer goes to sub_003C0540 only when it is non-null, so an array
            // that never had storage skips the call.
            bool noOldBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(17) | 0xAAABu);
            if (!noOldBuffer)
            {
                ctx->SetU64(31, (ulong)(int)0x001D0F28);
                sub_003C0540(ctx, ram);
            }
            // Header still holds the old start and end, because the new start is written only
            // afterwards. Their difference gives the element count that the new block now holds.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(5, 12);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Int64 t4 = (Int64)ctx->GetS32(19) * (Int64)ctx->GetS32(5);
            ctx->LO = (UInt64)(Int32)t4;
            ctx->HI = (UInt64)(Int32)(t4 >> 32);
            ctx->SetS32(6, (int)t4);
            // Header becomes start = new block, storage end = new block + request*12, and end =
            // new block + old count*12. For example, 3 elements with a request of 10 put end at
            // +36 and storage end at +120.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            Int64 t3 = (Int64)ctx->GetS32(2) * (Int64)ctx->GetS32(17);
            ctx->LO = (UInt64)(Int32)t3;
            ctx->HI = (UInt64)(Int32)(t3 >> 32);
            ctx->SetS32(2, (int)t3);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(4));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            Int64 t2 = (Int64)ctx->GetS32(2) * (Int64)ctx->GetS32(5);
            ctx->LO = (UInt64)(Int32)t2;
            ctx->HI = (UInt64)(Int32)(t2 >> 32);
            ctx->SetS32(3, (int)t2);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // Control leaves through the dispatcher with the restored return address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001D0F80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D0F80, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-96));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // Register 16 holds the insert position, register 17 the header and register 18 the
        // pointer to the element to insert, all kept in saved registers across the calls on the
        // growth path.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        // End equal to storage end means no spare slot, so the growth path is taken; otherwise the
        // element is inserted in place.
        bool atCapacity = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        if (!atCapacity)
        {
            // A source element inside [position, end) is about to move one slot up, so the copy
            // source is bumped by 12. A source outside that range is used as given; for example,
            // position 0x100, end 0x124 and source 0x10C give 0x118.
            ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(16) ? 1ul : 0ul);
            bool sourceBefore = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            if (!sourceBefore)
            {
                ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(4) ? 1ul : 0ul);
                ctx->SetS32(5, ctx->GetS32(18) + 12);
                if (ctx->GetU64(2) == 0) ctx->SetU64(5, ctx->GetU64(18));
            }
            // Offsets -5, -12 and -4 from end read the last element (bytes end-12 to end-1) and
            // write it into the free slot at end, opening a gap.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 4294967291u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 4294967284u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
            // Register 2 walks down from end-12 and register 3 from end, moving one element up per
            // step until the source reaches the position. A position of end-12 skips the loop, and
            // because the stop test is equality only, the position must be a 12-byte slot strictly
            // below end.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + -12);
            if (ctx->GetU64(2) != ctx->GetU64(16))
            {
                bool shiftMore;
                do
                {
                    ctx->SetS32(3, ctx->GetS32(3) + -12);
                    ctx->SetS32(2, ctx->GetS32(2) + -12);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                    shiftMore = ctx->GetU64(2) != ctx->GetU64(16);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(4));
                } while (shiftMore);
            }
            // The adjusted source is copied into the position only after the shift, so a source
            // that moved is read from its new place.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
            // End grows by one 12-byte element.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(2, ctx->GetS32(2) + 12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
        }
        else
        {
            // Here register 4 equals storage end, so end minus start, divided by 12 through the
            // inverse-of-3 multiply and the shift, gives the element count.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(3, unchecked((int)0xAAAA0000));
            ctx->SetU64(3, ctx->GetU64(3) | 0xAAABu);
            // New capacity is twice the count, or 1 when the array is empty: register 20 starts at
            // 1 and takes count<<1 only for a non-zero count. For example, 4 elements give 8,
            // which is 96 bytes.
            ctx->SetS32(20, 1);
            ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
            Int64 t7 = (Int64)ctx->GetS32(2) * (Int64)ctx->GetS32(3);
            ctx->LO = (UInt64)(Int32)t7;
            ctx->HI = (UInt64)(Int32)(t7 >> 32);
            ctx->SetS32(2, (int)t7);
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            if (ctx->GetU64(2) != 0) ctx->SetU64(20, ctx->GetU64(3));
            bool noAllocation = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(4, 12);
            // Same allocation call as in the reserve routine, with capacity*12 as the size; the
            // result becomes the new block in register 19.
            if (!noAllocation)
            {
                ctx->SetS32(5, unchecked((int)0x004B0000));
                Int64 t8 = (Int64)ctx->GetS32(20) * (Int64)ctx->GetS32(4);
                ctx->LO = (UInt64)(Int32)t8;
                ctx->HI = (UInt64)(Int32)(t8 >> 32);
                ctx->SetS32(8, unchecked((int)0x004B0000));
                ctx->SetS32(5, ctx->GetS32(5) + 19088);
                ctx->SetS32(8, ctx->GetS32(8) + 19096);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->LO);
                ctx->SetU64(31, (ulong)(int)0x001D1098);
                ctx->SetS32(9, 209);
                sub_003C0748(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            bool nothingBefore = ctx->GetU64(3) == ctx->GetU64(16);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            // Elements before the position are copied first; when the position equals start, the
            // do-while is skipped.
            if (!nothingBefore)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                bool copyMore;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(6));
                    ctx->SetS32(3, ctx->GetS32(3) + 12);
                    copyMore = ctx->GetU64(3) != ctx->GetU64(4);
                    ctx->SetS32(2, ctx->GetS32(2) + 12);
                } while (copyMore);
            }
            // New element is read through register 18 before the old block reaches sub_003C0540,
            // so a source inside the old storage is still readable.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(18));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // Elements from the position to the old end follow the new one; an insert at end skips
            // this loop.
            bool nothingAfter = ctx->GetU64(5) == ctx->GetU64(3);
            ctx->SetS32(2, ctx->GetS32(2) + 12);
            if (!nothingAfter)
            {
                bool copyRest;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + 12);
                    copyRest = ctx->GetU64(5) != ctx->GetU64(3);
                    ctx->SetS32(2, ctx->GetS32(2) + 12);
                } while (copyRest);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // Register 16 now holds the new end, one element past the last copied.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
            bool noElements = ctx->GetU64(2) == ctx->GetU64(0);
            // Old start stays in register 4 as the argument for sub_003C0540. The walk below only
            // steps a register cursor over the old elements.
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!noElements)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 12);
                bool walkMore;
                do
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
                    walkMore = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 12);
                } while (walkMore);
            }
            bool noOldBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 12);
            if (!noOldBuffer)
            {
                ctx->SetU64(31, (ulong)(int)0x001D1170);
                sub_003C0540(ctx, ram);
                // The call may change register 2, so 12 is loaded again for the capacity multiply.
                ctx->SetS32(2, 12);
            }
            // Header gets end = new end, start = new block and storage end = new block +
            // capacity*12; for example, an 8-element capacity puts storage end at +96.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16));
            Int64 t9 = (Int64)ctx->GetS32(20) * (Int64)ctx->GetS32(2);
            ctx->LO = (UInt64)(Int32)t9;
            ctx->HI = (UInt64)(Int32)(t9 >> 32);
            ctx->SetS32(3, (int)t9);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(19));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
