/*
 * Two guest routines work on an object passed in register 4. The object's word at offset 24 points
 * to a table of call slots, and each slot is a signed 16-bit adjustment added to the object
 * address, followed by a function address. sub_003D1588 sets the object's word at offset 0 to 1
 * and stores at offset 20 an n-word table obtained from sub_003C0418. It fills that table through
 * slot 48/52 fetches, sub_003DF440 and descriptor function pointers, then calls each entry's slot
 * 56/60, and finally returns the entry chosen by one more fetched index after clearing offset 0.
 * sub_003D1760 branches on that same word at offset 0: when it and the value in register 5 are
 * nonzero, it records the value in 12-byte-node lists and a keyed tree reached through offsets 4,
 * 8, 12 and 16. Both routines keep state only in CpuContext registers and guest RAM, save callee
 * registers on the guest stack and leave through RuntimeDispatcher.OnReturn.
 */
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Auto-generated function sub_003D1588 at 0x003D1588</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_003D1588(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this routine's own guest address in decimal (4003208 is 0x003D1588).
        // When it returns true the whole body is skipped, so no frame is built and OnReturn is not
        // reached.
        if (RuntimeDispatcher.CheckEntry(4003208u, ctx, ram)) return;
        // Opens a 144-byte frame on the guest stack held in register 29. Registers 16 to 22 are
        // saved as 128-bit values at offsets 32 to 128 and register 31 at offset 16, and the
        // epilogue reloads exactly these slots before releasing the frame.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        // Register 16 keeps the object and register 20 keeps the entry count n from register 5 for
        // the rest of the routine; being saved registers, both outlive every call below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
        // The size handed to sub_003C0418 is n shifted left by 2, one 4-byte word per entry, so n
        // = 5 requests 20 bytes. Register 17, cleared two statements later, is the running entry
        // index.
        ctx->SetS32(4, (int)(ctx->GetU32(20)) << 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        // The incoming return address is saved before register 31 is overwritten with the resume
        // address set ahead of each call.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(31, 4003272ul);
        // The object's word at offset 0 stays 1 for the whole operation and is cleared again just
        // before return; sub_003D1760 tests this word to pick its path.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(2));
        sub_003C0418(ctx, ram);
        // Register 22 holds the frame address of the word fetched at the end to select the
        // returned entry.
        ctx->SetS32(22, ctx->GetS32(29) + 12);
        bool b = ctx->GetS64(20) <= 0L;
        // The address returned by sub_003C0418 becomes the entry table at offset 20, indexed by
        // register 17 in both loops.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(2));
        // With n zero or negative (signed 64-bit test), both loops are skipped and only the final
        // index fetch runs.
        if (!b)
        {
            // Register 21 = -1 is what a group count of 0 becomes after its decrement, used to
            // skip empty groups.
            ctx->SetS32(21, -1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));
            {
                while (true)
                {
                    // Each slot call gets the adjusted object in register 4, a frame buffer
                    // address in register 5 and a byte count in register 6. Here 4 bytes go to
                    // frame offset 4, and that word is then handed to sub_003DF440.
                    ctx->SetS32(5, ctx->GetS32(29) + 4);
                    ctx->SetS32(6, 4);
                    // The adjustment at offset 48 is read as a signed 16-bit value, so it can move
                    // the object address backwards before being added to register 16 two
                    // statements later.
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52)));
                    uint c = ctx->GetU32(2);
                    ctx->SetU64(31, 4003320ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(c, ctx, ram);
                    ctx->SetU64(31, 4003328ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                    sub_003DF440(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));
                    // The descriptor returned by sub_003DF440 is kept in register 18. The next
                    // fetch brings 2 bytes to the frame base, and they are stored zero-extended at
                    // offset 22 of that descriptor.
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(6, 2);
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52)));
                    uint d = ctx->GetU32(2);
                    ctx->SetU64(31, 4003360ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(d, ctx, ram);
                    ctx->SetZ32(4, (uint)((ushort)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
                    ctx->SetS32(5, ctx->GetS32(29) + 8);
                    ctx->SetS32(6, 4);
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(18) + 22), (ushort)(ctx->GetU32(4)));
                    // A third fetch puts a 4-byte group count at frame offset 8; it is decremented
                    // and written back before being tested.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52)));
                    uint e = ctx->GetU32(2);
                    ctx->SetU64(31, 4003396ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(e, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                    // A group count of 0 becomes -1 after the decrement and matches register 21,
                    // so no entry is created for that group.
                    bool f = ctx->GetU64(3) == ctx->GetU64(21);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(3));
                    if (!f)
                    {
                        ctx->SetS32(19, -1);
                        bool h;
                        do
                        {
                            // The descriptor's first word is called directly, and its return value
                            // is written to table slot register 17, which then advances. For a
                            // count of 3 the stored word goes 2, 1, 0, -1, filling three
                            // consecutive slots before the loop stops.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                            uint g = ctx->GetU32(2);
                            ctx->SetU64(31, 4003428ul);
                            RuntimeDispatcher.CallIndirect(g, ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20)));
                            ctx->SetS32(3, (int)(ctx->GetU32(17)) << 2);
                            ctx->SetS32(17, ctx->GetS32(17) + 1);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), ctx->GetU32(2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            h = !(ctx->GetU64(2) == ctx->GetU64(19));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(2));
                        } while (h);
                    }
                    // The outer loop ends once the entry index reaches n, and the index advances
                    // only inside the group loop: n = 4 with groups of 3 and then 1 takes two
                    // passes.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(20) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));
                }
            }
        }
        bool i = ctx->GetS64(20) <= 0L;
        // In the second pass the index restarts at 0 and each stored entry is visited once, in
        // table order.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!i)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20)));
            {
                while (true)
                {
                    ctx->SetS32(2, (int)(ctx->GetU32(17)) << 2);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    // The entry's own first word is its slot table. Its slot 56/60 is called with
                    // the adjusted entry in register 4 and the container object in register 5.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));
                    uint j = ctx->GetU32(2);
                    ctx->SetU64(31, 4003528ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(j, ctx, ram);
                    // After each entry, a 1-byte fetch through the container's slot 48/52 goes to
                    // frame offset 2; that byte is not read again here.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));
                    ctx->SetS32(5, ctx->GetS32(29) + 2);
                    ctx->SetS32(6, 1);
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52)));
                    uint k = ctx->GetU32(2);
                    ctx->SetU64(31, 4003556ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(k, ctx, ram);
                    // Same signed 64-bit bound as the first loop, ending after entry n-1.
                    ctx->SetU64(3, (ulong)(ctx->GetS64(17) < ctx->GetS64(20) ? 1 : 0));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20)));
                }
            }
        }
        // A final 4-byte fetch to frame offset 12 gives an index. The entry at table plus index
        // times 4 is loaded into register 17 and returned in register 2, so an index of 2 selects
        // the word at table + 8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52)));
        uint l = ctx->GetU32(2);
        ctx->SetU64(31, 4003596ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(l, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 12)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20)));
        ctx->SetS32(2, (int)(ctx->GetU32(2)) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        // The table address goes to sub_003C0540 only when it is nonzero. The chosen entry was
        // already copied into register 17 before that call.
        bool m = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
        if (!m)
        {
            ctx->SetU64(31, 4003628ul);
            sub_003C0540(ctx, ram);
        }
        // Clears the word set at the start, then restores saved registers and the stack pointer in
        // reverse of the prologue.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Auto-generated function sub_003D1760 at 0x003D1760</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void sub_003D1760(CpuContext* ctx, byte* ram)
    {
        // Entry check for 0x003D1760 (4003680 in decimal), skipping the body on true just like the
        // routine above.
        if (RuntimeDispatcher.CheckEntry(4003680u, ctx, ram)) return;
        // Opens a 96-byte frame, saving registers 16 to 19 at offsets 32 to 80 and register 31 at
        // offset 16.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        // Register 18 keeps the value from register 5 and register 19 keeps the object from
        // register 4. Every exit copies register 19 into register 2, so the object itself is
        // returned.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // A zero value jumps to the tail, where a zero word is passed through slot 56/60 in place
        // of the value.
        bool b = ctx->GetU64(18) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        if (!b)
        {
            // The object's word at offset 0, which sub_003D1588 holds at 1 while it runs, picks
            // the path: nonzero records the value below, and zero passes the object and value to
            // sub_003D0C68.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
            bool c = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            if (!c)
            {
                // Slot 40/44 of the object's table is called with the value in register 5. Its
                // result, kept in register 17, is what the new node stores.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 24)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 40))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44)));
                uint d = ctx->GetU32(2);
                ctx->SetU64(31, 4003748ul);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(d, ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                // The list header at object offset 4 has a head word at 0 and a tail word at 4.
                // The 12 bytes requested from sub_003C03B0 form a node holding a value at 0, the
                // previous node at 4 and the next node at 8.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                ctx->SetU64(31, 4003764ul);
                ctx->SetS32(4, 12);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // A zero node address links nothing, and the routine moves on to the slot call.
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 24)));
                }
                else
                {
                    // Appends at the tail: the node's previous link is the old tail. An empty list
                    // (tail zero) takes the node as head; otherwise the old tail's next link
                    // points to it. The node's next link is cleared and the tail updated.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(17));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(3));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetU32(3));
                    }
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(3));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 24)));
                }
                // The value is placed at frame offset 0 and passed by address, size 4, through
                // slot 56/60.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(18));
                ctx->SetS32(6, 4);
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));
                uint e = ctx->GetU32(2);
                ctx->SetU64(31, 4003844ul);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(e, ctx, ram);
                // The tree header comes from object offset 16, and its word at 8 is the root.
                // Register 2 is built from the two constants, and a root equal to that constant
                // leaves register 3 at zero, so the search starts with no parent.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 16)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
                ctx->SetS32(2, 4849664);
                ctx->SetS32(2, ctx->GetS32(2) + -728);
                bool f = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!f)
                {
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 24)));
                    {
                        // Descent by the key at node offset 24. An equal key jumps straight to the
                        // found case with register 5 on that node. Otherwise register 3 remembers
                        // the node, and register 5 moves to the child at offset 0 when the value
                        // is smaller (unsigned compare) or to the child at offset 4 when it is
                        // not.
                        while (true)
                        {
                            bool g = ctx->GetU64(18) == ctx->GetU64(2);
                            ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(2) ? 1 : 0));
                            if (g)
                            {
                                goto block_16;
                            }
                            bool h = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                            if (!h)
                            {
                                int i = 1;
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                                if (i != 0)
                                {
                                    goto block_9;
                                }
                            }
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                        block_9:;
                            // Meeting the constant stops the descent, and the copy after the loop
                            // makes the last visited node the parent.
                            if (ctx->GetU64(5) == ctx->GetU64(6))
                            {
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 24)));
                        }
                    }
                }
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            block_16:;
                // Register 7 = -1 is passed to sub_003CBDC0 with the parent or match in register 5
                // and the value in register 6. A node whose key equals the value sets register 2
                // to 0 instead, which skips that call and returns the object at once.
                bool j = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(7, -1);
                if (!j)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 24)));
                    bool k = ctx->GetU64(2) == ctx->GetU64(18);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (k)
                    {
                        goto block_4;
                    }
                }
                // sub_003CBDC0 receives the tree header in register 4, unchanged since the search
                // began. A zero result ends the routine without touching the list at offset 8.
                ctx->SetU64(31, 4003948ul);
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003CBDC0(ctx, ram);
            block_4:;
                bool l = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                if (l)
                {
                    goto block_6;
                }
                // Object offset 12 names a node in the list at offset 8, and the value is inserted
                // before that node. When offset 12 is zero, the value is appended to that list's
                // tail instead.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12)));
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8)));
                }
                else
                {
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8)));
                    ctx->SetU64(31, 4003980ul);
                    ctx->SetS32(4, 12);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    bool m = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                    if (m)
                    {
                        goto block_6;
                    }
                    // If the target node has a previous node, the new node is spliced in: the
                    // previous node's next link and the new node's previous link are set, the
                    // target's previous link points to the new node, and the new node's next link
                    // points to the target.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(18));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetU32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(3));
                        int n = 1;
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(16));
                        if (n != 0)
                        {
                            goto block_11;
                        }
                    }
                    // With no previous node, the target is the head, so the new node becomes head.
                    // Its next link is the old head; the old head's previous link, or the tail
                    // word when the list was empty, points to it; and its previous link is
                    // cleared.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(3));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(3));
                    }
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(0));
                    int o = 1;
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(3));
                    if (o != 0)
                    {
                        goto block_11;
                    }
                }
                // Tail append into the list at offset 8, using the same steps as the earlier
                // append.
                ctx->SetU64(31, 4004072ul);
                ctx->SetS32(4, 12);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                bool p = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                if (p)
                {
                    goto block_6;
                }
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(18));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(3));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetU32(3));
                }
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(0));
                int q = 1;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(3));
                if (q != 0)
                {
                    goto block_11;
                }
            }
            // With the word at offset 0 zero, sub_003D0C68 gets the object in register 4 and the
            // value, still in register 5.
            ctx->SetU64(31, 4004132ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003D0C68(ctx, ram);
            int r = 1;
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            if (r != 0)
            {
                goto block_6;
            }
        }
        // Reached only for a zero value: a zero word at frame offset 4 is passed with size 4
        // through slot 56/60. The address is formed with OR 4, which equals adding 4 whenever bit
        // 2 of the stack pointer is clear.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 24)));
        ctx->SetU64(5, ctx->GetU64(29) | 4ul);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));
        uint s = ctx->GetU32(2);
        ctx->SetU64(31, 4004172ul);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(s, ctx, ram);
    // Paths that end after linking or after the slot call join here and set register 2 to the
    // object. Early exits land one step later with register 2 already set to it.
    block_11:;
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
    block_6:;
        // Restores registers 16 to 19 and the return address from the frame, then releases the 96
        // bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
