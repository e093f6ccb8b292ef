/*
 * Three guest routines run on a CPU register file held in CpuContext (register 29 as stack
 * pointer, 31 as return address, 0 as zero) against a flat RAM buffer. sub_003A7660 drops a
 * 176-byte frame and continues into sub_003A7668. sub_003A7668 unlinks the head node of a global
 * list, records it in a bounded pointer array and passes it through three helper calls; when the
 * list is empty it calls two other routines instead. sub_003A77B0 drops one 16-bit reference from
 * the object a handle points to and repoints the handle to a shared default object, the same
 * address sub_003A7668 tests for. sub_003A7818 looks up a string of length 3 to 11 in a 37-entry
 * table by a sum of its length and looked-up character values, returning the entry address or 0.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// 003a7660
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_003A7660(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the call before any register or memory is changed;
        // every routine here opens this way.
        if (RuntimeDispatcher.CheckEntry(0x003A7660, ctx, ram)) return;
        // Releases 176 bytes of the caller's frame before sub_003A7668 opens its own 80-byte
        // frame, so while that body runs the stack pointer sits 96 bytes above its value on entry
        // here.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        sub_003A7668(ctx, ram);
    }

    /// <summary>
    /// 003a7668
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_003A7668(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003A7668, ctx, ram)) return;
        // 80-byte frame: a 16-byte scratch area at sp+0 for the helpers below, return address at
        // +16, and registers 18, 17 and 16 at +32, +48 and +64.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(7, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(18));
        // Register 16 gets the list head, a word at 0x4A0000 − 2496; register 18 keeps the first
        // argument for later calls.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964800U));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(17));
        // The comparison is taken before the return-address store; a zero head selects the path at
        // the end of the function.
        bool compareResult_ = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        if (!compareResult_)
        {
            // Non-empty list: the node's word at +16 becomes the new head, unlinking this node,
            // and its first word is a flag set.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16U));
            // Register 5 points to a descriptor used as capacity (+0), count (+4) and array base
            // (+8).
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964U));
            // Bit 2 (value 4) is set in the copy of the flags written back just below.
            ctx->SetU64(6, ctx->GetU64(2) | 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964800U, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // One when count is below capacity, meaning the array has room.
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8U));
            }
            else
            {
                // Array full: the flags are masked with -5, which clears only bit 2 and undoes the
                // set above; e.g. 0x10 becomes 0x14 and then 0x10 again, and the node is not
                // recorded.
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                const int delaySlotExecuted__ = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                // Always taken, skipping the append.
                if (delaySlotExecuted__ != 0) goto L0;
            }
            // Append: stores the node at base + count*4 and then raises count; e.g. count 2 writes
            // the slot at base+8 and leaves count 3.
            ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4U, ctx->GetU32(4));
        L0:
            ctx->SetS32(2, 4849664);
            // The node's field at +12 is compared with 0x4A0000 − 2520, the default object address
            // that sub_003A77B0 installs into handles.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12U));
            ctx->SetS32(2, ctx->GetS32(2) + -2520);
            bool compareResult__ = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(17, ctx->GetS32(16) + 12);
            if (!compareResult__)
            {
                // Only a field that differs from the default is passed, with 0 as the second
                // argument, to sub_003B3B98; register 17 keeps the field's address for the next
                // calls.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // Before each call register 31 is loaded with the address of the next instruction,
                // as a jump-and-link would do.
                ctx->SetU64(31, 0x003A7700UL);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003B3B98(ctx, ram);
            }
            // The three helpers share the scratch area at the stack pointer: sub_00364288 gets it
            // with the saved first argument, sub_00364340 gets the node's +12 field and the
            // scratch area, and sub_003642D0 gets the scratch area and 2.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003A770CUL);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00364288(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003A7718UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00364340(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003A7724UL);
            ctx->SetS32(5, 2);
            sub_003642D0(ctx, ram);
            const int delaySlotExecuted_ = 1;
            // The node pointer becomes the result; the jump skips the empty-list path.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (delaySlotExecuted_ != 0) goto L1;
        }
        // Empty list: sub_003AD6B8 gets the word at 0x530000 − 26344 and 20, and its result goes
        // with the saved first argument to sub_003A4CA8; register 2 is left as that call sets it.
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 20);
        ctx->SetU64(31, 0x003A773CUL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952U));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003A7748UL);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003A4CA8(ctx, ram);
    L1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 003a77b0
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_003A77B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003A77B0, ctx, ram)) return;
        // 32-byte frame: return address at +0 and register 16 at +16.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 holds the handle's address; the handle's word points to an object whose
        // first halfword is treated as a reference count.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        // The decrement works on 16 bits: a count of 1 becomes 0 and triggers the call below,
        // while a count of 0 wraps to 0xFFFF and triggers nothing.
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 0xFFFFU);
        bool compareResult_ = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!compareResult_)
        {
            // At zero, sub_003AD7F8 receives the word at 0x530000 − 26344, the object pointer, and
            // the object's halfword at +4 plus 9.
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4U));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952U));
            ctx->SetU64(31, 0x003A77ECUL);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        // Whatever the count was, the handle is repointed to the default object at 0x4A0000 −
        // 2520.
        ctx->SetS32(4, 4849664);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(3, ctx->GetS32(4) + -2520);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        // The default object's own 16-bit count at that same address is raised for the new
        // reference, wrapping at 0xFFFF.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4294964776U));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4294964776U, (ushort)ctx->GetU32(2));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 003a7818
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_003A7818(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003A7818, ctx, ram)) return;
        // 288-byte frame: a 256-byte table copy at sp+0, return address at +256 and register 16 at
        // +272.
        ctx->SetS32(29, ctx->GetS32(29) + -288);
        ctx->SetS32(2, ctx->GetS32(5) + -3);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272U, ctx->GetVec(16));
        // Register 7 keeps the string pointer and register 5 its length.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        // Only lengths 3 to 11 pass: after subtracting 3 the unsigned test turns length 2 into a
        // huge value and 12 into 9, and both return 0.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 9 ? 1 : 0));
        bool compareResult_ = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256U, ctx->GetU64(31));
        if (!compareResult_)
        {
            // The source is a 256-byte table at 0x4F0000 − 1360; copying it to the stack lets any
            // byte value index it as sp + byte.
            ctx->SetS32(3, 5177344);
            ctx->SetS32(3, ctx->GetS32(3) + -1360);
            ctx->SetU64(2, ctx->GetU64(3) & 7);
            bool compareResult__ = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // An address not a multiple of 8 takes the unaligned left/right loads and stores; both
            // loops move 32 bytes per pass for 8 passes.
            if (!compareResult__)
            {
                ctx->SetS32(2, ctx->GetS32(3) + 256);
                bool loopCond_;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 15);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 8);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 23);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 16);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 31);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(3) + 24);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 15);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 8);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 23);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 16);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 31);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(4) + 24);
                    ctx->SetS32(3, ctx->GetS32(3) + 32);
                    loopCond_ = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetS32(4, ctx->GetS32(4) + 32);
                } while (loopCond_);
                const int delaySlotExecuted__ = 1;
                // Register 6 starts as the length, and the character terms are added to it.
                ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                if (delaySlotExecuted__ != 0) goto L0;
            }
            ctx->SetS32(2, ctx->GetS32(3) + 256);
            bool loopCond__;
            do
            {
                ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8U));
                ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16U));
                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24U));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4), ctx->GetU64(6));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8U, ctx->GetU64(8));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16U, ctx->GetU64(9));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24U, ctx->GetU64(10));
                ctx->SetS32(3, ctx->GetS32(3) + 32);
                loopCond__ = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetS32(4, ctx->GetS32(4) + 32);
            } while (loopCond__);
            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        L0:
            ctx->SetS32(3, ctx->GetS32(6) + -1);
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 8 ? 1 : 0));
            bool compareResult___ = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5177344);
            if (!compareResult___)
            {
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + -928);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // The chosen target sets where the sum starts, since entering at a later label
                // skips the terms before it; any other target goes to the dispatcher and ends this
                // call.
                switch (ctx->GetU32(4))
                {
                    case 0x003A78FCU: goto L1;
                    case 0x003A790CU: goto L2;
                    case 0x003A791CU: goto L3;
                    default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
                }
            }
        L1:
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 7U));
            ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(6, ctx->GetS32(5) + ctx->GetS32(4));
        L2:
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 5U));
            ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(4));
        L3:
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(5));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3));
            // Sums of 37 and above cannot name an entry and give 0.
            ctx->SetU64(2, (ulong)(ctx->GetU64(6) < 37 ? 1 : 0));
            bool compareResult____ = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            if (!compareResult____)
            {
                // Entries are 8 bytes each at 0x4A0000 − 3280, with a string pointer first; e.g.
                // sum 4 selects the entry 32 bytes in.
                ctx->SetS32(4, (int)(ctx->GetU32(6) << 3));
                ctx->SetS32(2, ctx->GetS32(2) + -3280);
                // The first byte is sign-extended like the entry's first byte, so both compare as
                // signed bytes; a mismatch returns 0 without the call.
                ctx->SetS32(3, (int)(ctx->GetU32(5) << 24));
                ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(3, ctx->GetS32(3) >> 24);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                if (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    goto L4;
                }
                // sub_0047C808 gets both strings advanced by one; a zero result returns the entry
                // address, and any other result returns 0.
                ctx->SetS32(4, ctx->GetS32(7) + 1);
                ctx->SetU64(31, 0x003A7968UL);
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                sub_0047C808(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                bool compareResult_____ = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                if (compareResult_____) goto L4;
            }
        }
        // Result 0 for a rejected length, an out-of-range sum or a failed comparison.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    L4:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256U));
        ctx->SetS32(29, ctx->GetS32(29) + 288);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
