/*
 * Two routines work on a three-word header in emulated PS2 memory: word 0 is the start of a
 * buffer, word 4 the end of the used part and word 8 the end of the allocated block. sub_00170550
 * inserts one 8-byte element at a position, shifting the tail in place when there is room and
 * otherwise copying everything into a block twice as large. sub_00170738 moves a buffer of 12-byte
 * elements into a larger block when its capacity is below a requested count. Both use register 29
 * as the stack pointer, preserve registers 16–20 and 31, get new blocks from sub_003C0748 in
 * register 2 and pass the old start to sub_003C0540 in register 4.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Inserts one 8-byte element: register 4 holds the header address, register 5 the insert
    /// position and register 6 the address of the value to insert. The in-place path has a
    /// precondition: the backward shift loop stops only when it reaches the position, so the
    /// position must lie below the used end.
    /// </summary>
    public static void sub_00170550(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled entry address 0x170550 itself, the whole body
        // is skipped.
        if (RuntimeDispatcher.CheckEntry(0x170550, ctx, ram)) return;
        // Reserves a 96-byte frame; registers 16–20 are saved as 128-bit values and register 31 as
        // 64 bits, then restored in the same slots before returning.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFA0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 64u, ctx->GetVec(17));
        // Register 16 keeps the insert position, and register 17 (next step but one) keeps the
        // header address, so both survive the allocator calls.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29), ctx->GetU64(31));
        // Register 3 gets the used end and register 2 the allocated end; when they are equal the
        // block is full and the growth branch runs.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 8u));
        {
            bool cond = ctx->GetU64(3) != ctx->GetU64(2);
            // Register 18 keeps the value's address. It is set before the branch so both paths can
            // use it.
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            if (cond)
            {
                // The value may live inside the buffer itself. Below the position it is not moved,
                // so its address is used as is. Between the position and the end it will be
                // shifted up one slot, so the source becomes address + 8. Example: position
                // 0x1000, end 0x1018, value at 0x1008: the copy is taken from 0x1010.
                ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(16) ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(3) ? 1 : 0));
                    ctx->SetS32(4, (int)((ctx->GetU64(18) + 8UL) & 0xFFFFFFFFUL));
                    if (ctx->GetU64(2) == 0) ctx->SetU64(4, ctx->GetU64(18));
                }
                // The left/right load pair at end-1 and end-8 reads the last element
                // unaligned-safely; the store pair writes it one slot past the old end, growing
                // the used part by one.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(3) + unchecked((uint)(-1)));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(3) + 4294967288u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(3) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 4u));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // Register 2 starts at the old last element; if that is already the position,
                // there is nothing more to shift.
                ctx->SetS32(2, (int)((ctx->GetU64(2) + unchecked((ulong)(-8L))) & 0xFFFFFFFFUL));
                if (ctx->GetU64(2) != ctx->GetU64(16))
                {
                    // Moves elements up by 8 bytes from the top down so no element is overwritten
                    // before it is copied; both cursors step back 8 each pass.
                    do
                    {
                        ctx->SetS32(3, (int)((ctx->GetU64(3) + unchecked((ulong)(-8L))) & 0xFFFFFFFFUL));
                        ctx->SetS32(2, (int)((ctx->GetU64(2) + unchecked((ulong)(-8L))) & 0xFFFFFFFFUL));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)ctx->GetS32(2) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)ctx->GetS32(2));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)ctx->GetS32(3) + 7u);
                        cond = ctx->GetU64(2) != ctx->GetU64(16);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)ctx->GetS32(3));
                    } while (cond);
                }
                // Writes the value from the source chosen above into the freed slot at the
                // position.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)ctx->GetS32(4) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)ctx->GetS32(4));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)ctx->GetS32(16) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)ctx->GetS32(16));
                // The used end is re-read and advanced by one element only after all moves are
                // done.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 4u));
                ctx->SetS32(2, (int)((ctx->GetU64(2) + 8UL) & 0xFFFFFFFFUL));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 4u, ctx->GetU32(2));
            }
            else
            {
                // Growth path: the element count is (end - start) >> 3, and the new capacity is
                // twice that or 1 when empty. Example: 3 elements give 6, i.e. 48 bytes; an empty
                // buffer gives 8 bytes.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17)));
                ctx->SetS32(4, 1);
                ctx->SetS32(2, (int)((ctx->GetU64(3) - ctx->GetU64(2)) & 0xFFFFFFFFUL));
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                ctx->SetS32(3, (int)((ctx->GetU64(2) + ctx->GetU64(2)) & 0xFFFFFFFFUL));
                if (ctx->GetU64(2) != ctx->GetU64(0)) ctx->SetU64(4, ctx->GetU64(3));
                ctx->SetS32(5, 4915200);
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    // Three doublings turn the element count into a byte size, kept in register 20
                    // for computing the allocated end later.
                    ctx->SetS32(2, (int)((ctx->GetU64(4) + ctx->GetU64(4)) & 0xFFFFFFFFUL));
                    ctx->SetS32(2, (int)((ctx->GetU64(2) + ctx->GetU64(2)) & 0xFFFFFFFFUL));
                    ctx->SetS32(2, (int)((ctx->GetU64(2) + ctx->GetU64(2)) & 0xFFFFFFFFUL));
                    ctx->SetS32(8, 4915200);
                    // Registers 5 to 9 carry the fixed extra arguments passed to sub_003C0748, the
                    // same values sub_00170738 passes; register 4 is the byte size.
                    ctx->SetS32(5, (int)((ctx->GetU64(5) + unchecked((ulong)-1984L)) & 0xFFFFFFFFUL));
                    ctx->SetS32(8, (int)((ctx->GetU64(8) + unchecked((ulong)-1976L)) & 0xFFFFFFFFUL));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(6, (int)((ctx->GetU64(0) + ctx->GetU64(0)) & 0xFFFFFFFFUL));
                    ctx->SetS32(7, (int)((ctx->GetU64(0) + ctx->GetU64(0)) & 0xFFFFFFFFUL));
                    ctx->SetS32(9, (int)((ctx->GetU64(0) + unchecked((ulong)209L)) & 0xFFFFFFFFUL));
                    ctx->SetU64(31, 1508932UL);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003C0748(ctx, ram);
                    // Register 19 keeps the new block's start; a zero size skips the call and
                    // leaves start and size at zero.
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(19, (int)((ctx->GetU64(0) + ctx->GetU64(0)) & 0xFFFFFFFFUL));
                    ctx->SetS32(20, (int)((ctx->GetU64(0) + ctx->GetU64(0)) & 0xFFFFFFFFUL));
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17)));
                {
                    // Copies the elements below the insert position from the old block to the
                    // front of the new one; register 2 is left pointing at the slot for the
                    // inserted value.
                    ulong v = (ulong)((ctx->GetU64(3) == ctx->GetU64(16) ? 1 : 0));
                    ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                    if (v == 0)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        do {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)ctx->GetS32(3) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)ctx->GetS32(3));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)ctx->GetS32(2) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)ctx->GetS32(2));
                            ctx->SetS32(3, (int)((ctx->GetU64(3) + 8UL) & 0xFFFFFFFFUL));
                            v = ctx->GetU64(3) == ctx->GetU64(4) ? 1UL : 0UL;
                            ctx->SetS32(2, (int)((ctx->GetU64(2) + 8UL) & 0xFFFFFFFFUL));
                        } while (v == 0);
                    }
                }
                // The value is read from its original address. The old block has not been changed
                // at this point, so no alias adjustment is needed here.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)ctx->GetS32(18) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)ctx->GetS32(18));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)ctx->GetS32(2) + 7u);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)ctx->GetS32(2));
                // Copies the elements from the position to the old end into the slots after the
                // inserted value; register 2 ends at the new used end.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 4u));
                {
                    ulong v = (ulong)((ctx->GetU64(5) == ctx->GetU64(3) ? 1 : 0));
                    ctx->SetS32(2, (int)((ctx->GetU64(2) + 8UL) & 0xFFFFFFFFUL));
                    if (v == 0)
                    {
                        do {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetS32(5) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetS32(5));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetS32(2) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetS32(2));
                            ctx->SetS32(5, (int)((ctx->GetU64(5) + 8UL) & 0xFFFFFFFFUL));
                            v = ctx->GetU64(5) == ctx->GetU64(3) ? 1UL : 0UL;
                            ctx->SetS32(2, (int)((ctx->GetU64(2) + 8UL) & 0xFFFFFFFFUL));
                        } while (v == 0);
                    }
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17)));
                // Register 16 is reused to hold the new used end until the header is written.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(17) + 4u));
                // This loop only advances register 3 through the old elements in 8-byte steps and
                // reads no memory; register 4 keeps the old start for the call below.
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)((ctx->GetU64(3) + 8UL) & 0xFFFFFFFFUL));
                    do
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, (int)((ctx->GetU64(3) + 8UL) & 0xFFFFFFFFUL));
                    } while (true);
                }
                ctx->SetS32(2, (int)((ctx->GetU64(19) + ctx->GetU64(20)) & 0xFFFFFFFFUL));
                // A zero old start means there was no previous block, so sub_003C0540 is not
                // called.
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 1509128UL);
                    sub_003C0540(ctx, ram);
                    // The allocated end is computed again after the call because register 2 is not
                    // preserved across it.
                    ctx->SetS32(2, (int)((ctx->GetU64(19) + ctx->GetU64(20)) & 0xFFFFFFFFUL));
                }
                // The header is rewritten only after all copying: used end, allocated end (start +
                // byte size), then start.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 4u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 8u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17), ctx->GetU32(19));
            }
        }
        // Restores the caller's registers and frame, then hands control back through the
        // dispatcher using the saved register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29)));
        ctx->SetS32(29, (int)((ctx->GetU64(29) + 96UL) & 0xFFFFFFFFUL));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Grows a buffer of 12-byte elements: register 4 holds the header and register 5 the requested
    /// count. Nothing changes when the current capacity already covers that count.
    /// </summary>
    public static void sub_00170738(CpuContext* ctx, byte* ram)
    {
        // Skips the body when the dispatcher reports it has handled entry address 0x170738.
        if (RuntimeDispatcher.CheckEntry(0x170738, ctx, ram)) return;
        ctx->SetS32(29, (int)((ctx->GetU64(29) + unchecked((ulong)-96L)) & 0xFFFFFFFFUL));
        // Register 3 is built from a high part and an OR-ed low part into one 32-bit constant,
        // used below to reduce byte spans to counts.
        ctx->SetS32(3, -1431699456);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(3, ctx->GetU64(3) | 43691UL);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetVec(19));
        // Register 16 keeps the header address and register 19 the requested count across the
        // calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29), ctx->GetU64(31));
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 8u));
        ctx->SetS32(2, (int)((ctx->GetU64(2) - ctx->GetU64(20)) & 0xFFFFFFFFUL));
        { long _product = (long)(int)ctx->GetU64(2) * (long)(int)ctx->GetU64(3); ctx->LO = (ulong)(int)_product; ctx->HI = (ulong)(int)(_product >> 32); }
        ctx->SetS32(2, (int)ctx->LO);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(19) ? 1 : 0));
        // When the count is not below the request, only register 16 is restored here, and the
        // shared epilogue restores the rest.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 80u));
        }
        else
        {
            ulong v = (ulong)((ctx->GetU64(19) == ctx->GetU64(0) ? 1 : 0));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 4u));
            if (v == 0)
            {
                // Requests count × 12 bytes from sub_003C0748 with the same extra arguments as the
                // insert routine. Example: a request of 4 asks for 48 bytes.
                ctx->SetS32(4, 12);
                ctx->SetS32(5, 4915200);
                { long _product = (long)(int)ctx->GetU64(19) * (long)(int)ctx->GetU64(4); ctx->LO = (ulong)(int)_product; ctx->HI = (ulong)(int)(_product >> 32); }
                ctx->SetS32(8, 4915200);
                ctx->SetS32(5, (int)((ctx->GetU64(5) + unchecked((ulong)-1984L)) & 0xFFFFFFFFUL));
                ctx->SetS32(8, (int)((ctx->GetU64(8) + unchecked((ulong)-1976L)) & 0xFFFFFFFFUL));
                ctx->SetS32(6, (int)((ctx->GetU64(0) + ctx->GetU64(0)) & 0xFFFFFFFFUL));
                ctx->SetS32(7, (int)((ctx->GetU64(0) + ctx->GetU64(0)) & 0xFFFFFFFFUL));
                ctx->SetU64(4, ctx->LO);
                ctx->SetU64(31, 1509304UL);
                ctx->SetS32(9, (int)((ctx->GetU64(0) + unchecked((ulong)209L)) & 0xFFFFFFFFUL));
                sub_003C0748(ctx, ram);
                // Register 18 keeps the new block's start, or zero when no allocation happened.
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(18, (int)((ctx->GetU64(0) + ctx->GetU64(0)) & 0xFFFFFFFFUL));
            }
            // Copies each old element from start to used end into the new block: 8 bytes through
            // the unaligned pair plus a 4-byte word at offset 8, then both cursors advance 12.
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
            {
                ulong v2 = (ulong)((ctx->GetU64(2) == ctx->GetU64(17) ? 1 : 0));
                ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
                if (v2 == 0)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    do {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)ctx->GetS32(2) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetS32(2));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 8u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)ctx->GetS32(3) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)ctx->GetS32(3));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(3) + 8u, ctx->GetU32(6));
                        ctx->SetS32(2, (int)((ctx->GetU64(2) + 12UL) & 0xFFFFFFFFUL));
                        v2 = ctx->GetU64(2) == ctx->GetU64(4) ? 1UL : 0UL;
                        ctx->SetS32(3, (int)((ctx->GetU64(3) + 12UL) & 0xFFFFFFFFUL));
                    } while (v2 == 0);
                }
            }
            // Steps register 3 through the old elements in 12-byte increments without touching
            // memory.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 4u));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            ctx->SetS32(3, (int)((ctx->GetU64(3) + 12UL) & 0xFFFFFFFFUL));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                do
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    ctx->SetS32(3, (int)((ctx->GetU64(3) + 12UL) & 0xFFFFFFFFUL));
                } while (ctx->GetU64(2) != ctx->GetU64(0));
            }
            // Register 17 is overwritten with the same constant as before, since the old end it
            // held is no longer needed and register 3 is not preserved across the call.
            ctx->SetS32(17, -1431699456);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16)));
            {
                // sub_003C0540 is called with the old start only when that start is nonzero.
                ulong v3 = (ulong)((ctx->GetU64(4) == ctx->GetU64(0) ? 1 : 0));
                ctx->SetU64(17, ctx->GetU64(17) | 43691UL);
                if (v3 == 0)
                {
                    ctx->SetU64(31, 1509440UL);
                    sub_003C0540(ctx, ram);
                }
            }
            // The old start and used end are read again from the header, which still holds them,
            // to measure the used span.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16)));
            ctx->SetS32(5, (int)((ctx->GetU64(0) + unchecked((ulong)12L)) & 0xFFFFFFFFUL));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 4u));
            { long _product = (long)(int)ctx->GetU64(19) * (long)(int)ctx->GetU64(5); ctx->LO = (ulong)(int)_product; ctx->HI = (ulong)(int)(_product >> 32); }
            ctx->SetS32(6, (int)ctx->LO);
            // Writes the new start first; the used-span difference was already loaded into
            // register 2, so this does not disturb it.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16), ctx->GetU32(18));
            ctx->SetS32(2, (int)((ctx->GetU64(2) - ctx->GetU64(3)) & 0xFFFFFFFFUL));
            { long _product = (long)(int)ctx->GetU64(2) * (long)(int)ctx->GetU64(17); ctx->LO = (ulong)(int)_product; ctx->HI = (ulong)(int)(_product >> 32); }
            ctx->SetS32(2, (int)ctx->LO);
            ctx->SetS32(4, (int)((ctx->GetU64(6) + ctx->GetU64(18)) & 0xFFFFFFFFUL));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 8u, ctx->GetU32(4));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            { long _product = (long)(int)ctx->GetU64(2) * (long)(int)ctx->GetU64(5); ctx->LO = (ulong)(int)_product; ctx->HI = (ulong)(int)(_product >> 32); }
            ctx->SetS32(3, (int)ctx->LO);
            ctx->SetS32(2, (int)((ctx->GetU64(3) + ctx->GetU64(18)) & 0xFFFFFFFFUL));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 4u, ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 80u));
        }
        // The shared epilogue restores registers 17–20 and 31, releases the 96-byte frame and
        // returns through the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29)));
        ctx->SetS32(29, (int)((ctx->GetU64(29) + 96UL) & 0xFFFFFFFFUL));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
