/*
 * Runs four guest routines on a CpuContext register file and guest RAM. Each routine first asks
 * RuntimeDispatcher.CheckEntry whether to run, and ends in RuntimeDispatcher.OnReturn with
 * register 31, either directly or through sub_0026E538. sub_0026E538 and sub_0026E6C0 insert one
 * 4-byte value before a position in a three-word header of begin, end and capacity end. When there
 * is room they shift the elements in place; otherwise they copy everything into a block twice the
 * element count and rewrite the header. The two differ only in the call that yields that block.
 * sub_0026E898 writes six float words to fixed RAM when its arguments match, and sub_0026E918
 * hands two arrays inside an object to sub_003C0540 and, if a flag bit is set, hands the object to
 * sub_003C0480.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Alternate entry into sub_0026E538. Register 29 is raised by 112 here, and the body lowers it
    /// by 112 first, so the frame that body builds starts at the caller's stack pointer instead of
    /// 112 bytes below it.
    /// </summary>
    public static void sub_0026E530(CpuContext* ctx, byte* ram)
    {
        // The constant is this routine's own address from its name, in decimal. When CheckEntry
        // returns true, nothing below runs, not even the stack adjustment.
        if (RuntimeDispatcher.CheckEntry(2549040U, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)(112)));
        sub_0026E538(ctx, ram);
    }
    /// <summary>
    /// Inputs are register 4 = header address, register 5 = insert position, register 6 = address
    /// of the value. The header words are read as [+0] begin, [+4] end and [+8] capacity end, and
    /// elements are 4 bytes wide.
    /// </summary>
    public static void sub_0026E538(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2549048U, ctx, ram))
            return;
        // Reserves a 112-byte frame. Registers 16–21 are saved as 128-bit values at offsets 16–96
        // and register 31 at offset 0; they are restored in reverse before returning. This lets
        // registers 16–21 carry values across the calls below, and lets register 31 be overwritten
        // before each call.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)(-112)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
        // Adding register 0 (always zero) is a plain copy, so register 17 keeps the header address
        // and register 18 the position.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U))));
        // End equal to capacity end means the array is full and the grow path in the else branch
        // is taken.
        var b = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (!b)
        {
            // Picks where the value will be read from after the shift. If the value's address lies
            // in [position, end), that element moves up one slot, so register 16 becomes
            // address+4. Example: position 0x1000, end 0x1010, value at 0x1008 gives 0x100C.
            // Otherwise register 16 keeps the address unchanged.
            ctx->SetU64(2, (ulong)((ctx->GetU64(19) < ctx->GetU64(18)) ? 1 : 0));
            var c = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            if (!c)
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(19) < ctx->GetU64(3)) ? 1 : 0));
                ctx->SetS32(16, unchecked((int)((long)ctx->GetS32(19) + unchecked((long)(4)))));
                if (ctx->GetU64(2) == 0UL)
                    ctx->SetU64(16, ctx->GetU64(19));
            }
            // Copies the last element into the free slot at end before anything else moves.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)) + unchecked((uint)(-4))))));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (ctx->GetU32(2)));
            // Builds the arguments for sub_0047C384 from the current end. Register 6 =
            // end−4−position bytes, register 4 = end−register 6 = position+4, register 5 =
            // position. Example: end 0x1010 and position 0x1004 give 8 bytes, destination 0x1008,
            // source 0x1004.
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U))));
            ctx->SetS32(6, unchecked((int)((long)ctx->GetS32(4) + unchecked((long)(-4)))));
            ctx->SetS32(6, unchecked((int)((long)ctx->GetS32(6) - unchecked((long)(ctx->GetS32(18))))));
            ctx->SetU64(31, unchecked((ulong)(int)(2549160)));
            ctx->SetS32(4, unchecked((int)((long)ctx->GetS32(4) - unchecked((long)(ctx->GetS32(6))))));
            sub_0047C384(ctx, ram);
            // Reads the value through the adjusted register 16 only after the shift, then stores
            // it at the position.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), (ctx->GetU32(3)));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U))));
            ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(2) + unchecked((long)(4)))));
            // Grows end by one element. Capacity end is left unchanged.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, (ctx->GetU32(2)));
        }
        else
        {
            // Grow path. The new element count is twice the old one, or 1 when the array is empty.
            // Example: begin 0x2000 and end 0x2010 give 4 elements, so 8 new elements and 32
            // bytes. An empty array gives 1 element and 4 bytes.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
            ctx->SetS32(4, unchecked((int)(1)));
            ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(3) - unchecked((long)(ctx->GetS32(2))))));
            ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(2) >> unchecked((int)(2)))));
            ctx->SetS32(3, unchecked((int)((long)(ctx->GetU32(2) << unchecked((int)(1))))));
            if (ctx->GetU64(2) != 0UL)
                ctx->SetU64(4, ctx->GetU64(3));
            // Register 4 is zero only if the doubled count comes out zero. In that case the call
            // is skipped and the new begin and byte size (registers 20 and 21) are both zero.
            var e = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)((long)(ctx->GetU32(4) << unchecked((int)(2))))));
            if (!e)
            {
                // Calls sub_001249B0 with register 4 = header+12, register 5 = byte size, register
                // 6 = 4 and register 7 = 0. Register 21 keeps the byte size, and the returned
                // register 2 becomes the new block in register 20.
                ctx->SetS32(6, unchecked((int)(4)));
                ctx->SetS32(4, unchecked((int)((long)ctx->GetS32(17) + unchecked((long)(12)))));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, unchecked((ulong)(int)(2549240)));
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                sub_001249B0(ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // The first sub_00463750 call gets register 4 = new block, register 5 = old begin,
            // register 6 = position−begin, which is the byte length of the prefix.
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(16, unchecked((int)((long)ctx->GetS32(18) - unchecked((long)(ctx->GetS32(5))))));
            ctx->SetU64(31, unchecked((ulong)(int)(2549276)));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            // Reads the value now, while the old storage is still intact; sub_003C0540 only
            // receives it later. The slot address is the call's returned register 2 plus the
            // prefix length, and register 4 is set to the byte after that slot.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)))));
            ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(2) + unchecked((long)(ctx->GetS32(16))))));
            ctx->SetS32(4, unchecked((int)((long)ctx->GetS32(2) + unchecked((long)(4)))));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), (ctx->GetU32(3)));
            // The second sub_00463750 call passes register 5 = position and register 6 =
            // end−position, the byte length of the suffix.
            ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U))));
            ctx->SetS32(16, unchecked((int)((long)ctx->GetS32(16) - unchecked((long)(ctx->GetS32(18))))));
            ctx->SetU64(31, unchecked((ulong)(int)(2549312)));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U))));
            // The new end is the second call's returned register 2 plus the suffix length.
            ctx->SetS32(16, unchecked((int)((long)ctx->GetS32(2) + unchecked((long)(ctx->GetS32(16))))));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
            // Steps register 3 from old begin up to old end in 4-byte increments. This reads and
            // writes no memory and changes only registers 2 and 3.
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
            }
            else
            {
                ctx->SetS32(3, unchecked((int)((long)ctx->GetS32(3) + unchecked((long)(4)))));
                while(true)
                {
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(3, unchecked((int)((long)ctx->GetS32(3) + unchecked((long)(4)))));
                }
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
            }
            // A nonzero old begin is passed to sub_003C0540. Register 2 = new begin + byte size,
            // the new capacity end, is computed again after that call, so it holds this value
            // whichever branch ran.
            var g = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(20) + unchecked((long)(ctx->GetS32(21))))));
            if (!g)
            {
                ctx->SetU64(31, unchecked((ulong)(int)(2549388)));
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(20) + unchecked((long)(ctx->GetS32(21))))));
            }
            // Rewrites the header words end, capacity end and begin. Example: new block 0x3000
            // with 32 bytes gives capacity end 0x3020.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, (ctx->GetU32(16)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, (ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (ctx->GetU32(20)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        // Register 31 is reloaded from the frame because it was overwritten before each call.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)((long)ctx->GetS32(29) + unchecked((long)(112)))));
        // Continues at the caller's address held in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same insert logic, frame and header rules as sub_0026E538. Only the call that yields the
    /// grown block differs.
    /// </summary>
    public static void sub_0026E6C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2549440U, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)(-112)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U))));
        var b = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (!b)
        {
            ctx->SetU64(2, (ulong)((ctx->GetU64(19) < ctx->GetU64(18)) ? 1 : 0));
            var c = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            if (!c)
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(19) < ctx->GetU64(3)) ? 1 : 0));
                ctx->SetS32(16, unchecked((int)((long)ctx->GetS32(19) + unchecked((long)(4)))));
                if (ctx->GetU64(2) == 0UL)
                    ctx->SetU64(16, ctx->GetU64(19));
            }
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)) + unchecked((uint)(-4))))));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (ctx->GetU32(2)));
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U))));
            ctx->SetS32(6, unchecked((int)((long)ctx->GetS32(4) + unchecked((long)(-4)))));
            ctx->SetS32(6, unchecked((int)((long)ctx->GetS32(6) - unchecked((long)(ctx->GetS32(18))))));
            ctx->SetU64(31, unchecked((ulong)(int)(2549552)));
            ctx->SetS32(4, unchecked((int)((long)ctx->GetS32(4) - unchecked((long)(ctx->GetS32(6))))));
            sub_0047C384(ctx, ram);
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), (ctx->GetU32(3)));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U))));
            ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(2) + unchecked((long)(4)))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, (ctx->GetU32(2)));
        }
        else
        {
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
            ctx->SetS32(4, unchecked((int)(1)));
            ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(3) - unchecked((long)(ctx->GetS32(2))))));
            ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(2) >> unchecked((int)(2)))));
            ctx->SetS32(3, unchecked((int)((long)(ctx->GetU32(2) << unchecked((int)(1))))));
            if (ctx->GetU64(2) != 0UL)
                ctx->SetU64(4, ctx->GetU64(3));
            var e = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)((long)(ctx->GetU32(4) << unchecked((int)(2))))));
            if (!e)
            {
                // Calls sub_003C0748 with register 4 = byte size and registers 6 and 7 = 0.
                // Registers 5 and 8 hold 4980736 minus 8736 and minus 8728, and register 9 holds
                // 209. The block comes back in register 2, and register 21 keeps the byte size.
                ctx->SetS32(5, unchecked((int)(4980736)));
                ctx->SetS32(8, unchecked((int)(4980736)));
                ctx->SetS32(5, unchecked((int)((long)ctx->GetS32(5) + unchecked((long)(-8736)))));
                ctx->SetS32(8, unchecked((int)((long)ctx->GetS32(8) + unchecked((long)(-8728)))));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, unchecked((int)(209)));
                ctx->SetU64(31, unchecked((ulong)(int)(2549648)));
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003C0748(ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(16, unchecked((int)((long)ctx->GetS32(18) - unchecked((long)(ctx->GetS32(5))))));
            ctx->SetU64(31, unchecked((ulong)(int)(2549684)));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)))));
            ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(2) + unchecked((long)(ctx->GetS32(16))))));
            ctx->SetS32(4, unchecked((int)((long)ctx->GetS32(2) + unchecked((long)(4)))));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), (ctx->GetU32(3)));
            ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U))));
            ctx->SetS32(16, unchecked((int)((long)ctx->GetS32(16) - unchecked((long)(ctx->GetS32(18))))));
            ctx->SetU64(31, unchecked((ulong)(int)(2549720)));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U))));
            ctx->SetS32(16, unchecked((int)((long)ctx->GetS32(2) + unchecked((long)(ctx->GetS32(16))))));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
            }
            else
            {
                ctx->SetS32(3, unchecked((int)((long)ctx->GetS32(3) + unchecked((long)(4)))));
                while(true)
                {
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(3, unchecked((int)((long)ctx->GetS32(3) + unchecked((long)(4)))));
                }
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
            }
            var g = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(20) + unchecked((long)(ctx->GetS32(21))))));
            if (!g)
            {
                ctx->SetU64(31, unchecked((ulong)(int)(2549796)));
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(20) + unchecked((long)(ctx->GetS32(21))))));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, (ctx->GetU32(16)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, (ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (ctx->GetU32(20)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)((long)ctx->GetS32(29) + unchecked((long)(112)))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Leaf routine with no stack frame. It overwrites registers 1–5 and FPU registers 0–5, and
    /// leaves register 31 untouched for OnReturn.
    /// </summary>
    public static void sub_0026E898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2549912U, ctx, ram))
            return;
        // The test compares the whole 64-bit register 5 with 65535, so only that exact value
        // passes. A sign-extended −1 does not.
        ctx->SetU64(2, ctx->GetU64(0) | unchecked((ulong)(ulong)(int)(65535)));
        if (ctx->GetU64(5) == ctx->GetU64(2))
        {
            var b = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, unchecked((int)(5308416)));
            // Register 4 must also be nonzero. If either check fails, no memory is written and
            // register 2 is left holding 65535.
            if (!b)
            {
                // Each float is built as 32-bit bits: an upper constant, optionally ORed with 16
                // low bits, then moved into an FPU register.
                ctx->SetS32(1, unchecked((int)(1055916032)));
                ctx->SetU64(1, ctx->GetU64(1) | unchecked((ulong)(ulong)(int)(41943)));
                ctx->SetFpuBits(3, (ctx->GetU32(1)));
                ctx->SetS32(1, unchecked((int)(1065353216)));
                ctx->SetFpuBits(0, (ctx->GetU32(1)));
                ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(3) + unchecked((long)(4864)))));
                // The stores land on six consecutive words starting at 5308416+4864. Offsets 0, 4,
                // 8 and 12 come through register 2, and 16 and 20 through 5308416+4880, which is
                // the same address as register 2+16.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4864U, (ctx->GetFpuBits(3)));
                ctx->SetS32(4, unchecked((int)(5308416)));
                ctx->SetS32(1, unchecked((int)(1056964608)));
                ctx->SetFpuBits(1, (ctx->GetU32(1)));
                ctx->SetS32(5, unchecked((int)((long)ctx->GetS32(4) + unchecked((long)(4880)))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12U, (ctx->GetFpuBits(0)));
                ctx->SetS32(1, unchecked((int)(1060306944)));
                ctx->SetU64(1, ctx->GetU64(1) | unchecked((ulong)(ulong)(int)(13107)));
                ctx->SetFpuBits(2, (ctx->GetU32(1)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4880U, (ctx->GetFpuBits(1)));
                ctx->SetS32(1, unchecked((int)(1061683200)));
                ctx->SetU64(1, ctx->GetU64(1) | unchecked((ulong)(ulong)(int)(51338)));
                ctx->SetFpuBits(5, (ctx->GetU32(1)));
                ctx->SetS32(1, unchecked((int)(1051918336)));
                ctx->SetU64(1, ctx->GetU64(1) | unchecked((ulong)(ulong)(int)(13107)));
                ctx->SetFpuBits(4, (ctx->GetU32(1)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4U, (ctx->GetFpuBits(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4U, (ctx->GetFpuBits(5)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8U, (ctx->GetFpuBits(4)));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Input is register 4 = object address and register 5 = flags. It saves registers 16, 17 and
    /// 31 in a 48-byte frame so the object and flags survive the calls.
    /// </summary>
    public static void sub_0026E918(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2550040U, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)(-48)));
        // Stores 4980736−2336 at object+24 before the arrays are processed. A different constant
        // replaces it at the end.
        ctx->SetS32(2, unchecked((int)(4980736)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(2) + unchecked((long)(-2336)))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, unchecked((int)((long)ctx->GetS32(16) + unchecked((long)(84)))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24U, (ctx->GetU32(2)));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // The array at object+84 is read as begin at +84 and end at +88. The loops only step
        // register 3 between them and access no memory.
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84U))));
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U))));
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)))));
        }
        else
        {
            ctx->SetS32(3, unchecked((int)((long)ctx->GetS32(3) + unchecked((long)(4)))));
            var b = false;
            do
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                b = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, unchecked((int)((long)ctx->GetS32(3) + unchecked((long)(4)))));
            } while(b);
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)))));
        }
        // A nonzero begin is passed to sub_003C0540. Register 4 is set to object+44 in both
        // branches so the second array's address is ready either way.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)((long)ctx->GetS32(16) + unchecked((long)(44)))));
        }
        else
        {
            ctx->SetU64(31, unchecked((ulong)(int)(2550148)));
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, unchecked((int)((long)ctx->GetS32(16) + unchecked((long)(44)))));
        }
        // The same handling is applied to the array at object+44, whose end is at +48.
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44U))));
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U))));
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
        var c = ctx->GetU64(2) == ctx->GetU64(0);
        // Keeps only bit 0 of the flags. Example: flags 3 leads to the final call and flags 2 does
        // not.
        ctx->SetU64(17, ctx->GetU64(17) & unchecked((ulong)(ulong)(int)(1)));
        if (!c)
        {
            ctx->SetS32(3, unchecked((int)((long)ctx->GetS32(3) + unchecked((long)(4)))));
            while(true)
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    break;
                ctx->SetS32(3, unchecked((int)((long)ctx->GetS32(3) + unchecked((long)(4)))));
            }
        }
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)))));
        var d = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)(4980736)));
        if (!d)
        {
            ctx->SetU64(31, unchecked((ulong)(int)(2550220)));
            sub_003C0540(ctx, ram);
            ctx->SetS32(2, unchecked((int)(4980736)));
        }
        // Stores 4980736−2264 at object+24 after both arrays are handled and before the optional
        // call.
        ctx->SetS32(2, unchecked((int)((long)ctx->GetS32(2) + unchecked((long)(-2264)))));
        var e = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24U, (ctx->GetU32(2)));
        // With bit 0 set, the object address is passed to sub_003C0480 in register 4 as the last
        // step before the frame is torn down.
        if (!e)
        {
            ctx->SetU64(31, unchecked((ulong)(int)(2550244)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)((long)ctx->GetS32(29) + unchecked((long)(48)))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
