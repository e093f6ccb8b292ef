/*
 * Implements a set of PS2 routines that run directly on a CpuContext register file and a flat RAM
 * buffer: register 29 is the stack pointer, register 31 holds the return address, registers 4 to 7
 * carry arguments and register 2 carries the result. Each routine first asks
 * RuntimeDispatcher.CheckEntry whether to run, and ends by handing register 31 to OnReturn.
 * Several routines dispatch through per-object tables of (signed 16-bit receiver adjustment,
 * function pointer) pairs and walk singly linked lists whose head sits at object offset 0x108.
 * They share global words near 0x49AD84–0x49AD94 and tables based at 0x510000, so a take/give-back
 * or create/release pair must see the same globals.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Resets an object pair: the first argument (kept in r17) owns the list at +0x108, the second
    /// (r19) yields the receiver r18 from +0x98, and the third (r16) is forwarded to one table
    /// call; the function issues table calls, walks the list, and clears several fields and one
    /// global.
    /// </summary>
    public static void sub_0034BAB8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports the entry as handled, the function returns before building its
        // frame, so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x34BAB8u, ctx, ram)) return;
        // Frame of 0x50 bytes: r16 at +0x40, r17 at +0x30, r18 at +0x20, r19 at +0x10 and the
        // return address at +0; the same offsets are read back before returning.
        ctx->SetS32(29, ctx->GetS32(29) - 0x50);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x40), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30), ctx->GetVec(17));
        // Adding register 0 (the zero register) is a plain copy, so r16, r17 and r19 keep the
        // three arguments across the calls below.
        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(6) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10), ctx->GetVec(19));
        ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(19, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20), ctx->GetVec(18));
        // r18 is the receiver for every indirect call in this function.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x98)));
        // These two fields are zeroed before any table call runs.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0xAC), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0xB4), ctx->GetU32(0));
        // Table entry pattern: the signed 16-bit word at offset N is added to the receiver to form
        // the this-pointer, and the word at N+4 is the target; e.g. adjustment -8 with r18 =
        // 0x100000 passes 0xFFFF8 in r4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x60)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0xF8)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFC)));
        uint addr0034BB70 = ctx->GetU32(3);
        // Register 31 is set to the address just after the call, the point the callee's OnReturn
        // resumes at.
        ctx->SetU64(31, unchecked((ulong)0x34BAFCu));
        ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(addr0034BB70, ctx, ram);
        // The table pointer is reloaded from r18+0x60 after each call instead of being kept, so
        // each call goes through whatever table is current at that moment.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x60)));
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 0x128)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 0x12C)));
        uint addr0034BBB8 = ctx->GetU32(2);
        ctx->SetU64(31, unchecked((ulong)0x34BB18u));
        ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(addr0034BBB8, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x60)));
        // Third call receives 2 in r5, zero in r6 and the caller's third argument (r16) in r7.
        ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        ctx->SetS32(5, 2);
        ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x1E8)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x1EC)));
        uint addr0034BC00 = ctx->GetU32(2);
        ctx->SetU64(31, unchecked((ulong)0x34BB38u));
        ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(addr0034BC00, ctx, ram);
        // List head is taken from the first argument's +0x108; a zero head skips the loop
        // entirely.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x108)));
        bool b34BC28 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x60)));
        if (!b34BC28)
        {
            do
            {
                // For each node, the word at node+4 is passed in r5 to the +0xC0 table entry; the
                // word at node+0 is the next node.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x4)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0xC0)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xC4)));
                uint addr0034BC44 = ctx->GetU32(3);
                ctx->SetU64(31, unchecked((ulong)0x34BB5Cu));
                ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(addr0034BC44, ctx, ram);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x60)));
            } while (!(ctx->GetU64(16) == ctx->GetU64(0)));
        }
        // The closing call goes through the same +0x1E8 entry as the third call, but with r5, r6
        // and r7 all zero.
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0x1E8)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x1EC)));
        uint addr0034BC8C = ctx->GetU32(3);
        ctx->SetU64(31, unchecked((ulong)0x34BB84u));
        ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(addr0034BC8C, ctx, ram);
        // 0x510000 plus 0xFFFFA6B8 wraps in 32-bit arithmetic to the global address 0x50A6B8,
        // which is cleared here.
        ctx->SetS32(2, 0x510000);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x40)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFFA6B8), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 0xA8), ctx->GetU32(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10)));
        // The return address is restored from the frame before the stack pointer is raised by
        // 0x50.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x50);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks the list at first argument +0x108 and, for each node, calls the +0xC0 table entry of
    /// the receiver found at second argument +0x98, passing node+4's word in r5; an empty list
    /// makes only the frame save and restore run.
    /// </summary>
    public static void sub_0034BBB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34BBB0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x30);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20), ctx->GetVec(16));
        // r16 is the current node and r17 the receiver; both are callee-saved, so they survive the
        // indirect calls.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x108)));
        bool b34BBF0 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x98)));
        if (!b34BBF0)
        {
            // The table pointer is read only when the list is non-empty.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x60)));
            do
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x4)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0xC0)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xC4)));
                uint addr0034BC14 = ctx->GetU32(3);
                ctx->SetU64(31, unchecked((ulong)0x34BBE4u));
                ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(addr0034BC14, ctx, ram);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                // The loop exits on a null next pointer before reloading the table, so the table
                // is not read after the last node.
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x60)));
            } while (!(false));
        }
        // Restores r16, r17 and the return address from the 0x30-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards to sub_003EBC80 with reordered arguments: r4 becomes the caller's second argument
    /// and r5 the first argument plus 0x114; e.g. r4 = 0x200000, r5 = 0x300000 calls it with
    /// (0x300000, 0x200114). The callee's r2 is passed back untouched.
    /// </summary>
    public static void sub_0034BC08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34BC08u, ctx, ram)) return;
        ctx->SetS32(2, unchecked(ctx->GetS32(4) + 0x114));
        ctx->SetS32(29, ctx->GetS32(29) - 0x10);
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, unchecked((ulong)0x34BC20u));
        // r5 is loaded after register 31 is set; both are ready before the call, so the order
        // between them does not matter.
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        sub_003EBC80(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the first block off a free list and returns it in r2, or 0 when there is no list
    /// holder or the list is empty.
    /// </summary>
    public static void sub_0034BC30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34BC30u, ctx, ram)) return;
        ctx->SetS32(2, 0x4A0000);
        // 0x4A0000 plus 0xFFFFAD84 wraps to 0x49AD84, which holds the list holder pointer; zero
        // there returns 0.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFFAD84)));
        bool b34BC60 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        if (!b34BC60)
        {
            // The free-list head lives at holder+8.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
            bool b34BC6C = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)0x44450000));
            if (!b34BC6C)
            {
                // The next pointer is read from block+4 before the head is advanced, then a fixed
                // tag word is written over the block's first word.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) | 0x5355u)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4), ctx->GetU32(2));
            }
            // The counter at 0x49AD8C is incremented only when a block was actually taken.
            bool b34BC98 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, 0x4A0000);
            if (!b34BC98)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0xFFFFAD8C)));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0xFFFFAD8C), ctx->GetU32(2));
            }
        }
        // Result is the taken block, or 0.
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the block in r4 to the free list that sub_0034BC30 takes from, decrementing the
    /// shared counter at 0x49AD8C.
    /// </summary>
    public static void sub_0034BC78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34BC78u, ctx, ram)) return;
        ctx->SetS32(2, 0x4A0000);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFFAD84)));
        // With no holder at 0x49AD84 the block is not linked and the counter is left as is.
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
            // A null block is ignored: neither the counter nor the list changes.
            bool b34BCD4 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, 0x4A0000);
            if (!b34BCD4)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0xFFFFAD8C)));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0xFFFFAD8C), ctx->GetU32(2));
            }
            bool b34BCF4 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 0x45450000);
            if (!b34BCF4)
            {
                // Stamps a different tag word into the block, links it to the current head via
                // block+4, and then makes it the new head at holder+8; the old head is read before
                // the head is overwritten.
                ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) | 0x5246u)));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4), ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8), ctx->GetU32(4));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 0x20 and continues into sub_0034BCC8, which balances its own
    /// 0x40-byte frame, so the stack pointer ends 0x20 higher than on entry here; the return goes
    /// through sub_0034BCC8's OnReturn.
    /// </summary>
    public static void sub_0034BCC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34BCC0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        sub_0034BCC8(ctx, ram);
    }

    /// <summary>
    /// Clears the global at 0x49AD94, then walks two fixed record tables, calling sub_003DD0C0 on
    /// each record and releasing any pointer held in the first table.
    /// </summary>
    public static void sub_0034BCC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34BCC8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x40);
        ctx->SetS32(2, 0x510000);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30), ctx->GetVec(16));
        ctx->SetS32(3, 0x4A0000);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // Reads the word at 0x514EB4, a pointer to a pointer whose target has its element count in
        // the word just before it.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x4EB4)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0xFFFFAD94), ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
        // A null array pointer yields a count of zero.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        }
        else
        {
            // The count is the 32-bit word at pointer minus 4.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0xFFFFFFFC)));
        }
        // A count of zero or below skips the first loop.
        bool b34BD40 = ctx->GetS64(4) <= 0L;
        ctx->SetS32(2, 0x510000);
        if (!b34BD40)
        {
            // r17 counts down; r16 walks pointer slots from 0x515330 and r18 walks the addresses
            // passed to sub_003DD0C0 from 0x515334, both with a 16-byte stride.
            ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + 0x5330));
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetS32(18, unchecked(ctx->GetS32(2) + 0x4));
            while (true)
            {
                ctx->SetU64(31, unchecked((ulong)0x34BD20u));
                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                sub_003DD0C0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                bool b34BD64 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(18, unchecked(ctx->GetS32(18) + 0x10));
                // A non-zero slot is passed to sub_004525B8 and then set to zero, so a slot is
                // released at most once.
                if (!b34BD64)
                {
                    ctx->SetU64(31, unchecked((ulong)0x34BD34u));
                    sub_004525B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(0));
                }
                // With count 2, sub_003DD0C0 gets 0x515334 then 0x515344, and the slots checked
                // are 0x515330 and 0x515340.
                ctx->SetS32(17, unchecked(ctx->GetS32(17) + -1));
                bool done = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(16, unchecked(ctx->GetS32(16) + 0x10));
                if (done) break;
            }
        }
        ctx->SetS32(2, 0x510000);
        // Second table runs from 0x5157B0 up to 0x515990 in 12-byte steps, which is 40 calls; it
        // runs whatever the count was.
        ctx->SetS32(16, unchecked(ctx->GetS32(2) + 0x57B0));
        ctx->SetS32(17, unchecked(ctx->GetS32(16) + 0x1E0));
        while (true)
        {
            ctx->SetU64(31, unchecked((ulong)0x34BD58u));
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            sub_003DD0C0(ctx, ram);
            ctx->SetS32(16, unchecked(ctx->GetS32(16) + 0xC));
            ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(16) < ctx->GetS64(17) ? 1 : 0)));
            bool more = ctx->GetU64(2) != ctx->GetU64(0);
            // The return address is reloaded from the frame on every pass, so it is ready when the
            // loop ends.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            if (!more) break;
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Creates the value cached at 0x49AD90 on first use and leaves an existing one alone; either
    /// way r2 ends equal to the word at 0x49AD90.
    /// </summary>
    public static void sub_0034BD80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34BD80u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x20);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10), ctx->GetVec(16));
        ctx->SetS32(16, 0x4A0000);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // 0x4A0000 plus 0xFFFFAD90 wraps to 0x49AD90; a non-zero word there means no call is made.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0xFFFFAD90)));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10)));
        }
        else
        {
            // sub_004127D8 gets r4 = 0x590000 - 0x18F0 = 0x58E710, r5 = 0xCA32F60F and zero in r6
            // and r7.
            ctx->SetS32(4, 0x590000);
            ctx->SetS32(5, unchecked((int)0xCA320000u));
            ctx->SetS32(4, unchecked(ctx->GetS32(4) - 0x18F0));
            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(5) | 0xF60Fu)));
            ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(31, unchecked((ulong)0x34BDB8u));
            ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            sub_004127D8(ctx, ram);
            // The result is stored into the slot and left in r2, so later calls return it without
            // another creation.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0xFFFFAD90), ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases the value cached at 0x49AD90 through sub_004525B8 and clears the slot, so
    /// sub_0034BD80 will create a new one on its next call; a zero slot makes this do nothing.
    /// </summary>
    public static void sub_0034BDD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34BDD0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x20);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10), ctx->GetVec(16));
        ctx->SetS32(16, 0x4A0000);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0xFFFFAD90)));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10)));
        }
        else
        {
            ctx->SetU64(31, unchecked((ulong)0x34BDF4u));
            sub_004525B8(ctx, ram);
            // Zeroing after the release keeps a second call from passing the same value to
            // sub_004525B8.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0xFFFFAD90), ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls the receiver's +0xC0 table entry, optionally calls it again and feeds that result with
    /// the object to sub_00186B70, then passes every node of the list at +0x108 to sub_0034BEF0
    /// with r5 = 3 and finally zeroes +0x108, +0x10C and +0x110.
    /// </summary>
    public static void sub_0034BE10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34BE10u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x30);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20), ctx->GetVec(16));
        ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // Here the table pointer is the object's first word, and r17 is the object used as the
        // base for the this-pointer.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0xC0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0xC4)));
        uint addr0034BE54 = ctx->GetU32(2);
        ctx->SetU64(31, unchecked((ulong)0x34BE38u));
        ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(addr0034BE54, ctx, ram);
        // A zero result from the first call skips the second call and sub_00186B70.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x108)));
        }
        else
        {
            // The table pointer is reloaded from the object before the second call, and the second
            // call's result becomes r4 for sub_00186B70 with the object in r5.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0xC0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0xC4)));
            uint addr0034BEA4 = ctx->GetU32(2);
            ctx->SetU64(31, unchecked((ulong)0x34BE54u));
            ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(addr0034BEA4, ctx, ram);
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetU64(31, unchecked((ulong)0x34BE60u));
            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
            sub_00186B70(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x108)));
        }
        // An empty list only clears +0x110 before the common clearing below.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x110), ctx->GetU32(0));
        }
        else
        {
            do
            {
                bool b34BEF0 = ctx->GetU64(4) == ctx->GetU64(0);
                // The next pointer is read from node+0 before sub_0034BEF0 runs, so the walk does
                // not read the node after the call.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                if (!b34BEF0)
                {
                    ctx->SetU64(31, unchecked((ulong)0x34BE80u));
                    ctx->SetS32(5, 3);
                    sub_0034BEF0(ctx, ram);
                }
                ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            } while (!(ctx->GetU64(4) == ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x110), ctx->GetU32(0));
        }
        // The head at +0x108 and the word at +0x10C are cleared on every path; +0x110 was already
        // cleared in both branches above.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x108), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x10C), ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0032E910 with the caller's arguments and turns its r2 into 1 if non-zero and 0 if
    /// zero.
    /// </summary>
    public static void sub_0034BEB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34BEB0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) - 0x10);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, unchecked((ulong)0x34BEC0u));
        sub_0032E910(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        // The unsigned test 0 < r2 treats every non-zero value as true, including ones with the
        // top bit set; e.g. 0x80000000 gives 1 and 0 gives 0.
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
