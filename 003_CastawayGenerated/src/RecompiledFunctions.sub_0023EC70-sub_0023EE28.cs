/*
 * Two routines insert one 4-byte element into a growable array. The array is described by three
 * words at the address in register 4: start at +0, end at +4 and capacity end at +8. Register 5
 * holds the insert position and register 6 a pointer to the value. When end differs from capacity
 * end, the elements from the position onward shift up one slot in place and end grows by 4.
 * Otherwise both routines request a buffer of double the element count (one when empty), copy the
 * front part, the new value and the back part into it, pass the old start to sub_003C0540 when it
 * is nonzero, and rewrite all three words. sub_0023EC70 copies with inline word loops and
 * allocates through sub_001249B0, while sub_0023EE28 hands bulk copies to sub_0047C384 and
 * sub_00463750 and allocates through sub_003C0748.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function: sub_0023EC70
    /// </summary>
    public static unsafe void sub_0023EC70(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the whole body, including the
        // frame setup, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x0023EC70u, ctx, ram)) return;
        // Opens a 96-byte frame. Registers 16 to 20 are saved as full 128-bit values at offsets 80
        // down to 16, and the return address at offset 0; the tail restores them from the same
        // layout.
        ctx->SetS32(29, ctx->GetS32(29) + (-96));
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // Register 16 keeps the array header, register 17 the insert position and register 18 the
        // value pointer for the rest of the routine, because registers 4 to 6 are reused as
        // scratch.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 8));
        // Equal end and capacity end means there is no spare slot, which selects the reallocating
        // path.
        var branch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        if(!branch)
        {
            // Picks the address the value is read from after the shift. A value pointer in
            // [position, end) has its element moved up one slot, so 4 is added; anywhere else it
            // is used as given. Example: position 0x100, value at 0x104 and end 0x10C give 0x108.
            ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(17) ? 1UL : 0UL);
            branch = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            if(!branch)
            {
                ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(3) ? 1UL : 0UL);
                ctx->SetS32(5, ctx->GetS32(18) + 4);
                if(ctx->GetU64(2) == 0UL)
                    ctx->SetU64(5, ctx->GetU64(18));
            }
            // The last element is copied into the free slot at end first, so the loop only moves
            // elements that stay inside the old range.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 4294967292));
            Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            // Register 4 is the write cursor at the old end and register 3 the read cursor one
            // slot lower. If the read cursor already equals the position, only one element lay
            // from the position onward, and the copy above has moved it.
            ctx->SetS32(3, ctx->GetS32(3) + (-4));
            branch = ctx->GetU64(3) == ctx->GetU64(17);
            if(branch)
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 0));
            }
            else
            {
                // Copies words backward, so each source is read before it is overwritten. The loop
                // stops after the word at the position has been copied one slot up.
                do
                {
                    ctx->SetS32(3, ctx->GetS32(3) + (-4));
                    ctx->SetS32(4, ctx->GetS32(4) + (-4));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0));
                    branch = ctx->GetU64(3) != ctx->GetU64(17);
                    Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(2));
                } while(branch);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 0));
            }
            // The value is read through the adjusted address only after the shift, stored at the
            // position, and end then advances by one element.
            Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(3));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
        }
        else
        {
            // Element count is (end - start) >> 2, and the new count is twice that, or 1 when
            // empty. Example: start 0x1000 and end 0x100C give 3 elements, a new count of 6 and 24
            // bytes.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            if(ctx->GetU64(2) != 0UL)
                ctx->SetU64(4, ctx->GetU64(3));
            branch = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
            if(!branch)
            {
                // sub_001249B0 receives the header address plus 12, the byte size, 4 and 0. Its
                // return in register 2 becomes the new start, and register 20 keeps the byte size
                // for the new capacity end.
                ctx->SetS32(6, 4);
                ctx->SetS32(4, ctx->GetS32(16) + 12);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // Register 31 is loaded with the address after the call site before each call, as
                // a jump-and-link would set it.
                ctx->SetU64(31, 0x0023ED40UL);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                sub_001249B0(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // With a zero count no buffer is requested, and both the new start and its size
                // are zero.
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Copies the words from the old start up to the position into the new buffer, leaving
            // register 4 at the slot for the new value.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 0));
            branch = ctx->GetU64(3) == ctx->GetU64(17);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            if(!branch)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                do
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0));
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(2));
                    branch = ctx->GetU64(3) != ctx->GetU64(5);
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                } while(branch);
            }
            // The value is copied into the new buffer before the old buffer is released, so a
            // value pointer into the old elements still reads the original word.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 0));
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(2) + 4);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(3));
            // Copies the words from the position to the old end after the new value. Register 4
            // then marks the new end, which is kept in register 17.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
            branch = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            if(!branch)
            {
                do
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 0));
                    ctx->SetS32(5, ctx->GetS32(5) + 4);
                    Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(2));
                    branch = ctx->GetU64(5) != ctx->GetU64(3);
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                } while(branch);
            }
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
            // This loop only advances register 3 from start + 4 to the old end and touches no
            // memory. Register 4 holds the old start for the release call.
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if(!branch)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                do
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                    branch = ctx->GetU64(2) != ctx->GetU64(0);
                    if(!branch)
                    {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                } while(true);
            }
            // The old buffer goes to sub_003C0540 only when its start is nonzero. Capacity end
            // (new start plus byte size) is recomputed after the call because the call overwrites
            // register 2.
            branch = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
            if(!branch)
            {
                ctx->SetU64(31, 0x0023EDF8UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
            }
            // The header is rewritten last: end, capacity end, then start.
            Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(17));
            Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(19));
        }
        // Restores the saved registers and the stack pointer before control returns through the
        // dispatcher with the restored return address.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // Return to caller
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Function: sub_0023EE28
    /// </summary>
    public static unsafe void sub_0023EE28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0023EE28u, ctx, ram)) return;
        // Opens a 112-byte frame saving registers 16 to 21 and the return address. Register 16
        // sits at offset 96 and is used here for the adjusted value address.
        ctx->SetS32(29, ctx->GetS32(29) + (-112));
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // Register 17 keeps the header, register 18 the position and register 19 the value
        // pointer.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 8));
        var branch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if(!branch)
        {
            // Applies the same value-address adjustment as sub_0023EC70, with the result in
            // register 16 so it survives the call below.
            ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(18) ? 1UL : 0UL);
            branch = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            if(!branch)
            {
                ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(3) ? 1UL : 0UL);
                ctx->SetS32(16, ctx->GetS32(19) + 4);
                if(ctx->GetU64(2) == 0UL)
                    ctx->SetU64(16, ctx->GetU64(19));
            }
            // After the last element fills the free slot, sub_0047C384 gets destination position +
            // 4, source position and (old end - 4) - position bytes. Example: position 0x100 and
            // end 0x10C move 8 bytes to 0x104.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 4294967292));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(6, ctx->GetS32(4) + (-4));
            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(18));
            ctx->SetU64(31, 0x0023EE98UL);
            ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(6));
            sub_0047C384(ctx, ram);
            // The value is read only after the move and stored at the position, and end then
            // advances by 4.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 0));
            Write32(ctx, ram, ctx->GetU32(18) + 0, ctx->GetU32(3));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        }
        else
        {
            // Same growth rule as sub_0023EC70: twice the element count, or 1 when empty.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            if(ctx->GetU64(2) != 0UL)
                ctx->SetU64(4, ctx->GetU64(3));
            branch = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
            if(!branch)
            {
                // sub_003C0748 receives the byte size in register 4 and zero in registers 6 and 7.
                // Registers 5 and 8 get two addresses eight bytes apart built from 76 << 16, and
                // register 9 gets 209. The return becomes the new start.
                ctx->SetS32(5, 76 << 16);
                ctx->SetS32(8, 76 << 16);
                ctx->SetS32(5, ctx->GetS32(5) + (-30096));
                ctx->SetS32(8, ctx->GetS32(8) + (-30088));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, 209);
                ctx->SetU64(31, 0x0023EEF8UL);
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003C0748(ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // sub_00463750 gets the new start, the old start and the prefix size position - start.
            // The slot for the new value is taken as its return in register 2 plus that size.
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(5));
            ctx->SetU64(31, 0x0023EF1CUL);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            // The value is stored into its slot before the old buffer is released.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + 0));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(4, ctx->GetS32(2) + 4);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(3));
            // The second sub_00463750 call copies old end - position bytes from the position to
            // just after the new slot. Its return plus that count gives the new end, kept in
            // register 16.
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18));
            ctx->SetU64(31, 0x0023EF40UL);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 0));
            // When start is below the old end, this loop only advances register 3 and touches no
            // memory. Both paths load the old start into register 4 for the release call.
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            if(branch)
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 0));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                do
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                    branch = ctx->GetU64(2) != ctx->GetU64(0);
                    if(!branch)
                    {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                } while(true);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 0));
            }
            // The old start is released through sub_003C0540 when nonzero. Capacity end is
            // recomputed after the call as new start plus byte size.
            branch = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
            if(!branch)
            {
                ctx->SetU64(31, 0x0023EF8CUL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
            }
            // The header is rewritten last: end, capacity end, then start.
            Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16));
            Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(20));
        }
        // Restores registers 16 to 21 and the return address from the same offsets, then closes
        // the 112-byte frame.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Return to caller
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
