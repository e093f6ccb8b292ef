/*
 * Five routines work on an emulated CPU state and guest memory through Ps2Memory, taking arguments
 * in registers 4 and 5, using register 29 as the stack pointer and register 31 as the return
 * address. The first two find a call target from a descriptor in memory, either directly or
 * through a table of 8-byte entries, adjust an object address by stored offsets and call the
 * target through CallIndirect. sub_0027C170 writes a fixed address into word 132 of an object and,
 * if word 0 is nonzero, makes a run of helper calls on its members. It then writes a second
 * address there and, when bit 0 of register 5 is set, passes the object to sub_003C0480.
 * sub_0027C2A8 builds a chain of 64 linked nodes under word 8 of an object, and sub_0027C368 walks
 * such a chain, calling through each node's record, and applies the same bit-0 rule.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Resolves and calls a target from the descriptor in register 4: halfword 0 is an offset,
    /// halfword 2 an index, halfword 4 a table-location offset, word 4 a direct target and word 8 a
    /// base address. A negative index selects the direct target; otherwise the target comes from
    /// the index-th 8-byte table entry.
    /// </summary>
    public static void sub_0027C080(CpuContext* ctx, byte* ram) {
        // When the dispatcher handles this entry itself, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x0027C080u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 5 keeps the descriptor address, and it is still there when the target runs.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Sign-extended, so the S64 test below sees a negative halfword as negative.
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        bool b0a_2 = ctx->GetS64(6) < 0L;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        if (!b0a_2) {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            // Entry offset is index times 8; the reads below subtract 8, so index 1 selects the
            // first entry.
            ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            // Table address is the word found at base plus halfword 4.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // Left/right pair reads the eight bytes from table + index*8 - 8 up to table + index*8
            // - 1 whatever their alignment; for table 0x1000 and index 2 that is 0x1008 through
            // 0x100F.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            // The entry is copied to the aligned stack slot so its fields can be read with plain
            // loads.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            int bdsIdx0 = 1;
            // Word 4 of the entry is the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            if (bdsIdx0 != 0) { goto bd0_3_3; }
        }
        // Negative index: the target is descriptor word 4, with no table lookup.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        bd0_3_3: ;
        bool b0a_3 = ctx->GetS64(6) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0u));
        if (!b0a_3) {
            // Table path: the entry's own halfword 0 is added to descriptor halfword 0.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u));
            int bdsIdx1 = 1;
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            if (bdsIdx1 != 0) { goto bd1_3_5; }
        }
        // Direct path: only descriptor halfword 0 is applied.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        bd1_3_5: ;
        uint fptr_t3 = ctx->GetU32(3);
        ctx->SetU64(31, 2605288ul); // return addr
        // Register 4 is set last, after the target is saved, because it held the table address; it
        // becomes base plus combined offset.
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(fptr_t3, ctx, ram);
        // Register 31 is reloaded from the frame because the call overwrote it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same resolution as sub_0027C080, but the descriptor arrives in register 4 and is kept in
    /// register 6, so the caller's register 5 reaches the target unchanged as an extra argument.
    /// </summary>
    public static void sub_0027C0F8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0027C0F8u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        bool b0a_2 = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (!b0a_2) {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            // Index times 8, as in sub_0027C080; the entry again sits 8 bytes lower.
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            int bdsIdx2 = 1;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            if (bdsIdx2 != 0) { goto bd2_3_3; }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        bd2_3_3: ;
        bool b0a_3 = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0u));
        if (!b0a_3) {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u));
            int bdsIdx3 = 1;
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            if (bdsIdx3 != 0) { goto bd3_3_5; }
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        bd3_3_5: ;
        uint fptr_t4 = ctx->GetU32(3);
        ctx->SetU64(31, 2605408ul); // return addr
        // Object address for the target: base from descriptor word 8 plus the combined offset.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(fptr_t4, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Handles an object in register 4, with flags in register 5; registers 16 and 17 keep both
    /// across the helper calls.
    /// </summary>
    public static void sub_0027C170(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0027C170u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 21672);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // 4980736 + 21672 = 5002408 goes into word 132 before any helper runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        // A zero word 0 skips every helper call but still reaches the second store and the bit-0
        // test.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        bool b0a_2 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!b0a_2) {
        // Three calls each pass one member word (4, 8, 12) with the address of a 16-byte block
        // inside the object (offsets 40, 56, 72).
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(31, 2605480ul); // return addr
        ctx->SetS32(5, ctx->GetS32(16) + 40);
        sub_0027B450(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetU64(31, 2605492ul); // return addr
        ctx->SetS32(5, ctx->GetS32(16) + 56);
        sub_0027B820(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetU64(31, 2605504ul); // return addr
        ctx->SetS32(5, ctx->GetS32(16) + 72);
        sub_0027BB08(ctx, ram);
        // Flag in register 4 is 1 when word 96 or word 88 is nonzero; register 5 is already set to
        // object+88 as the second argument.
        ctx->SetS32(3, ctx->GetS32(16) + 88);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        bool b0_6 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        if (b0_6) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
        bool b0a_8 = ctx->GetU64(2) == ctx->GetU64(0);
        if (b0a_8) { goto bd4_3_8; }
        }
        ctx->SetS32(4, 1);
        bd4_3_8: ;
        bool b0a_9 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(16) + 104);
        if (!b0a_9) {
        ctx->SetU64(31, 2605556ul); // return addr
        // First argument is word 16; the call is made only when the flag is set.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        sub_002807D8(ctx, ram);
        // Register 3 is rebuilt because the call may have changed it.
        ctx->SetS32(3, ctx->GetS32(16) + 104);
        }
        // Same two-word test for words 112 and 104, with object+104 as the second argument.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        bool b0_13 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        if (b0_13) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));
        bool b0a_15 = ctx->GetU64(2) == ctx->GetU64(0);
        if (b0a_15) { goto bd5_3_15; }
        }
        ctx->SetS32(4, 1);
        bd5_3_15: ;
        bool b0a_16 = ctx->GetU64(4) == ctx->GetU64(0);
        // Both paths leave word 24 in register 4 so the next test reads it.
        if (b0a_16) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        } else {
        ctx->SetU64(31, 2605608ul); // return addr
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        sub_0027C518(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        }
        bool b0a_19 = ctx->GetU64(4) == ctx->GetU64(0);
        if (b0a_19) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        } else {
        ctx->SetU64(31, 2605628ul); // return addr
        // Word 124 is the second argument for this call and the next three, each made only when
        // its member word (24, 28, 32, 36) is nonzero.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
        sub_00280B68(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        }
        bool b0a_22 = ctx->GetU64(4) == ctx->GetU64(0);
        if (b0a_22) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        } else {
        ctx->SetU64(31, 2605648ul); // return addr
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
        sub_0027A488(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        }
        bool b0a_25 = ctx->GetU64(4) == ctx->GetU64(0);
        if (b0a_25) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        } else {
        ctx->SetU64(31, 2605668ul); // return addr
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
        sub_0027A7C8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        }
        bool b0a_28 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (b0a_28) { goto bd6_3_30; }
        ctx->SetU64(31, 2605688ul); // return addr
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
        sub_0027B058(ctx, ram);
        }
        // Reached on both paths: 4980736 - 2192 = 4978544 replaces word 132 once all helper calls
        // are done.
        ctx->SetS32(2, 4980736);
        bd6_3_30: ;
        // Bit 0 of the original register 5 decides whether the object is passed to sub_003C0480 at
        // the end.
        ctx->SetU64(3, ctx->GetU64(17) & 1ul);
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        bool b0a_29 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        if (!b0a_29) {
        ctx->SetU64(31, 2605716ul); // return addr
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Sets up the object in register 4: word 12 gets 5002808, words 0, 4 and 8 are cleared, and 64
    /// nodes are chained from word 8; the object address is returned in register 2.
    /// </summary>
    public static void sub_0027C2A8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0027C2A8u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 22072);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetS32(3, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        // Register 19 (75) and register 20 (4980736 + 22240 = 5002976) go into every node, at
        // offsets 8 and 20.
        ctx->SetS32(19, 75);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(20, ctx->GetS32(3) + 22240);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
        // Counter starts at 63 and the loop repeats while it is not negative after decrementing,
        // so the body runs 64 times.
        ctx->SetS32(17, 63);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        bool b0_5;
        do {
        ctx->SetU64(31, 2605824ul); // return addr
        ctx->SetS32(4, 24);
        // Called with 24; the address it returns in register 2 is used as the new node, whose
        // words 0 to 20 are all written below.
        sub_003C03B0(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20u, ctx->GetU32(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(0));
        bool b0_15 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(0));
        // While word 8 is still zero the node becomes the head and the linking is skipped; this is
        // true only for the first node.
        if (b0_15) {
        int bdsIdx4 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        if (bdsIdx4 != 0) { goto bd13_3_22; }
        }
        // Links the node after the previous one: the previous node's word 4 gets the node and the
        // node's word 0 gets the previous node.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(18));
        bd13_3_22: ;
        ctx->SetS32(17, ctx->GetS32(17) + -1);
        b0_5 = ctx->GetS64(17) >= 0L;
        // The new node becomes the previous one for the next pass; the last node keeps a zero word
        // 4.
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
        } while (b0_5);
        // Returns the object address in register 2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Walks an object's node chain, calling through each node's record with argument 3, then
    /// passes the object to sub_003C0480 when bit 0 of register 5 is set.
    /// </summary>
    public static void sub_0027C368(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0027C368u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 22072);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // Word 12 gets 5002808, the same value sub_0027C2A8 stores there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        bool b0a_2 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        // If word 0 is nonzero, the node at word 4 gets word 8 as its next link and the node at
        // word 8 gets word 4 as its previous link, so the walk starts at word 0 and then runs on
        // into the chain from word 8.
        if (!b0a_2) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(6));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(2));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        }
        // Bit 0 is kept in register 18 because register 5 is reused for each call.
        ctx->SetU64(18, ctx->GetU64(5) & 1ul);
        do {
        bool b0_6 = ctx->GetU64(6) == ctx->GetU64(0);
        // The next link is read before the call, so the walk follows the link as it was before the
        // call ran.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        if (!b0_6) {
        // Word 20 of the node, the field sub_0027C2A8 fills, gives a record: its halfword 8 is
        // added to the node address and its word 12 is the call target, with register 5 set to 3.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
        ctx->SetS32(5, 3);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        uint fptr_t5 = ctx->GetU32(3);
        ctx->SetU64(31, 2606040ul); // return addr
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(fptr_t5, ctx, ram);
        }
        // Advances to the saved next node; the loop ends on a zero link.
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        } while (!(ctx->GetU64(6) == ctx->GetU64(0)));
        bool b0a_11 = ctx->GetU64(18) == ctx->GetU64(0);
        if (!b0a_11) {
        ctx->SetU64(31, 2606068ul); // return addr
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
