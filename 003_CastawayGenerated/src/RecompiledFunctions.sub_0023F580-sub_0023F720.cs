/*
 * These two routines act on a register context and an emulated memory block. Each checks the
 * dispatcher on entry and saves the registers it keeps in a frame under register 29. Before
 * returning, each restores those registers and passes the saved return address in register 31 to
 * RuntimeDispatcher.OnReturn. sub_0023F580 resizes a begin/end pair of 88-byte records to the
 * count left at sp+96 by sub_001B7348, then runs every remaining record through sub_001B7348,
 * sub_001B71B8 and sub_001B7BC8 with one helper object. sub_0023F720 inserts one 24-byte element
 * into a begin/end/capacity triple, shifting in place when there is room and otherwise moving all
 * elements into a newly allocated block. Each element it discards holds its own begin/end pair of
 * 88-byte records.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

#pragma warning disable CS0219, CS0162

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>0x23F580 - func_0023F580</summary>
    public static void sub_0023F580(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the method returns at once, before any
        // register or stack change.
        if (RuntimeDispatcher.CheckEntry(0x23F580, ctx, ram)) return;
        // Reserves a 192-byte frame. Offsets 112 to 191 hold the saved return address and
        // registers 16 to 19, offset 96 holds the count word, and offsets 0 to 95 are scratch for
        // the template record and the halfword exchange buffer.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
        ctx->SetS32(5, ctx->GetS32(29) + 96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
        ctx->SetS32(16, unchecked((int)0xBA2E0000));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(16) | 0x8BA3UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
        // Register 18 keeps the container (word 0 is begin, word 4 is end) and register 17 keeps
        // the third argument, the helper object, for the whole method; both survive the calls
        // because this frame saves and restores them.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        {
            // Only the low 32 bits of the product are kept. After the shift by 3, later code
            // treats the value as a count of 88-byte records: the shrink path multiplies a count
            // difference back by 88. LO and HI are updated as the multiply unit would.
            long prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
            ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32);
            ctx->SetS32(2, (int)prod);
        }
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        ctx->SetU64(31, 0x23F5D0UL);  // func_001B7348
        // The current count is stored at sp+96, and that address is passed with 1 to sub_001B7348
        // along with the helper object. The word is read back afterwards, so the call may replace
        // it with the wanted count.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(2));
        sub_001B7348(ctx, ram);
        // Begin and end are reloaded because the call may have changed memory; register 19 keeps
        // the end pointer for the grow and shrink paths.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetS32(2, ctx->GetS32(19) - ctx->GetS32(2));
        {
            long prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
            ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32);
            ctx->SetS32(2, (int)prod);
        }
        ctx->SetS32(16, ctx->GetS32(2) >> 3);
        // Register 3 holds the current count minus the wanted count: a negative value grows the
        // records, a positive one shrinks them, and zero leaves them alone. Example: 5 present and
        // 3 wanted gives 2.
        ctx->SetS32(3, ctx->GetS32(16) - ctx->GetS32(4));
        bool nonNegative = ctx->GetS64(3) >= 0;
        ctx->SetS32(2, -1);
        if (!nonNegative)
        {
            // Grow path: register 16 becomes the number of records to add. A 16-byte template is
            // built at sp, with words 0 and 4 set to -1, halfwords 8 and 10 set to 0xFFFF, and
            // word 12 set to zero.
            ctx->SetS32(16, ctx->GetS32(4) - ctx->GetS32(16));
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetS32(5, ctx->GetS32(29) + 24);
            ctx->SetS32(6, 64);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 10, (ushort)ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 8, (ushort)ctx->GetU32(2));
            ctx->SetU64(31, 0x23F61CUL);  // func_00262B80
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));
            // sub_00262B80 receives sp+16, sp+24 and 64. Then sub_0023EFC0 gets the container, the
            // old end, the add count and the template address in registers 4 to 7.
            sub_00262B80(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x23F630UL);  // func_0023EFC0
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0023EFC0(ctx, ram);
        }
        else
        {
            bool nonPositive = ctx->GetS64(3) <= 0;
            ctx->SetS32(2, 88);
            if (!nonPositive)
            {
                {
                    // Shrink path: the excess count times 88 gives the bytes to drop. With 2
                    // excess records, 176 bytes are dropped, so the new end is the old end minus
                    // 176.
                    long prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32);
                    ctx->SetS32(2, (int)prod);
                }
                ctx->SetS32(3, ctx->GetS32(19) - ctx->GetS32(2));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(5) - ctx->GetS32(3));
                // This loop only advances register 3 in 88-byte steps from the new end up to the
                // old end; it touches no memory, so dropped records get no per-record call here.
                if (!atEnd)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 88);
                    while (true)
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + 88);
                    }
                }
                // The end pointer is lowered by the byte difference kept in register 4; begin is
                // unchanged.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
            }
        }
        // Second phase: each record from begin to the current end is processed in order, and the
        // loop is skipped when begin equals end. The stop test is exact equality against an end
        // pointer re-read on every pass.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        if (ctx->GetU64(16) != ctx->GetU64(2))
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            while (true)
            {
                // sub_001B7348 is called with the helper object, the record's address and 1.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x23F6A4UL);  // func_001B7348
                ctx->SetS32(6, 1);
                sub_001B7348(ctx, ram);
                // The signed halfword at +4 is copied to sp so that sub_001B71B8 can act on it
                // there. The result is then sign-extended and stored back at +4 as a full 32-bit
                // word, which also overwrites bytes 6 and 7.
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 0x23F6BCUL);  // func_001B71B8
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
                sub_001B71B8(ctx, ram);
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 10);
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 0x23F6D4UL);  // func_001B71B8
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                sub_001B71B8(ctx, ram);
                // When word 12 of the helper object is zero, the halfword at +10, just passed
                // through sub_001B71B8, is copied over +8; otherwise +8 keeps its value.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                bool flagSet = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(16) + 16);
                if (!flagSet)
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 10));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8, (ushort)ctx->GetU32(2));
                }
                // sub_001B7BC8 receives the helper object and the part of the record that starts
                // at +16.
                ctx->SetU64(31, 0x23F6F0UL);  // func_001B7BC8
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001B7BC8(ctx, ram);
                // Steps to the next 88-byte record; end is re-read because the calls above could
                // change it.
                ctx->SetS32(16, ctx->GetS32(16) + 88);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                if (ctx->GetU64(16) == ctx->GetU64(2))
                {
                    break;
                }
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            }
        }
        // Restores registers 16 to 19 and the return address, then pops the frame before returning
        // through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>0x23F720 - func_0023F720</summary>
    public static void sub_0023F720(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the method returns before touching the
        // frame.
        if (RuntimeDispatcher.CheckEntry(0x23F720, ctx, ram)) return;
        // A 144-byte frame saves registers 16 to 23 and the return address. Register 20 keeps the
        // container (word 0 is begin, 4 is end, 8 is the capacity end), register 19 the insert
        // position and register 21 the source element.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
        // When end equals the capacity pointer there is no spare slot, and the reallocation branch
        // runs instead.
        bool full = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        if (!full)
        {
            // In-place path: the source may lie in the range about to shift. If it is at or after
            // the position but before end, register 18 points 24 bytes further on, to where the
            // source will have moved; otherwise register 18 is the source itself. Example: begin
            // B, end B+72, position B+24 and source B+48 give B+72.
            ctx->SetU64(2, (ulong)(ctx->GetU64(21) < ctx->GetU64(19) ? 1 : 0));
            bool below = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(21) + ctx->GetU64(0));
            if (!below)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(21) < ctx->GetU64(4) ? 1 : 0));
                ctx->SetS32(18, ctx->GetS32(21) + 24);
                if (ctx->GetU64(2) == 0UL)
                {
                    ctx->SetU64(18, ctx->GetU64(21));
                }
            }
            // sub_0024C3C8 builds a new element in the free slot at end from the last element, so
            // that slot is live before anything shifts.
            ctx->SetU64(31, 0x23F780UL);  // func_0024C3C8
            ctx->SetS32(5, ctx->GetS32(4) + -24);
            sub_0024C3C8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetS32(16, ctx->GetS32(3) + -24);
            bool atStart = ctx->GetU64(16) == ctx->GetU64(19);
            ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
            // Working down from the last element, each slot is assigned from the slot below it:
            // sub_0023FCE8 handles the leading part, and the words at +16 and +20 are copied
            // directly. The loop stops once the source reaches the insert position, and nothing
            // shifts when end-24 already equals it.
            if (!atStart)
            {
                bool more;
                do
                {
                    ctx->SetS32(17, ctx->GetS32(17) + -24);
                    ctx->SetS32(16, ctx->GetS32(16) + -24);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x23F7A4UL);  // func_0023FCE8
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0023FCE8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                    more = ctx->GetU64(16) != ctx->GetU64(19);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(2));
                } while (more);
            }
            // The insert position is assigned from the source element in the same way, and then
            // end grows by 24.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x23F7C4UL);  // func_0023FCE8
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0023FCE8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16, ctx->GetU32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20, ctx->GetU32(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetS32(2, ctx->GetS32(2) + 24);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetU32(2));
        }
        else
        {
            // Reallocation: the element count comes from the begin-to-end span through the
            // multiply and the shift by 3. The new capacity is 1 when the container is empty and
            // twice the count otherwise. Example: 3 elements give 6 slots, or 144 bytes.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            ctx->SetS32(3, unchecked((int)0xAAAA0000));
            ctx->SetU64(3, ctx->GetU64(3) | 0xAAABUL);
            ctx->SetS32(23, 1);
            ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
            {
                long prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32);
                ctx->SetS32(2, (int)prod);
            }
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            if (ctx->GetU64(2) != 0UL)
            {
                ctx->SetU64(23, ctx->GetU64(3));
            }
            bool emptyCount = ctx->GetU64(23) == ctx->GetU64(0);
            ctx->SetS32(4, 24);
            if (!emptyCount)
            {
                // sub_003C0748 gets the byte size from LO (capacity times 24) in register 4, plus
                // the fixed values in registers 5 to 9, and its result in register 2 becomes the
                // new block. A zero capacity skips the call and uses 0.
                ctx->SetS32(5, 4980736);
                {
                    long prod = (long)ctx->GetS32(23) * (long)ctx->GetS32(4);
                    ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32);
                }
                ctx->SetS32(8, 4980736);
                ctx->SetS32(5, ctx->GetS32(5) + -30096);
                ctx->SetS32(8, ctx->GetS32(8) + -30088);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->LO);
                ctx->SetU64(31, 0x23F838UL);  // func_003C0748
                ctx->SetS32(9, 209);
                sub_003C0748(ctx, ram);
                ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Elements from begin up to the insert position are built into the new block in the
            // same order with sub_0024C3C8.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            ctx->SetU64(18, ctx->GetU64(19) + ctx->GetU64(0));
            bool noHead = ctx->GetU64(16) == ctx->GetU64(19);
            ctx->SetU64(17, ctx->GetU64(22) + ctx->GetU64(0));
            if (!noHead)
            {
                bool moreHead;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x23F864UL);  // func_0024C3C8
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0024C3C8(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 24);
                    moreHead = ctx->GetU64(16) != ctx->GetU64(18);
                    ctx->SetS32(17, ctx->GetS32(17) + 24);
                } while (moreHead);
            }
            // The source element is built in the slot right after them. Register 16 keeps that
            // slot, and it then serves as the write cursor.
            ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x23F884UL);  // func_0024C3C8
            ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0024C3C8(ctx, ram);
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            bool noTail = ctx->GetU64(17) == ctx->GetU64(18);
            // The remaining elements, from the position to the old end, are built after the
            // inserted one. Register 16 ends just past the last built element and becomes the new
            // end.
            ctx->SetS32(16, ctx->GetS32(16) + 24);
            if (!noTail)
            {
                bool moreTail;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x23F89CUL);  // func_0024C3C8
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0024C3C8(ctx, ram);
                    ctx->SetS32(17, ctx->GetS32(17) + 24);
                    moreTail = ctx->GetU64(17) != ctx->GetU64(18);
                    ctx->SetS32(16, ctx->GetS32(16) + 24);
                } while (moreTail);
            }
            // Each old 24-byte element holds a begin/end pair of 88-byte records, and elements are
            // visited from the old begin to the old end. The inner loop only steps a pointer from
            // that begin to that end in 88-byte steps, without touching memory. A non-null begin
            // is then released through sub_003C0540.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(18) ? 1 : 0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                while (true)
                {
                    ctx->SetS32(17, ctx->GetS32(4) + 24);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                    if (!atEnd)
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 88);
                        while (true)
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(3, ctx->GetS32(3) + 88);
                        }
                    }
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x23F900UL);  // func_003C0540
                        sub_003C0540(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                    ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(18) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                }
                // The old block itself is released only when its begin is non-null.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            }
            bool noBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 2 is set to 24 again after the call, because the call may change it before
            // the multiply below.
            ctx->SetS32(2, 24);
            if (!noBuffer)
            {
                ctx->SetU64(31, 0x23F924UL);  // func_003C0540
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, 24);
            }
            // The triple is rewritten: end becomes the write cursor, begin becomes the new block,
            // and the capacity end becomes the block plus the capacity times 24.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetU32(16));
            {
                long prod = (long)ctx->GetS32(23) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32);
                ctx->SetS32(3, (int)prod);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(22));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8, ctx->GetU32(2));
        }
        // Restores registers 16 to 23 and the return address, then releases the 144-byte frame
        // before returning through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
