/*
 * Provides eleven routines that work on a shared CPU register context and RAM image. Each one
 * first lets the runtime dispatcher take over through CheckEntry and ends by passing register 31
 * to OnReturn. Seven of them share one indirect-call routine: register 4 points at a 12-byte
 * descriptor, and the routine turns it into a callee address and an adjusted pointer, then calls
 * through CallIndirect. Two routines follow the word at offset 136 of the object in register 4 and
 * pass it to a fixed routine. The last two set or clear the word at offset 156 of that linked
 * object when the link is non-zero. Registers follow the MIPS convention the code uses: 29 is the
 * stack pointer, 31 the return address, 4 the first argument, 2 the result, and 0 is always zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Contains recompiled C# for static functions.
/// </summary>
public static partial class RecompiledFunctions
{
    // Function: 0x002fbe28
    public static unsafe void sub_002FBE28(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely, including
        // the stack adjustment below.
        if (RuntimeDispatcher.CheckEntry(0x002FBE28, ctx, ram))
            return;
        // Opens a 32-byte frame. Bytes 0 to 7 receive the copied table entry, and bytes 16 to 23
        // keep the caller's return address across the indirect call.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // Register 6 keeps the descriptor pointer because register 4 is later reused for the table
        // pointer and then the outgoing argument. Adding register 0, which is always zero, makes
        // this a plain copy.
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + (uint)16), (ctx->GetU64(31)));
        // The signed 16-bit field at descriptor offset 2 selects the path. A negative value means
        // offset 4 already holds a function address. Zero or positive means it is a 1-based slot
        // number in a table of 8-byte entries.
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 2)));
        var bcond0 = ((long)ctx->GetS64(7) < (long)0L);
        // The word at descriptor offset 8 is the base pointer that both paths adjust before the
        // call.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8)));
        if (!bcond0)
        {
            // On the table path, offset 4 is read as a signed 16-bit displacement into the base
            // object, pointing at where the table pointer is stored.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 4)));
            // Slot index times 8. With the minus 8 applied in the loads below, index 3 gives
            // table+24, so bytes 16 to 23 are read: the third entry, which is why the index counts
            // from 1.
            ctx->SetS32(3, (int)ctx->GetU32(7) << (int)3);
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // The left and right loads together read the 8 bytes from the slot address minus 8
            // through minus 1, whatever the alignment. 4294967295 and 4294967288 are -1 and -8 in
            // 32-bit wraparound.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + (uint)4294967295));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(3) + (uint)4294967288));
            // Copies the entry to the frame's first 8 bytes so its halves can be read separately.
            // The halfword at sp becomes the entry's adjustment and the word at sp+4 its function
            // address.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + (uint)7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
        }
        else
        {
            // Negative index: offset 4 holds the callee address directly, so no table is read and
            // the frame's bytes 0 to 7 stay unused.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4)));
        }
        // Repeats the same test, since register 7 is unchanged; here it decides how the pointer
        // adjustment is formed.
        var bcond2 = ((long)ctx->GetS64(7) < (long)0L);
        // Loads the descriptor's own signed adjustment at offset 0. It is reloaded because the
        // table path overwrote register 4 with the table pointer.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6))));
        if (!bcond2)
        {
            // The table path adds the entry's adjustment to the descriptor's. For example, a
            // descriptor adjustment of 8 and an entry adjustment of 4 give 12.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            // The direct path uses only the descriptor's adjustment, copied from register 4.
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        // Sets the return address for the callee. The caller's own value, saved at sp+16, is
        // restored after the call.
        ctx->SetU64(31, (uint)3128976L);
        // Builds the callee's first argument as the base pointer plus the combined adjustment. For
        // example, base B with adjustment 12 passes B+12, and with index -1 and descriptor
        // adjustment 8 it passes B+8.
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        // Nothing after this call writes register 2, so whatever the callee leaves there is what
        // this routine returns.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))));
        // Releases the 32 bytes taken at entry, so the stack pointer is back at the caller's value
        // before OnReturn.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


    // Function: 0x002fbea0
    public static unsafe void sub_002FBEA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FBEA0, ctx, ram))
            return;
        // Performs the same resolution as sub_002FBE28, but the descriptor is held in register 5,
        // the index in 6 and the base in 7.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + (uint)16), (ctx->GetU64(31)));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 2)));
        var bcond0 = ((long)ctx->GetS64(6) < (long)0L);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8)));
        if (!bcond0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4)));
            // Slot index times 8. The loads below subtract 8, so slot 1 reads table bytes 0 to 7.
            ctx->SetS32(3, (int)ctx->GetU32(6) << (int)3);
            ctx->SetS32(2, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + (uint)4294967295));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(3) + (uint)4294967288));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + (uint)7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
        }
        else
        {
            // With a negative index, the word at descriptor offset 4 is called directly.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4)));
        }
        var bcond2 = ((long)ctx->GetS64(6) < (long)0L);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5))));
        if (!bcond2)
        {
            // Adds the table entry's halfword at sp to the descriptor adjustment from offset 0.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        // Only this return address and the register choice differ from sub_002FBE28.
        ctx->SetU64(31, (uint)3129096L);
        // The adjusted pointer for the callee is the base in register 7 plus the combined
        // adjustment.
        ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


    // Function: 0x002fbf18
    public static unsafe void sub_002FBF18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FBF18, ctx, ram))
            return;
        // Uses the same register layout and steps as sub_002FBE28: descriptor in 6, index in 7,
        // base in 8.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + (uint)16), (ctx->GetU64(31)));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 2)));
        var bcond0 = ((long)ctx->GetS64(7) < (long)0L);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8)));
        if (!bcond0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 4)));
            // Gives an 8-byte stride per slot, offset back by one slot in the loads below.
            ctx->SetS32(3, (int)ctx->GetU32(7) << (int)3);
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + (uint)4294967295));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(3) + (uint)4294967288));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + (uint)7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
        }
        else
        {
            // Direct path: the callee address comes from descriptor offset 4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4)));
        }
        var bcond2 = ((long)ctx->GetS64(7) < (long)0L);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6))));
        if (!bcond2)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        // Return address for this routine's indirect call; the saved caller value is restored from
        // sp+16.
        ctx->SetU64(31, (uint)3129216L);
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


    // Function: 0x002fbf90
    public static unsafe void sub_002FBF90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FBF90, ctx, ram))
            return;
        // Opens a 16-byte frame only to keep register 31 across the fixed call.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(31)));
        ctx->SetU64(31, (uint)3129248L);
        // Replaces the argument with the word at offset 136 of the object, so the callee receives
        // the linked object rather than the original one.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 136)));
        // Register 31 was already set to this routine's continuation. Register 2 from the callee
        // is not touched afterwards and becomes this routine's result.
        sub_002C4CA0(ctx, ram);
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


    // Function: 0x002fbfb0
    public static unsafe void sub_002FBFB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FBFB0, ctx, ram))
            return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(31)));
        ctx->SetU64(31, (uint)3129280L);
        // Performs the same forwarding as sub_002FBF90, but to sub_002C57E8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 136)));
        // The callee receives the linked object from offset 136; if that link is zero, a zero
        // pointer is passed unchanged.
        sub_002C57E8(ctx, ram);
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


    // Function: 0x002fbfd0
    public static unsafe void sub_002FBFD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FBFD0, ctx, ram))
            return;
        // Needs no frame, because no call is made. The linked object pointer from offset 136 is
        // tested against register 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 136)));
        var bcond0 = (ctx->GetU64(3) == ctx->GetU64(0));
        // Register 2 is set to 1 on both paths, so the routine returns 1 whether or not the write
        // happens.
        ctx->SetS32(2, (int)1);
        if (!bcond0)
        {
            // Sets the word at offset 156 of the linked object to 1. A zero link skips the write.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)156), ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


    // Function: 0x002fbfe8
    public static unsafe void sub_002FBFE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FBFE8, ctx, ram))
            return;
        // Register 2 still holds the linked pointer at return, so callers receive zero when no
        // object is linked.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 136)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // Clears the word at offset 156 by writing register 0, the counterpart of sub_002FBFD0
            // setting it to 1.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + (uint)156), ctx->GetU32(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


    // Function: 0x002fc000
    public static unsafe void sub_002FC000(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FC000, ctx, ram))
            return;
        // Follows the same steps as sub_002FBE28, with the descriptor in register 6, the index in
        // 7 and the base in 8.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + (uint)16), (ctx->GetU64(31)));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 2)));
        var bcond0 = ((long)ctx->GetS64(7) < (long)0L);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8)));
        if (!bcond0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 4)));
            // Scales the slot index by 8. For example, index 2 reads table bytes 8 to 15 once the
            // minus 8 below is applied.
            ctx->SetS32(3, (int)ctx->GetU32(7) << (int)3);
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + (uint)4294967295));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(3) + (uint)4294967288));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + (uint)7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
        }
        else
        {
            // A negative index skips the table and calls the address at descriptor offset 4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4)));
        }
        var bcond2 = ((long)ctx->GetS64(7) < (long)0L);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6))));
        if (!bcond2)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        // Return address for this routine's call site; everything else matches the other
        // descriptor routines.
        ctx->SetU64(31, (uint)3129448L);
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


    // Function: 0x002fc078
    public static unsafe void sub_002FC078(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FC078, ctx, ram))
            return;
        // Performs the same resolution, shifted up one register: descriptor in 7, index in 8, base
        // in 9.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + (uint)16), (ctx->GetU64(31)));
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 2)));
        var bcond0 = ((long)ctx->GetS64(8) < (long)0L);
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 8)));
        if (!bcond0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 4)));
            ctx->SetS32(3, (int)ctx->GetU32(8) << (int)3);
            ctx->SetS32(2, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
            // Reads the table pointer from the base object at the displacement taken from
            // descriptor offset 4.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + (uint)4294967295));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(3) + (uint)4294967288));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + (uint)7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
        }
        else
        {
            // On the direct path, register 3 takes the callee address from descriptor offset 4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4)));
        }
        var bcond2 = ((long)ctx->GetS64(8) < (long)0L);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7))));
        if (!bcond2)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        ctx->SetU64(31, (uint)3129568L);
        // The argument is the base in register 9 plus the combined adjustment in register 2.
        ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


    // Function: 0x002fc0f0
    public static unsafe void sub_002FC0F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FC0F0, ctx, ram))
            return;
        // Identical steps to sub_002FC000, with the descriptor in 6, the index in 7 and the base
        // in 8.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + (uint)16), (ctx->GetU64(31)));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 2)));
        var bcond0 = ((long)ctx->GetS64(7) < (long)0L);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8)));
        if (!bcond0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 4)));
            ctx->SetS32(3, (int)ctx->GetU32(7) << (int)3);
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + (uint)4294967295));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(3) + (uint)4294967288));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + (uint)7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29)));
            // The word at sp+4 is the function-address half of the copied table entry.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4)));
        }
        var bcond2 = ((long)ctx->GetS64(7) < (long)0L);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6))));
        if (!bcond2)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            // The direct path's adjustment is just the descriptor halfword from offset 0.
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        // Return address for this routine's call site; the caller's value is restored from sp+16
        // afterwards.
        ctx->SetU64(31, (uint)3129688L);
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


    // Function: 0x002fc168
    public static unsafe void sub_002FC168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FC168, ctx, ram))
            return;
        // Uses the same register layout as sub_002FBEA0: descriptor in 5, index in 6, base in 7.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + (uint)16), (ctx->GetU64(31)));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 2)));
        var bcond0 = ((long)ctx->GetS64(6) < (long)0L);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8)));
        if (!bcond0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4)));
            // The slot index times 8, later reduced by one 8-byte slot when the entry is read.
            ctx->SetS32(3, (int)ctx->GetU32(6) << (int)3);
            ctx->SetS32(2, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + (uint)4294967295));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(3) + (uint)4294967288));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + (uint)7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4)));
        }
        var bcond2 = ((long)ctx->GetS64(6) < (long)0L);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5))));
        if (!bcond2)
        {
            // Reads the entry's adjustment from the frame copy at sp and adds it to the
            // descriptor's.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        // Return address for this routine's indirect call.
        ctx->SetU64(31, (uint)3129808L);
        ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
        // Register 4 now holds the adjusted base pointer as the callee's first argument.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
