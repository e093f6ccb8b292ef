/*
 * Two routines that work on a MIPS-style register context and emulated memory. Each saves
 * registers 16–18 and 31 in a 64-byte frame below register 29 and restores them before handing the
 * return address to the dispatcher. When the object passed to sub_0018C888 has a non-zero word at
 * offset 0x80, the routine fills that object's offsets 0x90–0xcb from the objects it references.
 * It then either passes that block to sub_00196AA8 or copies it into a 60-byte node linked into a
 * list kept sorted by the node's word at offset 4. sub_0018CB00 picks one of five construction
 * paths through a table of code addresses indexed by a value below 20, builds the object, calls
 * one of its methods and returns the object in register 2.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;


namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Works on the object whose address arrives in register 4 and stays in register 16 for the
    /// whole body. When its word at offset 0x80 is zero, nothing happens beyond saving and
    /// restoring registers.
    /// </summary>
    public static void sub_0018C888(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body, frame setup included, is
        // skipped.
        if (RuntimeDispatcher.CheckEntry(0x18C888, ctx, ram)) return;
        // Reserves a 64-byte frame. Registers 16, 17 and 18 go to offsets 0x30, 0x20 and 0x10 as
        // 128-bit values and register 31 to offset 0. The epilogue reads them back from the same
        // slots before adding 64.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17));
        // Adding register 0, which the code treats as always zero, copies register 4; the same
        // idiom is used throughout to move one register into another.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31));
        // Reads the referenced object at offset 0x80; a zero value sends control straight to the
        // epilogue.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x80u));
        var _cond0 = ctx->GetU64(5) == ctx->GetU64(0);
        // Register 2 is loaded before the test, so it holds the high part of the value written to
        // offset 0xb8, which is used only on the non-zero path.
        ctx->SetS32(2, 1638400);
        if (!_cond0)
        {
            // Offset 0xb0 receives the object's own address, so any copy of the block carries a
            // pointer back to its source.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xb0u, ctx->GetU32(16));
            ctx->SetS32(2, ctx->GetS32(2) + 29080);
            ctx->SetS32(4, 35651584);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xb8u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x50u));
            // Only the bits of the referenced object's word 0x50 that are also set in 35651584
            // matter. When any is set, offsets 0x94 and 0x98 are left alone and offset 0xa4 gets
            // the referenced object's address plus 48.
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
            var _cond1 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(5) + 48);
            if (!_cond1)
            {
                // Two-level lookup. The word at offset 0x14 of the object at [r5+0x80] is used
                // when it is non-zero; otherwise the word at 0x14 of the object found at its
                // offset 0x18 is used. Register 2 then becomes the word at offset 4 of the chosen
                // one.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x80u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x14u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4u));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x18u));
                    var _cond3 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!_cond3)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4u));
                }
                // Only the bits set in 32256 survive; the result is stored at offset 0x94 of the
                // object.
                ctx->SetU64(2, ctx->GetU64(2) & 32256ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x94u, ctx->GetU32(2));
                // Repeats the same fallback choice, but keeps the chosen pointer itself in
                // register 3, which defaults to zero when both candidates are zero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x14u));
                var _cond4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                if (!_cond4)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x18u));
                    var _cond5 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!_cond5)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14u));
                    }
                }
                // The signed 16-bit value at offset 2 of that pointer is stored at 0x98 and also
                // decides offset 0xa4. Non-zero selects the object's own offset 132 (0x84); zero
                // selects the address 48 bytes into the object at offset 0x80.
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x2u));
                var _cond6 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x98u, ctx->GetU32(2));
                if (!_cond6)
                {
                    ctx->SetS32(2, ctx->GetS32(16) + 132);
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x80u));
                    ctx->SetS32(2, ctx->GetS32(2) + 48);
                }
            }
            // All three paths meet here with the value for offset 0xa4 in register 2.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xa4u, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x80u));
            ctx->SetS32(4, 134217728);
            // A second flag test on the same referenced object, with mask 134217728. A set bit
            // selects the sorted-list path below; a clear bit selects the sub_00196AA8 call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x50u));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
            var _cond7 = ctx->GetU64(3) == ctx->GetU64(0);
            // 32768 is prepared before the branch. On the list path it overwrites offset 0x94,
            // which the copy places at node offset 4, so it becomes the new node's sort key.
            ctx->SetU64(2, ctx->GetU64(0) | 32768ul);
            if (!_cond7)
            {
                // The object's first word points to a table. The signed halfword at 0xc0 is added
                // to the object address to form the receiver in register 4, and the word at 0xc4
                // is the routine called. Its result in register 2 is kept in register 17 as the
                // base for locating the list head.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x94u, ctx->GetU32(2));
                ctx->SetS32(18, ctx->GetS32(16) + 144);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xc0u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xc4u));
                uint _callTarget = ctx->GetU32(2);
                // Register 31 is set to the return address before each call, because the callee
                // and the dispatcher's return handling read it there.
                ctx->SetU64(31, 1624424ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_callTarget, ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                // Register 5 points at a header whose word at offset 8 heads a chain of spare
                // nodes. A non-empty chain is popped by replacing the head with the node's word at
                // offset 4 and writing a fixed constant into the node's first word, which the copy
                // below overwrites.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(5, ctx->GetS32(2) + -17944);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x8u));
                var _cond8 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 1145372672);
                if (!_cond8)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4u));
                    ctx->SetU64(2, ctx->GetU64(2) | 21333ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x8u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0u, ctx->GetU32(2));
                }
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                // With the chain empty, a fresh node comes from sub_003BD250 followed by
                // sub_003BFB58 with arguments 60 and 0, matching the 60 bytes copied next.
                // Register 2 then holds what sub_003BFB58 returns.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 1624484ul);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 60);
                    ctx->SetU64(31, 1624500ul);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003BFB58(ctx, ram);
                }
                var _cond10 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 6 stays zero when no node was obtained.
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_cond10)
                {
                    // Copies offsets 0x90–0xc7 as seven 64-bit values, using left/right partial
                    // loads and stores that work for any alignment, plus the word at 0xc8, for 60
                    // bytes in all. The node address is then kept in register 6.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 0x97u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 0x90u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 0x9fu);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 0x98u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 0xa7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 0xa0u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 0xafu);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 0xa8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 0x7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 0x0u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 0xfu);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 0x8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 0x17u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 0x10u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 0x1fu);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 0x18u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 0xb7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 0xb0u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 0xbfu);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 0xb8u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 0xc7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 0xc0u);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 0x27u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 0x20u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 0x2fu);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 0x28u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 0x37u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 0x30u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x38u, ctx->GetU32(6));
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                }
                // The list head lives at register 17 + (131072|32768) + 0x76a4, and each node's
                // first word links to the next. The new node goes before the first entry whose
                // signed word at offset 4 is not less than its key, so keys stay ascending and a
                // new node precedes equal keys. Example: with keys 100, 32768, 40000 and new key
                // 32768, head 100 is less, the walk stops at 32768, and the node goes between
                // them.
                ctx->SetS32(2, 131072);
                ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x76a4u));
                // An empty list, or a head whose key is not less than the new key, makes the node
                // the new head.
                var _insertAtHead = ctx->GetU64(3) == ctx->GetU64(0);
                if (!_insertAtHead)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(5) ? 1 : 0));
                    _insertAtHead = ctx->GetU64(2) == ctx->GetU64(0);
                }
                if (_insertAtHead)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x76a4u, ctx->GetU32(6));
                }
                else
                {
                    // Register 4 holds the node whose link word will be rewritten; it starts at
                    // the head and advances while the following node's key is still less.
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                    while (true)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4u));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(5) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                    }
                    // Splices the node in after register 4: the node first takes over register 4's
                    // successor, then register 4's link is pointed at the node.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(6));
                }
            }
            else
            {
                // With the flag clear, sub_00196AA8 receives the word at offset 0x1c and the
                // address of the block at offset 0x90.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1cu));
                ctx->SetU64(31, 1624744ul);
                ctx->SetS32(5, ctx->GetS32(16) + 144);
                sub_00196AA8(ctx, ram);
            }
        }
        // Restores the registers saved in the prologue and hands the restored return address to
        // the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Builds an object selected by the index in register 5, kept in register 17, and passes along
    /// the value from register 6, kept in register 18. An index of 20 or more skips construction
    /// and leaves register 16 zero.
    /// </summary>
    public static void sub_0018CB00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x18CB00, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31));
        // The unsigned compare also rejects negative indexes, since they become large values.
        ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 20ul ? 1 : 0));
        var _cond16 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        if (!_cond16)
        {
            // Each table entry is a 4-byte code address at 4915200 + 7136 + index*4, and the
            // switch compares the loaded address against five known targets. Example: index 3
            // reads the entry 12 bytes past the table start.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(3, (int)ctx->GetU32(17) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + 7136);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0u));
            uint _sw0_v = ctx->GetU32(4);
            switch (_sw0_v)
            {
                // Calls sub_003BD250, then sub_003BFC60 with arguments 960, 16, 0 and 0, then
                // sub_00182060 with that result, the saved register 6 value and the index. Its
                // result is the object, and the shared sub_00197270 call below is skipped.
                case 1624900u:
                    ctx->SetU64(31, 1624908ul);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 960);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1624932ul);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003BFC60(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1624948ul);
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00182060(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    break;
                // This target and the next three differ only in the value 0 to 3 placed in
                // register 5 for sub_00197270. Each first calls sub_003BFC60 with 976 instead of
                // 960 and passes the saved register 6 value in register 6.
                case 1624956u:
                    ctx->SetU64(31, 1624964ul);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 976);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1624988ul);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003BFC60(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    break;
                case 1625004u:
                    ctx->SetU64(31, 1625012ul);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 976);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1625036ul);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003BFC60(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(5, 1);
                    break;
                case 1625052u:
                    ctx->SetU64(31, 1625060ul);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 976);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1625084ul);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003BFC60(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(5, 2);
                    break;
                case 1625100u:
                    ctx->SetU64(31, 1625108ul);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 976);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1625132ul);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003BFC60(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(5, 3);
                    break;
                // An address outside the five known targets goes to the dispatcher, and this
                // method returns without restoring its frame.
                default:
                    RuntimeDispatcher.JumpIndirect(_sw0_v, ctx, ram);
                    return;
            }
            // Runs the construction shared by the four cases that use 976; its result becomes the
            // object.
            if (_sw0_v != 1624900u)
            {
                ctx->SetU64(31, 1625152ul);
                sub_00197270(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            }
        }
        // Calls the routine at offset 0x74 of the table found at the object's word 0x14. The
        // receiver is the object address adjusted by the signed halfword at offset 0x70. That
        // call's result is discarded, and the object itself is returned in register 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x14u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x70u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x74u));
        uint _callTarget = ctx->GetU32(3);
        ctx->SetU64(31, 1625176ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_callTarget, ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
