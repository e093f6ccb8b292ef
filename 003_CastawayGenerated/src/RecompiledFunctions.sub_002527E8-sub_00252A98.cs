/*
 * Walks singly linked lists in guest memory, where each node's first word points to the next node,
 * using a CPU context whose numbered registers follow the MIPS convention: 4 to 6 carry arguments,
 * 2 carries the result, 29 is the stack pointer, 31 the return address, and 0 reads as zero. Three
 * routines take the list head from the word at the address sub_002086C0 returns. One counts the
 * nodes, one finds a node by the halfword at its offset 8, and one finds a node by 1-based
 * position and caches it at offset 320 of the object in register 4 for sub_00252918 to read. Two
 * more empty lists reached through pointer tables at offsets 312 and 316 of that object, passing
 * payloads and nodes to sub_003BD250, sub_003BFF60 and sub_003C0480. Most of the rest only return,
 * return 0 or 1, or store a single field.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns in register 2 the number of nodes in the list whose head word sits at the address
    /// sub_002086C0 returns, sign-extended from 16 bits; an empty list (head 0) gives 0.
    /// </summary>
    public static unsafe void sub_002527E8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped, including the frame
        // setup below.
        if (RuntimeDispatcher.CheckEntry(0x002527E8U, ctx, ram)) return;
        // Opens a 16-byte frame and saves the caller's return address, because register 31 is
        // overwritten for the call and must be reloaded before OnReturn.
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + -16)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
        ctx->SetU64(31, 0x002527F8UL);
        sub_002086C0(ctx, ram);
        // The word at the returned address is the first node, or 0 for an empty list.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0U));
        bool b0 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 3 is the node counter, cleared by adding register 0 to itself.
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b0)
        {
            bool c0;
            // Each pass follows one next link (the word at offset 0) and counts the node it
            // leaves. With head A, A→B and B→0, the first pass reads B and counts 1, the second
            // reads 0 and counts 2, and then the loop stops.
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0U));
                c0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, (int)((uint)(ctx->GetS32(3) + 1)));
            } while(c0);
        }
        // Shifting left 16 and then arithmetic right 16 keeps only the low 16 bits of the count,
        // sign-extended, so a count of 0x8000 would come back as -32768.
        ctx->SetS32(2, (int)(uint)(((uint)ctx->GetU32(3)) << 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
        ctx->SetS32(2, (int)(((int)ctx->GetS32(2)) >> 16));
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Looks up a node by key, comparing the low 16 bits of register 6 with each node's halfword at
    /// offset 8. Returns the matching node's word at offset 4, or 0 when no node matches or the
    /// list is empty.
    /// </summary>
    public static unsafe void sub_00252838(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252838U, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + -32)));
        // The key is narrowed to 16 bits here and by the arithmetic right shift below, then kept
        // in register 16 across the call; the caller's register 16 is saved at frame offset 16 and
        // restored at the end.
        ctx->SetS32(6, (int)(uint)(((uint)ctx->GetU32(6)) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
        ctx->SetU64(31, 0x00252850UL);
        ctx->SetS32(16, (int)(((int)ctx->GetS32(6)) >> 16));
        sub_002086C0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0U));
        bool b0 = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 2 defaults to 0, which is the result for an empty list.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b0)
        {
            // The first node's key halfword is loaded zero-extended before the loop, so each pass
            // compares before it moves on.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8U));
            while (true)
            {
                // Example: key 7 with nodes keyed 3 then 7. The first pass misses and moves to the
                // second node; the second pass matches and returns that node's offset-4 word.
                bool b1 = ctx->GetU64(2) == ctx->GetU64(16);
                if (b1)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4U));
                    break;
                }
                // Follows the next link; a 0 link ends the search with result 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0U));
                bool b2 = ctx->GetU64(3) == ctx->GetU64(0);
                if (b2)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    break;
                }
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8U));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 0 in register 2 and changes nothing else.
    /// </summary>
    public static unsafe void sub_00252890(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252890U, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Finds a node by 1-based position, taken from the low 16 bits of register 6, sign-extended.
    /// On a match it stores the node pointer at offset 320 of the object in register 4 and returns
    /// the node's offset-4 word; otherwise it returns 0 and leaves offset 320 unchanged.
    /// </summary>
    public static unsafe void sub_00252898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252898U, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + -48)));
        ctx->SetS32(6, (int)(uint)(((uint)ctx->GetU32(6)) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        // The object pointer is copied into register 16 before the call because register 4 is
        // reused below as the position counter, and the store at offset 320 still needs the
        // object.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
        ctx->SetU64(31, 0x002528B8UL);
        ctx->SetS32(17, (int)(((int)ctx->GetS32(6)) >> 16));
        sub_002086C0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0U));
        bool b0 = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 2 holds the position of the current node, starting at 1 for the head.
        ctx->SetS32(2, 1);
        bool found = false;
        if (!b0)
        {
            // Register 4 carries the next position shifted left 16 (2 << 16) and grows by register
            // 5 (1 << 16) on each pass; shifting it right 16 gives that position as a signed
            // 16-bit value.
            ctx->SetS32(4, 131072);
            ctx->SetS32(5, 65536);
            bool c0;
            do
            {
                // Example: position 2 with nodes A then B. Pass one compares 1, moves to B and
                // sets the position to 2; pass two matches, stores B at offset 320 and returns B's
                // offset-4 word.
                bool b1 = !(ctx->GetU64(2) == ctx->GetU64(17));
                ctx->SetS32(2, (int)(((int)ctx->GetS32(4)) >> 16));
                if (!b1)
                {
                    // The node cached here is what sub_00252918 reads back from the same offset.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 320U, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4U));
                    found = true;
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0U));
                c0 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(4, (int)((uint)(ctx->GetS32(4) + ctx->GetS32(5))));
            } while(c0);
        }
        // Reached when the list is empty or ends before the position is found, for example
        // position 5 in a 3-node list.
        if (!found)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00252908(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252908U, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00252910(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252910U, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Copies the key halfword (offset 8) of the node cached at offset 320 of the object in
    /// register 4 to the halfword at the address in register 6. Offset 320 must already hold a node
    /// pointer, as sub_00252898 stores on a match, and register 2 is left holding that pointer.
    /// </summary>
    public static unsafe void sub_00252918(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252918U, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 320U));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8U));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 0U, ((ushort)ctx->GetU32(3)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00252928(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252928U, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00252930(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252930U, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00252938(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252938U, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00252940(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252940U, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00252948(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252948U, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 1 in register 2.
    /// </summary>
    public static unsafe void sub_00252950(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252950U, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00252958(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252958U, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00252960(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252960U, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00252968(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252968U, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00252970(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252970U, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores register 5 minus 1 at offset 304 of the object in register 4, so 5 becomes 4 and 0
    /// wraps to 0xFFFFFFFF.
    /// </summary>
    public static unsafe void sub_00252978(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252978U, ctx, ram)) return;
        ctx->SetS32(5, (int)((uint)(ctx->GetS32(5) + -1)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 304U, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Empties six list slots of one table row. The word at offset 312 of the object in register 4
    /// points to an array of row pointers, and register 5 = n selects row pointer n-1. Slots 0 to 5
    /// of that row each head a list; every node in it is handed on and the head is then set to 0.
    /// </summary>
    public static unsafe void sub_00252988(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252988U, ctx, ram)) return;
        // A 128-byte frame holds the caller's registers 16 to 22 and 31, because those registers
        // carry the object, row offset, slot index and list cursors across the calls and are
        // restored before return.
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + -128)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(21));
        // Row byte offset is register 5 times 4, and the row pointer is read 4 bytes before base
        // plus that offset; register 5 = 3 therefore reads the word at base + 8, the third row
        // pointer.
        ctx->SetS32(20, (int)(uint)(((uint)ctx->GetU32(5)) << 2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(17));
        // Register 5 becomes the slot index and starts at 0.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
        bool c0;
        do
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 312U));
            ctx->SetS32(3, (int)(uint)(((uint)ctx->GetU32(5)) << 2));
            ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(19, (int)((uint)(ctx->GetS32(5) + 1)));
            ctx->SetS32(4, (int)((uint)(ctx->GetS32(20) + ctx->GetS32(4))));
            // 4294967292 is -4 as an unsigned offset, so this reads the row pointer just before
            // base + row offset.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292U));
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(3) + ctx->GetS32(2))));
            // Register 18 is the walk cursor and starts at this slot's list head.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0U));
            while (true)
            {
                bool b2 = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                if (b2)
                {
                    break;
                }
                bool b3 = ctx->GetU64(17) == ctx->GetU64(0);
                // The next link is read before this node's link is cleared and the node is passed
                // to sub_003C0480, so the walk can continue past it.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0U));
                if (!b3)
                {
                    // The node's word at offset 4 points to a payload; a 0 payload is simply
                    // stored back as 0.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
                    bool b4 = ctx->GetU64(16) == ctx->GetU64(0);
                    if (b4)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetU32(0));
                    }
                    else
                    {
                        // When the payload's word at offset 8 is non-zero, the result of
                        // sub_003BD250 goes with the payload's offset-4 word to sub_003BFF60. In
                        // every non-zero-payload case, sub_003BD250's result then goes with the
                        // payload itself to sub_003BFF60, and the node's payload field is cleared.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                        bool b5 = ctx->GetU64(2) == ctx->GetU64(0);
                        if (!b5)
                        {
                            ctx->SetU64(31, 0x00252A10UL);
                            sub_003BD250(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
                            ctx->SetU64(31, 0x00252A1CUL);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003BFF60(ctx, ram);
                        }
                        ctx->SetU64(31, 0x00252A28UL);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00252A34UL);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetU32(0));
                    }
                    // Clears the node's next link and passes the node to sub_003C0480 in register
                    // 4.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00252A44UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0U, ctx->GetU32(0));
                    sub_003C0480(ctx, ram);
                }
            }
            // Once a slot's list has been walked, the table and row pointer are read again and the
            // slot's head word is set to 0; register 22 still holds the slot's byte offset.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 312U));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            // The loop continues while the next slot index is below 6. After slot 5 the index
            // becomes 6 and the loop ends, so slots 0 to 5 are processed; the head store still
            // runs for the last slot because it follows the test.
            ctx->SetU64(4, (ulong)((ctx->GetS64(5) < (long)(6)) ? 1 : 0));
            ctx->SetS32(2, (int)((uint)(ctx->GetS32(20) + ctx->GetS32(2))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292U));
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(22) + ctx->GetS32(3))));
            c0 = !(ctx->GetU64(4) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0U, ctx->GetU32(0));
        } while(c0);
        // Restores registers 16 to 22 and 31 from the offsets used when saving them, then pops the
        // 128 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + 128)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Empties the lists headed by entries 0 and 1 of the table whose pointer is at offset 316 of
    /// the object in register 4, or only entry 0 when register 5 is 0. With a non-zero register 5
    /// it also zeroes an array found at offset 328, whose length is read from a word at a fixed
    /// address.
    /// </summary>
    public static unsafe void sub_00252A98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252A98U, ctx, ram)) return;
        // A 144-byte frame saves registers 16 to 23 and 31. Register 21 keeps the object, 22 the
        // flag from register 5, and 23 the constant 1 for the index test.
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + -144)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(16));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(17));
        ctx->SetS32(23, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
        // Register 4 is the table index, 0 then 1. With flag 0, index 0 is processed and the next
        // index becomes 1; at index 1 the test against register 23 matches, register 19 becomes 2
        // and the body is skipped, so the loop ends. With a non-zero flag both indexes are
        // processed.
        do
        {
            bool b0 = !(ctx->GetU64(22) == ctx->GetU64(0));
            ctx->SetS32(2, (int)(uint)(((uint)ctx->GetU32(4)) << 2));
            bool b1 = false;
            if (!b0)
            {
                b1 = ctx->GetU64(4) == ctx->GetU64(23);
                ctx->SetS32(19, (int)((uint)(ctx->GetS32(4) + 1)));
                if (!b1)
                {
                    ctx->SetS32(2, (int)(uint)(((uint)ctx->GetU32(4)) << 2));
                }
            }
            if (!b1)
            {
                // Register 20 keeps this entry's byte offset (index times 4) for clearing the head
                // after the walk.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 316U));
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(19, (int)((uint)(ctx->GetS32(4) + 1)));
                ctx->SetS32(2, (int)((uint)(ctx->GetS32(2) + ctx->GetS32(3))));
                // Register 18 starts at this entry's list head, and each node is handled the same
                // way as in sub_00252988.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0U));
                while (true)
                {
                    bool b2 = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                    if (b2)
                    {
                        break;
                    }
                    bool b3 = ctx->GetU64(17) == ctx->GetU64(0);
                    // The next link is read before the node's link is cleared and the node is
                    // passed to sub_003C0480.
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0U));
                    if (!b3)
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
                        bool b4 = ctx->GetU64(16) == ctx->GetU64(0);
                        if (b4)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                            bool b5 = ctx->GetU64(2) == ctx->GetU64(0);
                            if (!b5)
                            {
                                ctx->SetU64(31, 0x00252B30UL);
                                sub_003BD250(ctx, ram);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
                                ctx->SetU64(31, 0x00252B3CUL);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_003BFF60(ctx, ram);
                            }
                            ctx->SetU64(31, 0x00252B48UL);
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x00252B54UL);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003BFF60(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetU32(0));
                        }
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00252B64UL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0U, ctx->GetU32(0));
                        sub_003C0480(ctx, ram);
                    }
                }
                // The table is read again from offset 316, and this entry's head is set to 0 once
                // its list is walked.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 316U));
                ctx->SetS32(2, (int)((uint)(ctx->GetS32(20) + ctx->GetS32(2))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0U, ctx->GetU32(0));
            }
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // The loop continues while the next index is below 2.
            ctx->SetU64(2, (ulong)((ctx->GetS64(4) < (long)(2)) ? 1 : 0));
        } while(!(ctx->GetU64(2) == ctx->GetU64(0)));
        // Only a non-zero flag reaches the array clearing below; register 16 is restored from the
        // frame on both paths.
        bool b7 = ctx->GetU64(22) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
        if (!b7)
        {
            // The array length is the word at 4784128 + 10168, and a 0 length skips the clearing.
            ctx->SetS32(5, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 10168U));
            bool b8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b8)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 328U));
                // Each pass writes 0 to element i of the array whose pointer is at offset 328 of
                // the object, then reads the length and the array pointer again from memory. The
                // unsigned test i < length ends the loop, so a length of 3 clears elements 0, 1
                // and 2.
                while (true)
                {
                    ctx->SetS32(3, (int)(uint)(((uint)ctx->GetU32(4)) << 2));
                    ctx->SetS32(4, (int)((uint)(ctx->GetS32(4) + 1)));
                    ctx->SetS32(3, (int)((uint)(ctx->GetS32(3) + ctx->GetS32(2))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0U, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 10168U));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(2)) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 328U));
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + 144)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
