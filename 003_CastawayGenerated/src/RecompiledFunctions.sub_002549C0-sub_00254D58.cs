/*
 * Each method runs one routine of a MIPS program against a CpuContext register file and a flat RAM
 * byte array, following MIPS conventions: register 29 is the stack pointer, 31 the return address,
 * 0 reads as zero, registers 4 onward carry arguments and register 2 carries the result. Methods
 * that call others first reserve a stack frame and save into it the callee-saved registers they
 * use (16 to 20) and the return address. They restore those registers before passing the return
 * address to RuntimeDispatcher.OnReturn. Before each direct or indirect call, register 31 is set
 * to the address the callee should return to. The routines cover several tasks: filling an empty
 * slot with a found or newly made object, releasing a counter, a move-to-front list search, a
 * pointer-array search, argument-filling wrappers, record initialisers, a call over every node of
 * a linked list and a 1-based table lookup. sub_00254C50 and sub_00254D58 read the same global
 * word as the first argument for their callees.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated C# functions from PS2 MIPS recompilation.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>Entry 0x002549c0</summary>
    public static unsafe void sub_002549C0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has taken over this entry, the whole body is
        // skipped, including frame setup, so nothing is pushed that would need popping.
        if (RuntimeDispatcher.CheckEntry(2443712u, ctx, ram)) return;
        // The 80-byte frame holds registers 16 to 19 as full 128-bit values at offsets 64, 48, 32
        // and 16 and the return address at offset 0; the epilogue reads back the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + (-80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // The second argument is the owner object, whose words at offsets 0, 132 and 204 drive the
        // routine; it is kept in register 17 across calls, and the first argument is kept in
        // register 16.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 204u));
        // A nonzero word at offset 204 skips all work and goes straight to the epilogue; the
        // routine continues only when that word is zero.
        bool isCached = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!isCached)
        {
            ctx->SetS32(2, 5308416);
            ctx->SetU64(31, 2443764ul);
            // Register 2 holds the base 5308416 here; the large unsigned offset wraps in 32-bit
            // addition, so this reads a global word below that base, which is passed as the first
            // argument to sub_0034AED8.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944424u));
            sub_0034AED8(ctx, ram);
            // The owner's slot at offset 0 is filled only when it is still zero; a nonzero slot
            // leaves everything unchanged.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // The word at offset 80 of the first argument and the owner's word at offset 132
                // are kept in registers 19 and 18, because both are reused after later calls; they
                // are the two arguments to sub_00262368.
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 2443796ul);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00262368(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // attach stays true on both paths that end with a usable object in register 16,
                // and becomes false only when the newly made object's check returns zero.
                bool attach = true;
                if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    // An object found by sub_00262368 is attached directly, with the offset-80
                    // word as the first argument.
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(31, 2443816ul);
                    // When sub_00262368 returned zero, sub_003C03B0 is called with 16, and its
                    // result is passed to sub_001DEB58; that call's result becomes the new object
                    // in register 16.
                    ctx->SetS32(4, 16);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 2443824ul);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_001DEB58(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // The owner's offset-132 word is copied to offset 8 of the new object, and
                    // then sub_001DFA90 is called with the object and two zero arguments.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(18));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 2443848ul);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001DFA90(ctx, ram);
                    // Dispatch through the object's table at offset 12: the signed 16-bit value at
                    // table+96 is added to the object address to form the first argument, and the
                    // word at table+100 is the call target. For example, object 0x1000 with an
                    // adjustment of -8 passes 0x0FF8.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u));
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 2443868ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // A nonzero result keeps the new object and joins the attach path, with the
                    // offset-80 word as the first argument again.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    }
                    else
                    {
                        // On a zero result, a non-null new object is passed to the table entry at
                        // offsets 8 (adjustment) and 12 (target) with 3 as the second argument,
                        // and the object is not attached.
                        bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(5, 3);
                        if (!isNull)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                            uint releaseTarget = ctx->GetU32(3);
                            ctx->SetU64(31, 2443904ul);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
                        }
                        // The zero left in register 2 is what gets written to the owner's slot
                        // below, so the slot stays empty.
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        attach = false;
                    }
                }
                if (attach)
                {
                    ctx->SetU64(31, 2443920ul);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // sub_00260080 receives the offset-80 word and the object; afterwards register
                    // 2 is set to the object, so the slot store records the object whatever the
                    // callee returned.
                    sub_00260080(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                }
                // The slot at offset 0 receives either the attached object or zero, and it is
                // written only on the path where it held zero on entry.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            }
        }
        // The epilogue restores registers 16 to 19 and the return address and releases the 80
        // bytes; it runs on every path after the dispatcher check.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Entry 0x00254ab8</summary>
    public static unsafe void sub_00254AB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2443960u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Decrements the counter at offset 152 of the second argument and writes it back before
        // testing, so the stored value is always the decremented one. For example, 1 becomes 0 and
        // triggers sub_0021F340, while 2 becomes 1 and returns without a call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 152u));
        ctx->SetS32(2, ctx->GetS32(2) + (-1));
        bool isNonZero = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 152u, ctx->GetU32(2));
        if (!isNonZero)
        {
            // sub_0021F340 is reached with registers 4 and 5 still holding this routine's own
            // arguments, since neither is changed here, and with register 2 at zero.
            ctx->SetU64(31, 2443992ul);
            sub_0021F340(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Entry 0x00254ae8</summary>
    public static unsafe void sub_00254AE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2444008u, ctx, ram)) return;
        // Returns at once without touching any register, the stack or memory.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Entry 0x00254af0</summary>
    public static unsafe void sub_00254AF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2444016u, ctx, ram)) return;
        // Like sub_00254AE8, this routine has no effect beyond returning to the caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Entry 0x00254af8</summary>
    public static unsafe void sub_00254AF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2444024u, ctx, ram)) return;
        // The 112-byte frame saves registers 16 to 20 and the return address at offset 16; offset
        // 0 holds a 32-bit key built from 2144927744 OR 27476, which the loop compares against.
        ctx->SetS32(29, ctx->GetS32(29) + (-112));
        ctx->SetS32(2, 2144927744);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(2, ctx->GetU64(2) | 27476ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        // Register 19 is the address of the list head at offset 420 of the first argument,
        // register 18 is the previous node (zero while at the head) and register 17 is the current
        // node.
        ctx->SetS32(19, ctx->GetS32(4) + 420);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 420u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        while (true)
        {
            // An empty list, or a walk past the last node, leaves register 2 at zero, which is the
            // not-found result.
            bool atEnd = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            if (atEnd)
            {
                break;
            }
            // The key is re-read from the frame on each pass into callee-saved register 16 so that
            // it survives the call; sub_001D9E90 receives the current node, and its result is
            // compared with the key.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            ctx->SetU64(31, 2444112ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001D9E90(ctx, ram);
            if (!(ctx->GetU64(16) == ctx->GetU64(2)))
            {
                // On a mismatch, the walk advances through the next pointer stored at offset 212
                // of each node.
                ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212u));
                continue;
            }
            // A match at the head is returned as is; any other match is unlinked and moved to the
            // front.
            bool isHead = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            if (!isHead)
            {
                // Move-to-front: previous->next = node->next, node->next = old head, head = node.
                // For example, list A→B→C with a match on B becomes B→A→C, so a later search for
                // the same key stops at the first node.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 212u, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 212u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(17));
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            }
            break;
        }
        // The found node, or zero, is returned in register 2 after registers 16 to 20 and the
        // return address are restored.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Entry 0x00254b98</summary>
    public static unsafe void sub_00254B98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2444184u, ctx, ram)) return;
        // Offsets 1652 and 1656 of the first argument hold the begin and end of an array of 32-bit
        // pointers; equal bounds mean there are no entries, and the routine returns zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1656u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1652u));
        bool isEmpty = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        if (!isEmpty)
        {
            // Each entry is dereferenced, and its first word is compared with the second argument;
            // on a match, the entry pointer itself is returned, not its index. For example, begin
            // 0x1000 and end 0x100C give three entries to check.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            while (true)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                bool isMatch = ctx->GetU64(2) == ctx->GetU64(5);
                // The cursor advances four bytes per entry before the end test, so the last entry
                // checked is the one just before end.
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                if (isMatch)
                {
                    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                    // This routine uses no frame, so the match path returns directly through the
                    // dispatcher.
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                if (ctx->GetU64(3) == ctx->GetU64(6))
                {
                    break;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Entry 0x00254bd8</summary>
    public static unsafe void sub_00254BD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2444248u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-16));
        // Fills register 6 with a fixed value built from 1413545984 OR 21588, register 7 with 1
        // and register 8 with 0, and passes registers 4 and 5 through unchanged to sub_00258258;
        // the callee's result in register 2 is returned as is.
        ctx->SetS32(6, 1413545984);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(6, ctx->GetU64(6) | 21588ul);
        ctx->SetS32(7, 1);
        ctx->SetU64(31, 2444276ul);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00258258(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Entry 0x00254c00</summary>
    public static unsafe void sub_00254C00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2444288u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-16));
        // Uses the same argument setup as sub_00254BD8 but forwards to sub_002582C0, again
        // returning that callee's register 2 unchanged.
        ctx->SetS32(6, 1413545984);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(6, ctx->GetU64(6) | 21588ul);
        ctx->SetS32(7, 1);
        ctx->SetU64(31, 2444316ul);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002582C0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Entry 0x00254c30</summary>
    public static unsafe void sub_00254C30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2444336u, ctx, ram)) return;
        // Whenever the body runs, it returns 1 in register 2 and has no other effect.
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Entry 0x00254c50</summary>
    public static unsafe void sub_00254C50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2444368u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // The first argument is the record to fill and is kept in register 16; the third argument
        // is kept in register 18, because argument registers do not survive the calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(17, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Register 17 holds the base 5308416; the wrapped offset reads a global word below it,
        // which is passed to sub_00255790 along with the caller's unchanged second argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944388u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2444408ul);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        sub_00255790(ctx, ram);
        // The global is read again rather than reused, because register 4 is not preserved across
        // sub_00255790; that call's result becomes the second argument to sub_00255750.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944388u));
        ctx->SetU64(31, 2444420ul);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00255750(ctx, ram);
        // The record gets the saved third argument at offset 8 and the sub_00255750 result at both
        // offsets 4 and 0; register 2 still holds that result, so it is returned, not the record
        // address.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Entry 0x00254ca8</summary>
    public static unsafe void sub_00254CA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2444456u, ctx, ram)) return;
        // Stores the second argument at offsets 4 and 0 and the third argument at offset 8 of the
        // record, and returns the record address in register 2; sub_00254C50 writes the same
        // layout with a computed value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(5));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Entry 0x00254cc8</summary>
    public static unsafe void sub_00254CC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2444488u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-96));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        // The four arguments move to callee-saved registers (the first to 17, the second to 20,
        // the third to 19, the fourth to 18) so that they survive every call in the loop.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // Offset 40 of the first argument heads a list linked through offset 184; when the head is
        // zero, the loop is skipped and only the two final calls run.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        bool isEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        if (!isEmpty)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            while (true)
            {
                // The original third and fourth arguments are reloaded on each pass, because the
                // indirect call may change the argument registers.
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                // Each node's table at offset 80 supplies a signed 16-bit adjustment at +256,
                // which is added to the node address to form the first argument, and the call
                // target at +260.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 256u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 260u));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 2444568ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // The next pointer is read after the call, so the callee sees the node before the
                // walk moves on.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            }
        }
        // After the walk, sub_00220728 receives the first and second arguments, and then
        // sub_00222260 receives the first argument; its result in register 2 is what this routine
        // returns.
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 2444592ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00220728(ctx, ram);
        ctx->SetU64(31, 2444600ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00222260(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Entry 0x00254d58</summary>
    public static unsafe void sub_00254D58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2444632u, ctx, ram)) return;
        // Register 3 takes a 1-based index from the global word at base+19544, where the base is
        // 5308416; an index of zero skips the lookup and leaves register 5 at zero for the final
        // call.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, ctx->GetS32(29) + (-16));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19544u));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        bool isZero = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!isZero)
        {
            ctx->SetS32(2, 5308416);
            // Only a positive index is range-checked; a negative index falls through with inRange
            // false and yields no entry.
            bool notPositive = ctx->GetS64(3) <= 0L;
            // The wrapped offset reads a global pointer to a begin/end pair of 32-bit words that
            // bound an array of 4-byte entries.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
            bool inRange = false;
            if (!notPositive)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                // The entry count is (end - begin) >> 2, and the index is in range when the count
                // is not below it. For example, begin 0x2000 and end 0x200C give 3 entries: index
                // 3 passes and reads slot 2 at 0x2008, while index 4 fails.
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
                inRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(3) + (-1));
            }
            if (inRange)
            {
                // The 1-based index minus one, times four, is added to begin to address the entry.
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // A null entry, or an index out of range, leaves register 5 at zero.
            bool isNull = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!isNull)
            {
                // For a found entry, its word at offset 8 and the same global that sub_00254C50
                // reads go to sub_00254F20, whose result replaces register 5.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->SetU64(31, 2444740ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
                sub_00254F20(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            }
        }
        // Every path past the dispatcher check ends by calling sub_0032AC78 with the address
        // base+19760 and with register 5 holding either zero or the sub_00254F20 result.
        ctx->SetS32(4, 5308416);
        ctx->SetU64(31, 2444756ul);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        sub_0032AC78(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
