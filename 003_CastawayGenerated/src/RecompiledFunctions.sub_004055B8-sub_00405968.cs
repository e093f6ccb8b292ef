/*
 * Each routine here works on structures in emulated memory through a shared register context. Each
 * one starts by asking RuntimeDispatcher.CheckEntry whether to run. It takes its arguments in
 * registers 4 to 7 and leaves its result in register 2. The larger routines lower register 29 to
 * reserve a frame, save registers 16 to 19 and 31 there, and restore them before
 * RuntimeDispatcher.OnReturn resumes at the address in register 31. Several routines walk a linked
 * list or a pointer array and call a per-item handler through CallIndirect; each handler's target
 * and signed 16-bit argument offset come from a table the item points to.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4 and walks the singly linked list whose head word is at
    /// object+16, calling each node's handler. It then passes object+16 to sub_003DAF18 and the
    /// object itself to sub_004056B8.
    /// </summary>
    public static void sub_004055B8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the routine exits before touching registers or the stack.
        if (RuntimeDispatcher.CheckEntry(0x004055B8u, ctx, ram)) return;
        // Reserves a 64-byte frame. For example, with register 29 at 0x2000 on entry, it becomes
        // 0x1FC0, with register 31 saved at 0x1FC0, register 18 at 0x1FD0, register 17 at 0x1FE0
        // and register 16 at 0x1FF0.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Adding register 0, which the code treats as zero, copies the object into register 17 so
        // that it survives the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // The first node pointer comes from object+16. A zero head means an empty list, and the
        // loop is skipped entirely.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        var bCond = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(18, ctx->GetS32(17) + 16);
        if (!bCond)
        {
            // Register 5 holds the item at node+16, which becomes the base for the handler's
            // argument.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            while (true)
            {
                // The next link at node+4 is read before the handler runs and is kept in register
                // 16, which the routines here save and restore. The walk therefore continues from
                // the link as it was before the call.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                // The item's first word points to a table: the halfword at +8 is a signed offset
                // and the word at +12 is the handler address.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                var target = ctx->GetU32(3);
                // Register 31 receives the address that follows the call, so the handler's
                // OnReturn has somewhere to resume.
                ctx->SetU64(31, 0x004055f8u);
                // The argument is the item plus the sign-extended offset. For example, an item at
                // 0x1000 with an offset of -8 passes 0xFF8.
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // A zero link ends the walk after the last node's handler has run.
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            }
        }
        ctx->SetU64(31, 0x00405608u);
        // Register 18 was set to object+16 before the loop, so sub_003DAF18 receives the list
        // head's address.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DAF18(ctx, ram);
        ctx->SetU64(31, 0x00405610u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_004056B8(ctx, ram);
        // Restores the saved registers from the same frame slots and releases the 64 bytes,
        // returning register 29 to its entry value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }


    /// <summary>
    /// Takes an object in register 4. For each index i from 0 while i is below the signed count
    /// word at object+36, it reads element i from the pointer array at the word at object+32. When
    /// the element's word at +8 is nonzero, it passes that word to sub_004525B8 and then clears it.
    /// </summary>
    public static void sub_00405628(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00405628u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetS32(3, ctx->GetS32(18) + 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        // The count comparison is signed, so a count of zero or a negative count skips the loop.
        var bCond = ctx->GetS64(2) <= 0L;
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bCond)
        {
            // Register 19 keeps object+32, so the count can be read again at +4 on each pass.
            ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
            while (true)
            {
                // The index is scaled by 4 because each array entry is a 4-byte pointer. For
                // example, index 3 gives an offset of 12 from the array base.
                ctx->SetS32(3, (int)((uint)ctx->GetU32(17) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                // An element whose field at +8 is already zero gets no call.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                }
                else
                {
                    ctx->SetU64(31, 0x00405680u);
                    sub_004525B8(ctx, ram);
                    // Register 16 still holds the element after the call, so zero is written into
                    // that element's field at +8.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                }
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                // The count is read again after any call, so a call that changes the count also
                // changes how many elements are visited. The loop continues while i is less than
                // the count.
                ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(2)) ? (ulong)1 : (ulong)0);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                // The array base is read again from object+32 on every pass instead of being
                // cached across the call.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }


    /// <summary>
    /// Passes object+32 to sub_0040C810. The routine keeps a 16-byte frame only to save register 31
    /// across that call.
    /// </summary>
    public static void sub_004056B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004056B8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x004056c8u);
        ctx->SetS32(4, ctx->GetS32(4) + 32);
        sub_0040C810(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }


    /// <summary>
    /// Takes a source in register 4 (kept in register 17) and a target in register 5 (kept in
    /// register 16). The words at source+4, +8 and +12 are copied one at a time into stack slots at
    /// offsets 0, 4 and 8, and each copy is handed to the target's handler. It then calls
    /// sub_00400FE0(target, source+16), and passes that call's result together with source+32 to
    /// sub_0040C8D0.
    /// </summary>
    public static void sub_004056D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004056D8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(6, 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 5 points the handler at the first 4-byte stack slot, and register 6 gives its
        // length as 4.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // The handler table is the word at target+24. The signed halfword at +56 offsets the
        // target for the first argument, and the word at +60 is the handler address.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(7));
        var target1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00405714u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target1, ctx, ram);
        // Register 3 is not kept across calls, so the table pointer is read again from target+24
        // before each handler call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        // OR-ing 4 into register 29 equals adding 4 only while the frame address has its low four
        // bits clear. The frame sizes here are all multiples of 16, which keeps that alignment if
        // register 29 starts aligned.
        ctx->SetU64(5, ctx->GetU64(29) | 4ul);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(7));
        var target2 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00405738u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target2, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        ctx->SetU64(5, ctx->GetU64(29) | 8ul);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(7));
        var target3 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0040575cu);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target3, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00405768u);
        ctx->SetS32(5, ctx->GetS32(17) + 16);
        sub_00400FE0(ctx, ram);
        ctx->SetS32(5, ctx->GetS32(17) + 32);
        ctx->SetU64(31, 0x00405774u);
        // The result that sub_00400FE0 left in register 2 becomes the first argument of
        // sub_0040C8D0.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0040C8D0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }


    /// <summary>
    /// Raises register 29 by 16 and then runs sub_00405790 with the same register 4. It does not
    /// set register 31, so sub_00405790 returns to whatever address register 31 already held.
    /// </summary>
    public static void sub_00405788(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00405788u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        sub_00405790(ctx, ram);
    }


    /// <summary>
    /// Fills the object in register 4. Word 0 gets 5242880 plus 2048, the words at +4 and +8 get
    /// zero, and the word at +12 gets 1. It calls sub_003DAAE8 with object+40, 237 and 1, then
    /// zeroes the words from +16 to +36.
    /// </summary>
    public static void sub_00405790(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00405790u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 2048);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, ctx->GetS32(16) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        ctx->SetS32(6, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(16) + 40);
        ctx->SetS32(5, 237);
        ctx->SetU64(31, 0x004057ccu);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(6));
        sub_003DAAE8(ctx, ram);
        // Setting register 2 after the call replaces the callee's result, so the routine returns
        // the object pointer.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }


    /// <summary>
    /// Takes an object in register 4 and flags in register 5. It writes 5242880 plus 2048 into word
    /// 0 and runs sub_00405868 on the object. It calls sub_003DAB20 with object+40 and 2, and
    /// sub_003DD0C0 with object+4. It then writes 4915200 plus 14048 into word 0 and calls
    /// sub_003C0480 only when bit 0 of the flags is set.
    /// </summary>
    public static void sub_004057F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004057F8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 2048);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00405820u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        // Register 4 still holds the object from entry, so sub_00405868 receives it unchanged.
        sub_00405868(ctx, ram);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x0040582cu);
        ctx->SetS32(4, ctx->GetS32(17) + 40);
        sub_003DAB20(ctx, ram);
        ctx->SetU64(31, 0x00405834u);
        ctx->SetS32(4, ctx->GetS32(17) + 4);
        sub_003DD0C0(ctx, ram);
        ctx->SetS32(2, 4915200);
        // Only bit 0 of the flags counts: a value of 3 leads to the call, while 2 does not.
        ctx->SetU64(16, ctx->GetU64(16) & 1ul);
        ctx->SetS32(2, ctx->GetS32(2) + 14048);
        var bCond = ctx->GetU64(16) == ctx->GetU64(0);
        // Word 0 is overwritten before the optional call, so sub_003C0480 sees the second value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        if (!bCond)
        {
            ctx->SetU64(31, 0x00405850u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }


    /// <summary>
    /// Takes an object in register 4 and walks the list whose head is at object+8, calling each
    /// node's handler only while the word at object+12 is nonzero. It then passes object+4 to
    /// sub_003DD0C0 and object+40 to sub_003DAF18.
    /// </summary>
    public static void sub_00405868(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00405868u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(17, ctx->GetS32(18) + 4);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        var bCond = ctx->GetU64(3) == ctx->GetU64(0);
        if (!bCond)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            while (true)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // The flag is read again from object+12 on every pass, so a handler that clears it
                // stops the calls for later nodes. The walk itself still runs to the end of the
                // list.
                var bCond3 = ctx->GetU64(2) == ctx->GetU64(0);
                // The link at node+4 is taken before the handler runs, so the walk follows the
                // link as it was before the call.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                if (!bCond3)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    var target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x004058b8u);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                // A zero link ends the walk.
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            }
        }
        ctx->SetU64(31, 0x004058ccu);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(31, 0x004058d4u);
        ctx->SetS32(4, ctx->GetS32(18) + 40);
        sub_003DAF18(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }


    /// <summary>
    /// Returns the word at register 4 plus 8 in register 2, without using a stack frame.
    /// </summary>
    public static void sub_004058F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004058F0u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }


    /// <summary>
    /// Returns zero in register 2.
    /// </summary>
    public static void sub_004058F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004058F8u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }


    /// <summary>
    /// Returns 1 in register 2.
    /// </summary>
    public static void sub_00405900(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00405900u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }


    /// <summary>
    /// Returns at once and leaves every register as it was given.
    /// </summary>
    public static void sub_00405908(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00405908u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }


    public static void sub_00405910(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00405910u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }


    /// <summary>
    /// Takes an object in register 4 and flags in register 5. It writes 5242880 minus 5232 into
    /// word 0 and calls sub_003E0570 on the object. It then calls sub_003C0480 on the object only
    /// when bit 0 of the flags is set.
    /// </summary>
    public static void sub_00405918(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00405918u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + (-5232));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00405940u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        sub_003E0570(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(16) & 1ul);
        var bCond = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 16 can be restored before the branch because bCond has already captured the
        // flag test. The branch restores it again after its call.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        if (!bCond)
        {
            ctx->SetU64(31, 0x00405954u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }


    /// <summary>
    /// Returns at once with the registers unchanged.
    /// </summary>
    public static void sub_00405968(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00405968u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
