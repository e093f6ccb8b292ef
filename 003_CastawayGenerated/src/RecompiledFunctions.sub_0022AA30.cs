/*
 * Runs one routine against a CpuContext register file and a byte RAM image. Register 29 serves as
 * the stack pointer. Registers 4, 5 and 6 carry three inputs, kept in 20, 23 and 22 and called the
 * first, second and third input below. Register 2 carries the result, and register 31 is set
 * before each call and handed to RuntimeDispatcher.OnReturn at exit. The routine finds a target
 * object (by a 1-based index into a pointer array, or by a 32-bit key in a 256-bucket hash table
 * that moves the found node to the front), builds a position pair through a ten-way mode table,
 * checks that position against the third input's flag bits, and then drives a chain of table-based
 * calls on the target. It returns 1 on success, 0 or 2 when a check refuses, and -1 when the first
 * call of mode L_L7 yields -1 or an error code is recorded through the first input's entry at
 * offset 56.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function 0x0022AA30
    public static void sub_0022AA30(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is consulted before any register or memory changes; when it returns true the
        // method leaves at once, without opening a stack frame, so nothing later in this body
        // runs.
        if (RuntimeDispatcher.CheckEntry(2271792u, ctx, ram)) return;
        // Opens a 256-byte frame. Offsets 0 to 95 are scratch: the position pair at 0 and 4, a
        // halfword at 16, step or cell data at 32 to 36, a cursor at 48, lookup keys at 64 and 68,
        // and settings at 72, 76 and 80. Offsets 96 to 255 hold the registers restored at L_L56.
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        // Each saved register is stored before it is overwritten: 20 is saved before it takes the
        // first input, 22 before the third and 23 before the second. The restore at L_L56
        // therefore returns the caller's values, and moving a copy above its save would lose them.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(22));
        // Adding register 0 is how this code copies a register; register 0 is used as the zero
        // operand and the null test throughout. Register 20 keeps the first input, whose table
        // pointer at offset 80 and fields at 180, 196 to 203 and 224 are read later.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(23));
        // Register 22 keeps the third input: a record whose key word is at offset 0, mode byte at
        // 4, flags byte at 5 and signed index byte at 6.
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 240u), ctx->GetVec(16));
        // Register 23 keeps the second input: a record with a signed halfword at offset 4 (a
        // 1-based index and the slot rewritten on success), a count byte at 6 and a byte at 7
        // tested by mode L_L38.
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 224u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetU64(31));
        // Flags byte of the third input; bits 2, 6, 0, 3, 5, 1 and 4 steer the steps below. Bit 2
        // selects the array lookup. Otherwise bit 6 selects a hashed lookup on the first input's
        // key, and if neither is set the third input's key word is looked up.
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(22) + 5u)));
        // Isolates bit 2: a flags byte of 0x24 gives 0x24 >> 2 = 9 and 9 & 1 = 1, so the indexed
        // path is taken.
        ctx->SetS32(2, (int)(ctx->GetU32(3)) >> 2);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        var b0 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 4 is 1 on every path that reaches the empty-key error below, which stores this
        // 1 in its status word.
        ctx->SetS32(4, 1);
        if (!b0)
        {
            // Indexed lookup: the array's start and end words lie at an address 22868 bytes below
            // 5308416, because adding 4294944428 wraps around in 32 bits.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(23) + 4u)));
            // The halfword at offset 4 of the second input is a 1-based index; zero or a negative
            // value skips the range test and yields no element.
            var b1 = ctx->GetS64(3) <= 0L;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944428u)));
            if (!b1)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
                // The element count is (end - start) >> 2, at four bytes per pointer. The unsigned
                // compare then rejects an index above that count. For example, start 0x1000 and
                // end 0x1014 give 5 entries, so index 3 passes and index 6 fails.
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0);
                var b2 = ctx->GetU64(2) == ctx->GetU64(0);
                // Computed before the branch so that L_L0 has the 0-based slot, index minus 1,
                // ready.
                ctx->SetS32(2, ctx->GetS32(3) + -1);
                if (b2) goto L_L0;
            }
            // b3 is 1, so once register 2 is cleared this is an unconditional jump to L_L1 with no
            // element.
            var b3 = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (b3 != 0) goto L_L1;
            L_L0:
            ctx->SetS32(2, (int)(ctx->GetU32(2)) << 2);
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            L_L1:
            var b4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            if (b4) goto L_L6;
            var b5 = 1;
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
            if (b5 != 0) goto L_L6;
        }
        // Reached only when bit 2 is clear, since each path of the indexed branch ends at L_L6.
        // Bit 6 selects the hashed lookup keyed by two halfwords of the first input.
        ctx->SetS32(2, (int)(ctx->GetU32(3)) >> 6);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        var b6 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (!b6)
        {
            // Builds the 32-bit key from the signed halfword at offset 116 (upper half) and the
            // zero-extended halfword at 118 (lower half): 0x0003 and 0x0105 give 0x00030105. The
            // key is kept at stack offset 64 so the loop can reload it after each call.
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(20) + 116u)));
            ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(20) + 118u)));
            ctx->SetS32(21, ctx->GetS32(29) + 64);
            ctx->SetS32(4, (int)(ctx->GetU32(4)) << 16);
            // The hash table pointer is the word 22884 bytes below 5308416. Every bucket lookup in
            // this method uses this same table.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944412u)));
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(5));
            // Register 19 tracks the node before the current one; 0 means the current node is the
            // bucket head.
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            // Bucket address = table + 84 + (key & 255) * 4. For key 0x00030105 the bucket is 5,
            // at table + 104. Register 18 keeps that address so a found node can be relinked at
            // the head of its chain.
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetS32(3, ctx->GetS32(3) + 84);
            ctx->SetS32(2, (int)(ctx->GetU32(2)) << 2);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetU32(4));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // Register 17 starts at the bucket's first node; nodes are chained through the word at
            // offset 212.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            var b7 = 1;
            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
            // Unconditional jump to the loop test, so the first node is examined without advancing
            // past it.
            if (b7 != 0) goto L_L3;
            L_L2:
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 212u)));
            L_L3:
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                // End of chain with no match: the target becomes 0, and the method will return 0
                // at L_L48.
                ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
                goto L_L6;
            }
            // Reloads the key into register 16 and passes the node to sub_001D9E90. A node matches
            // when that call's result in register 2 equals the key.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetU64(31, 2272048UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001D9E90(ctx, ram);
            if (ctx->GetU64(16) != ctx->GetU64(2))
            {
                // On a mismatch, this node becomes the predecessor and the search continues with
                // its successor.
                ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                goto L_L2;
            }
            if (ctx->GetU64(19) == ctx->GetU64(0))
            {
                // A match at the head needs no relinking, so the node becomes the target as it
                // stands.
                ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
                goto L_L6;
            }
            // Move-to-front: the predecessor skips the found node, the found node points to the
            // old head, and the bucket slot points to the found node. A chain A -> B -> C with B
            // found becomes B -> A -> C. The old head must be read from the slot before the slot
            // is overwritten.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 212u)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 212u), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 212u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(17));
            var b8 = 1;
            ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
            if (b8 != 0) goto L_L6;
        }
        // With neither bit 2 nor bit 6 set, the key is the word at offset 0 of the third input. A
        // zero key is an error: the 1 in register 4 is stored 22272 bytes below 5308416, code 12
        // goes to registers 3 and 5, and the first input's table is loaded for L_L51, which
        // returns -1.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        var b9 = !(ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetS32(2, 5308416);
        if (!b9)
        {
            ctx->SetS32(3, 12);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294945024u), ctx->GetU32(4));
            ctx->SetS32(5, 12);
            var b10 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 80u)));
            if (b10 != 0) goto L_L51;
        }
        ctx->SetS32(4, 5308416);
        // Uses the same bucket scheme with the key held at stack offset 68. For example, key
        // 0x1234 uses bucket 0x34, at table + 84 + 208.
        ctx->SetU64(3, ctx->GetU64(5) & 255UL);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4294944412u)));
        ctx->SetS32(3, (int)(ctx->GetU32(3)) << 2);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 68u), ctx->GetU32(5));
        ctx->SetS32(21, ctx->GetS32(29) + 68);
        ctx->SetS32(2, ctx->GetS32(2) + 84);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        var b11 = 1;
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        if (b11 != 0) goto L_L5;
        L_L4:
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 212u)));
        L_L5:
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {
            // No match: register 4 receives the key for the call below. Register 17 is 0 here, so
            // the target becomes 0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        }
        else
        {
            // Uses the same compare and advance as the first hashed search, with the key reloaded
            // from stack offset 68.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetU64(31, 2272200UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001D9E90(ctx, ram);
            if (ctx->GetU64(16) != ctx->GetU64(2))
            {
                ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                goto L_L4;
            }
            if (ctx->GetU64(19) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            }
            else
            {
                // Applies the same move-to-front relinking as the first hashed search.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 212u)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 212u), ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 212u), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(17));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            }
        }
        // sub_0032BD70 is called with the key in register 4 whether or not a node matched. The
        // target in register 18 is set to the node, or to 0, just before the call.
        ctx->SetU64(31, 2272248UL);
        ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0032BD70(ctx, ram);
        L_L6:
        var b12 = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (!b12)
        {
            // sub_0021E218 receives the hash table pointer, the target and 0. A nonzero result
            // goes straight to reading the mode byte.
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944412u)));
            ctx->SetU64(31, 2272272UL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0021E218(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(22) + 4u)));
            }
            else
            {
                // A zero result is allowed only while the word 9236 bytes above 4784128 is 0.
                // Otherwise the method returns 2.
                ctx->SetS32(2, 4784128);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 9236u)));
                var b13 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(2, 2);
                if (b13) goto L_L56;
                // Mode byte at offset 4 of the third input, sign-extended.
                ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(22) + 4u)));
            }
            // Sets the defaults read after the mode handler. Stack 72 = 1 enables the bounds and
            // cell checks and the later target calls, stack 76 = 65531 means no halfword has to
            // match, and stack 80 = -1 means no direction test. Register 30 starts at 0 and
            // register 19 at the first input's word at 224; handlers override some of these.
            ctx->SetS32(2, 1);
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 224u)));
            ctx->SetU64(4, ctx->GetU64(0) | 65531UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 72u), ctx->GetU32(2));
            ctx->SetS32(5, -1);
            ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 76u), ctx->GetU32(4));
            // The mode byte was read signed, so a negative mode becomes a huge unsigned value and
            // fails this compare just like modes 10 and up. Those modes skip every handler and go
            // to L_L42.
            ctx->SetU64(2, ctx->GetU64(3) < 10UL ? 1UL : 0);
            var b14 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetU32(5));
            if (!b14)
            {
                // The jump table holds ten words starting 22736 bytes below 4980736, four bytes
                // per mode; mode 3 reads the word at table + 12.
                ctx->SetS32(2, 4980736);
                ctx->SetS32(3, (int)(ctx->GetU32(3)) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + -22736);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // Each table word is matched against the ten handler labels in this body. A value
                // outside that set is handed to RuntimeDispatcher.JumpIndirect, and this method
                // returns at once.
                uint bswitch1 = (uint)ctx->GetU32(4);
                if (bswitch1 <= 2272952) {
                    switch (bswitch1) {
                    case 2272368: goto L_L7;
                    case 2272664: goto L_L11;
                    case 2272904: goto L_L22;
                    case 2272928: goto L_L23;
                    case 2272952: goto L_L24;
                    }
                } else {
                    if (bswitch1 <= 2273292) {
                        switch (bswitch1) {
                        case 2273224: goto L_L35;
                        case 2273292: goto L_L37;
                        }
                    } else {
                        switch (bswitch1) {
                        case 2273316: goto L_L38;
                        case 2273408: goto L_L39;
                        case 2273532: goto L_L41;
                        }
                    }
                
                }
                RuntimeDispatcher.JumpIndirect(bswitch1, ctx, ram);
                return;
                L_L7:
                ctx->SetS32(6, (sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(22) + 6u)));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(5, 25);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, ctx->GetS32(29) + 16);
                ctx->SetU64(31, 2272400UL);
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00235968(ctx, ram);
                ctx->SetS32(3, -1);
                // A result of -1 ends the method with -1.
                var b15 = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetS32(4, ctx->GetS32(20) + 132);
                if (!b15)
                {
                    var b16 = 1;
                    ctx->SetS32(2, -1);
                    if (b16 != 0) goto L_L56;
                }
                // sub_00215868 is called on the first input's sub-object at offset 132 with 1. The
                // signed halfword at the returned address is added to the halfword at stack 16,
                // and the sub-object address is kept in register 17 for a second call.
                ctx->SetS32(5, 1);
                ctx->SetU64(31, 2272432UL);
                ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                sub_00215868(ctx, ram);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 16u)));
                ctx->SetS32(3, 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                // The sum's low three bits pick a unit step, with x in register 5 and y in
                // register 16. The value 0 gives (0, -1), 2 gives (1, 0), 4 gives (0, 1) and 6
                // gives (-1, 0), while each odd value leaves (0, 0). For example, a sum of 10
                // gives 10 & 7 = 2, so x = 1.
                ctx->SetU64(4, ctx->GetU64(2) & 7UL);
                var b17 = ctx->GetU64(4) == ctx->GetU64(3);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                if (!b17)
                {
                    ctx->SetU64(2, ctx->GetS64(4) < 3L ? 1UL : 0);
                    var b17a = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 4);
                    if (!b17a)
                    {
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            goto L_L8;
                        }
                        goto L_L10;
                    }
                    var b17b = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetS32(2, 6);
                    if (b17b) goto L_L9;
                    // Value 6 gives x = -1. Values 5 and 7 reach L_L10 with both parts still 0.
                    if (ctx->GetU64(4) == ctx->GetU64(2))
                    {
                        ctx->SetS32(5, -1);
                        goto L_L10;
                    }
                    goto L_L10;
                    L_L8:
                    var b18 = 1;
                    ctx->SetS32(16, -1);
                    if (b18 != 0) goto L_L10;
                }
                var b19 = 1;
                ctx->SetS32(5, 1);
                if (b19 != 0) goto L_L10;
                L_L9:
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(16, 1);
                L_L10:
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(20) + 203u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(20) + 196u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29));
                // sub_00175800 receives stack address 32 and the step (registers 5 and 6). The two
                // words it leaves at stack 32 and 36 are added to the position words.
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2272568UL);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                sub_00175800(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
                ctx->SetS32(5, 1);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32u)));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 36u)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                ctx->SetU64(31, 2272612UL);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(2));
                // Calls sub_00215868 on the sub-object again and adds the stack-16 halfword to the
                // new signed halfword for the direction value.
                sub_00215868(ctx, ram);
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, -1);
                ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 16u)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                // Computes (sum + 4) % 8 with C-style truncating division. A non-negative sum + 4
                // is shifted directly, and a negative one gets 7 added first so the shift rounds
                // toward zero. Sum 3 gives 7, and sum -6 gives (-2 + 7) >> 3 = 0 and a remainder
                // of -2. The value at stack 80 replaces the -1 default and enables the
                // sub_00214AC0 test.
                ctx->SetS32(4, ctx->GetS32(2) + 4);
                ctx->SetU64(3, ctx->GetS64(3) < ctx->GetS64(4) ? 1UL : 0);
                ctx->SetS32(2, ctx->GetS32(2) + 11);
                if (ctx->GetU64(3) != 0UL)
                {
                    ctx->SetU64(2, ctx->GetU64(4));
                }
                ctx->SetS32(2, (int)(ctx->GetU32(2)) >> 3);
                ctx->SetS32(3, (int)(ctx->GetU32(2)) << 3);
                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(3));
                var b20 = 1;
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetU32(4));
                if (b20 != 0) goto L_L42;
                L_L11:
                ctx->SetS32(5, 1);
                // Mode handler L_L11 takes the position from the first input's bytes 196 to 203,
                // then masks sub_00215868's halfword to 0..7 to choose a step handler.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(20) + 203u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(20) + 196u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                ctx->SetU64(31, 2272692UL);
                ctx->SetS32(4, ctx->GetS32(20) + 132);
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(5, ctx->GetS32(29) + 36);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU32(0));
                ctx->SetU64(3, ctx->GetU64(3) & 7UL);
                // After the mask every value is below 8, so this test passes; the table has eight
                // words starting 22688 bytes below 4980736.
                ctx->SetU64(2, ctx->GetU64(3) < 8UL ? 1UL : 0);
                var b21 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36u), ctx->GetU32(0));
                if (!b21)
                {
                    ctx->SetS32(2, 4980736);
                    ctx->SetS32(3, (int)(ctx->GetU32(3)) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + -22688);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    uint bswitch2 = (uint)ctx->GetU32(4);
                    if (bswitch2 <= 2272788) {
                        switch (bswitch2) {
                        case 2272748: goto L_L12;
                        case 2272760: goto L_L13;
                        case 2272776: goto L_L14;
                        case 2272788: goto L_L15;
                        }
                    } else {
                        if (bswitch2 <= 2272812) {
                            switch (bswitch2) {
                            case 2272800: goto L_L16;
                            case 2272812: goto L_L17;
                            }
                        } else {
                            switch (bswitch2) {
                            case 2272828: goto L_L18;
                            case 2272840: goto L_L19;
                            }
                        }
                    
                    }
                    RuntimeDispatcher.JumpIndirect(bswitch2, ctx, ram);
                    return;
                    // The eight handlers fall through into one another and build a step in stack
                    // 32 and 36 starting from (0, 0). L_L12 gives (1, -1), L_L13 (0, -1), L_L14
                    // (1, 1), L_L15 (1, 0), L_L16 (-1, 1), L_L17 (0, 1), L_L18 (-1, -1) and L_L19
                    // (-1, 0).
                    L_L12:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32u)));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU32(2));
                    L_L13:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    var b22 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                    if (b22 != 0) goto L_L21;
                    L_L14:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                    L_L15:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32u)));
                    var b23 = 1;
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    if (b23 != 0) goto L_L20;
                    L_L16:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32u)));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU32(2));
                    L_L17:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    var b24 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                    if (b24 != 0) goto L_L21;
                    L_L18:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                    L_L19:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32u)));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    L_L20:
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU32(2));
                }
                L_L21:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32u)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 36u)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(2, (int)(ctx->GetU32(2)) << 4);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
                ctx->SetS32(5, (int)(ctx->GetU32(5)) << 4);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU32(2));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(3));
                var b25 = 1;
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36u), ctx->GetU32(5));
                if (b25 != 0) goto L_L42;
                L_L22:
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(20) + 203u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(20) + 196u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                var b26 = 1;
                ctx->SetU64(30, ctx->GetU64(20) + ctx->GetU64(0));
                if (b26 != 0) goto L_L42;
                L_L23:
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(20) + 203u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(20) + 196u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29));
                var b27 = 1;
                ctx->SetU64(30, ctx->GetU64(20) + ctx->GetU64(0));
                if (b27 != 0) goto L_L42;
                L_L24:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 180u)));
                ctx->SetU64(31, 2272964UL);
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(23) + 4u)));
                sub_00255750(ctx, ram);
                var b28 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(2) + 132);
                if (b28) goto L_L48;
                // With an object found, register 19 and the position come from that object instead
                // of the first input, and its sub-object at 132 provides the step selector.
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 224u)));
                ctx->SetS32(5, 1);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 203u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 196u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                ctx->SetU64(31, 2273004UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(5, ctx->GetS32(29) + 36);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU32(0));
                ctx->SetU64(3, ctx->GetU64(3) & 7UL);
                ctx->SetU64(2, ctx->GetU64(3) < 8UL ? 1UL : 0);
                var b29 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36u), ctx->GetU32(0));
                if (!b29)
                {
                    // Uses the same eight-way step table as L_L11, here at 22656 bytes below
                    // 4980736, with handlers that build the same pairs.
                    ctx->SetS32(2, 4980736);
                    ctx->SetS32(3, (int)(ctx->GetU32(3)) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + -22656);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    uint bswitch3 = (uint)ctx->GetU32(4);
                    if (bswitch3 <= 2273100) {
                        switch (bswitch3) {
                        case 2273060: goto L_L25;
                        case 2273072: goto L_L26;
                        case 2273088: goto L_L27;
                        case 2273100: goto L_L28;
                        }
                    } else {
                        if (bswitch3 <= 2273124) {
                            switch (bswitch3) {
                            case 2273112: goto L_L29;
                            case 2273124: goto L_L30;
                            }
                        } else {
                            switch (bswitch3) {
                            case 2273140: goto L_L31;
                            case 2273152: goto L_L32;
                            }
                        }
                    
                    }
                    RuntimeDispatcher.JumpIndirect(bswitch3, ctx, ram);
                    return;
                    L_L25:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32u)));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU32(2));
                    L_L26:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    var b30 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                    if (b30 != 0) goto L_L34;
                    L_L27:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                    L_L28:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32u)));
                    var b31 = 1;
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    if (b31 != 0) goto L_L33;
                    L_L29:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32u)));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU32(2));
                    L_L30:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    var b32 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                    if (b32 != 0) goto L_L34;
                    L_L31:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                    L_L32:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32u)));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    L_L33:
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU32(2));
                }
                L_L34:
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32u)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 36u)));
                ctx->SetS32(5, 29);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(6, (int)(ctx->GetU32(6)) << 4);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
                ctx->SetS32(7, (int)(ctx->GetU32(7)) << 4);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU32(6));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(2));
                var b33 = 1;
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36u), ctx->GetU32(7));
                if (b33 != 0) goto L_L36;
                L_L35:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 180u)));
                ctx->SetU64(31, 2273236UL);
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(23) + 4u)));
                sub_00255750(ctx, ram);
                var b34 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
                if (b34) goto L_L48;
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 224u)));
                ctx->SetS32(4, (int)(ctx->GetU32(30)) + 132);
                ctx->SetS32(5, 29);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 203u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 196u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                L_L36:
                ctx->SetU64(31, 2273280UL);
                sub_00215868(ctx, ram);
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                var b35 = 1;
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 76u), ctx->GetU32(2));
                if (b35 != 0) goto L_L42;
                L_L37:
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(20) + 203u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(20) + 196u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29));
                var b36 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (b36 != 0) goto L_L43;
                L_L38:
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(23) + 7u)));
                var b37 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5308416);
                if (!b37)
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4294945024u), ctx->GetU32(2));
                    ctx->SetS32(3, 8);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 80u)));
                    var b38 = 1;
                    ctx->SetS32(5, 8);
                    if (b38 != 0) goto L_L51;
                }
                // Otherwise sub_001E38C8 maps the second input to a halfword slot, and that
                // halfword selects the object through sub_00255750. No object means a return of 0.
                ctx->SetU64(31, 2273360UL);
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                sub_001E38C8(ctx, ram);
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(31, 2273372UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 180u)));
                sub_00255750(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    goto L_L56;
                }
                // The found object provides register 19 and the unstepped position.
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 224u)));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 203u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 196u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29));
                var b39 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u)));
                if (b39 != 0) goto L_L43;
                L_L39:
                ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(22) + 6u)));
                var b40 = ctx->GetS64(3) < 0L;
                ctx->SetS32(4, 5308416);
                if (!b40)
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(23) + 6u)));
                    ctx->SetU64(2, (ulong)ctx->GetS64(3) < (ulong)ctx->GetS64(2) ? 1UL : 0);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        goto L_L40;
                    }
                }
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4294945024u), ctx->GetU32(2));
                ctx->SetS32(3, 8);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 80u)));
                var b41 = 1;
                ctx->SetS32(5, 8);
                if (b41 != 0) goto L_L51;
                L_L40:
                ctx->SetU64(31, 2273472UL);
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                // sub_001E38D0 returns a halfword array for the second input, and the entry at
                // index * 2 selects the object. Index 3 reads the halfword at array + 6.
                sub_001E38D0(ctx, ram);
                ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(22) + 6u)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 180u)));
                ctx->SetS32(3, (int)(ctx->GetU32(3)) << 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetU64(31, 2273496UL);
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                sub_00255750(ctx, ram);
                var b42 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                if (b42) goto L_L48;
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 224u)));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 203u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 196u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                var b43 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u)));
                if (b43 != 0) goto L_L43;
                L_L41:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
                ctx->SetS32(3, -65536);
                ctx->SetU64(3, ctx->GetU64(3) | 65520UL);
                ctx->SetS32(4, -16);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(4));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 72u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(2));
                ctx->SetS32(19, 1);
            }
            L_L42:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u)));
            L_L43:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(22) + 5u)));
            ctx->SetS32(2, (int)(ctx->GetU32(2)) >> 4);
            ctx->SetS32(3, (int)(ctx->GetU32(3)) >> 4);
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 32u), (byte)ctx->GetU32(2));
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 33u), (byte)ctx->GetU32(3));
            ctx->SetU64(4, ctx->GetU64(4) & 1UL);
            var b44 = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 34u), (byte)ctx->GetU32(19));
            if (!b44)
            {
                // For flag bit 0, sub_00254C50 fills a cursor at stack 48 from the record at stack
                // 32 with 0 as the third argument. The word at stack 52 is the current item, and 0
                // means none is left.
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetS32(5, ctx->GetS32(29) + 32);
                ctx->SetU64(31, 2273628UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00254C50(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 52u)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(22) + 5u)));
                    goto L_L44;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 52u)));
                bool b45;
                do
                {
                    // Any item whose word at offset 236 equals the target in register 18 ends the
                    // method with 0.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 236u)));
                    var b46 = ctx->GetU64(3) == ctx->GetU64(18);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (b46) goto L_L56;
                    ctx->SetU64(31, 2273668UL);
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                    // sub_00220208 advances the cursor, and the loop ends once stack 52 becomes 0.
                    sub_00220208(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 52u)));
                    b45 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 52u)));
                } while (b45);
            }
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(22) + 5u)));
            L_L44:
            ctx->SetS32(2, (int)(ctx->GetU32(2)) >> 3);
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            var b47 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(29) + 48);
            if (!b47)
            {
                ctx->SetS32(5, ctx->GetS32(29) + 32);
                ctx->SetU64(31, 2273712UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00254C50(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 52u)));
                var b48 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (b48) goto L_L56;
            }
            // Stack 72 is 1 unless mode L_L41 cleared it. When it is set, the cell must lie inside
            // the grid and pass the cell tests.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 72u)));
            var b49 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!b49)
            {
                // The grid descriptor is the word 22880 bytes below 5308416. Cell x and y are
                // written as bytes at stack 48 and 49 with 0 at 50, and x is sign-extended from
                // its low byte for the range test.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)(ctx->GetU32(3)) >> 4);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944416u)));
                ctx->SetS32(4, (int)(ctx->GetU32(4)) >> 4);
                ctx->SetS32(2, (int)(ctx->GetU32(3)) << 24);
                ctx->SetS32(5, ctx->GetS32(2) >> 24);
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 48u), (byte)ctx->GetU32(3));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 49u), (byte)ctx->GetU32(4));
                // Bounds test: 0 < x < width - 1 and 0 < y < height - 1, where width and height
                // are the descriptor's words at offsets 16 and 20, so the outer ring of cells is
                // refused. A width of 64 allows x from 1 to 62. Register 2 ends as 0 inside the
                // grid and 1 outside it.
                var b50 = ctx->GetS64(5) <= 0L;
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 50u), (byte)ctx->GetU32(0));
                if (!b50)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 16u)));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0);
                    var b51 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(ctx->GetU32(4)) << 24);
                    if (!b51)
                    {
                        ctx->SetS32(4, ctx->GetS32(2) >> 24);
                        var b52 = ctx->GetS64(4) <= 0L;
                        ctx->SetS32(2, 1);
                        if (b52) goto L_L45;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 20u)));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0);
                        var b53 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (b53) goto L_L45;
                    }
                }
                ctx->SetS32(2, 1);
                L_L45:
                var b54 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (b54) goto L_L56;
                // sub_00248DB8 and sub_00248DC0 each receive the record at stack 32. The first
                // result picks a word from the pointer table at offset 12 of the object held at
                // the descriptor's offset 32, and the second is added to that word to address one
                // byte.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4294944416u)));
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                ctx->SetU64(31, 2273864UL);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 32u)));
                sub_00248DB8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2273876UL);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                sub_00248DC0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
                ctx->SetS32(16, (int)(ctx->GetU32(16)) << 2);
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // A set bit 4 (value 16) in that byte refuses the cell and returns 0.
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) & 16UL);
                var b55 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (b55) goto L_L56;
                // When stack 76 holds something other than the 65531 default (only after modes
                // L_L24 and L_L35), sub_001E4540 is called with the descriptor and the record. It
                // must return that same value, or the method returns 0.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 76u)));
                ctx->SetU64(2, ctx->GetU64(0) | 65531UL);
                var b56 = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4294944416u)));
                if (!b56)
                {
                    ctx->SetU64(31, 2273936UL);
                    ctx->SetS32(5, ctx->GetS32(29) + 32);
                    sub_001E4540(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 76u)));
                    var b57 = !(ctx->GetU64(2) == ctx->GetU64(5));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (b57) goto L_L56;
                }
            }
            // A direction value other than -1 (only mode L_L7 sets one) is passed with the record
            // to sub_00214AC0. A result with bit 0 set returns 0.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80u)));
            ctx->SetS32(2, -1);
            var b58 = ctx->GetU64(6) == ctx->GetU64(2);
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
            if (!b58)
            {
                ctx->SetU64(31, 2273972UL);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                sub_00214AC0(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                var b59 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (b59) goto L_L56;
            }
            // sub_002215D0 receives the first input's word at 180, the target and 0. Its result,
            // kept in register 21, must be nonzero, and its low halfword is what the success paths
            // store at offset 4 of the second input.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 180u)));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2274000UL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002215D0(ctx, ram);
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            var b60 = ctx->GetU64(21) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (b60) goto L_L56;
            // sub_00255750 turns that result into an object, which replaces the target in register
            // 18 for the rest of the method.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 180u)));
            ctx->SetU64(31, 2274024UL);
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            sub_00255750(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(22) + 5u)));
            // Flag bit 5 turns the new target until its halfword matches that of the object
            // selected by the second input's halfword at 4.
            ctx->SetS32(2, (int)(ctx->GetU32(2)) >> 5);
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            var b61 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 72u)));
            if (!b61)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 180u)));
                ctx->SetU64(31, 2274060UL);
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(23) + 4u)));
                sub_00255750(ctx, ram);
                var b62 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 17 receives the reference halfword from that object's sub-object at
                // 132, and register 16 counts the turns.
                ctx->SetS32(4, ctx->GetS32(2) + 132);
                if (!b62)
                {
                    ctx->SetU64(31, 2274076UL);
                    ctx->SetS32(5, 1);
                    sub_00215868(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    var b63 = 1;
                    ctx->SetS32(17, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    if (b63 != 0) goto L_L47;
                    // Each turn calls the target's table entry at offset 292, with the signed
                    // halfword at 288 added to the target as the first argument and 1 as the
                    // second. Each indirect call in this method uses this pairing of a halfword
                    // offset at N with a function word at N + 4.
                    L_L46:
                    ctx->SetS32(5, 1);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 288u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 292u)));
                    uint bcall1 = (uint)ctx->GetU32(3);
                    ctx->SetU64(31, 2274112UL);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(bcall1, ctx, ram);
                    L_L47:
                    ctx->SetU64(2, ctx->GetS64(16) < 4L ? 1UL : 0);
                    var b64 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(18) + 132);
                    if (!b64)
                    {
                        ctx->SetU64(31, 2274132UL);
                        ctx->SetS32(5, 1);
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        if (!(ctx->GetU64(3) == ctx->GetU64(17)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 80u)));
                            goto L_L46;
                        }
                    }
                }
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 72u)));
            }
            // With stack 72 clear (mode L_L41) the calls through entries 24, 304 and 312 are
            // skipped, and only the flag bit 2 step and the final steps run.
            if (ctx->GetU64(7) == ctx->GetU64(0))
            {
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(22) + 5u)));
                goto L_L50;
            }
            // A nonzero signed halfword at offset 20 of the object at the target's word 232
            // enables the target's entry at 28. Its result in register 17 is a second object, or
            // 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 232u)));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 20u)));
            var b65 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b65)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 80u)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28u)));
                uint bcall2 = (uint)ctx->GetU32(2);
                ctx->SetU64(31, 2274192UL);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(bcall2, ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            }
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 80u)));
            }
            else
            {
                // For the second object, sub_0019ECD0 on its word at 236 returns an object whose
                // entry at 116 is called with 8 as the second argument.
                ctx->SetU64(31, 2274212UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 236u)));
                sub_0019ECD0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(5, 8);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 112u)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 116u)));
                uint bcall3 = (uint)ctx->GetU32(6);
                ctx->SetU64(31, 2274236UL);
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(bcall3, ctx, ram);
                // Shifting left by 16 keeps only the low halfword of the answer. If that halfword
                // is nonzero, each position word has its low four bits set to 8, so 0x153 becomes
                // 0x158.
                ctx->SetS32(2, (int)(ctx->GetU32(2)) << 16);
                var b66 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (!b66)
                {
                    ctx->SetS32(4, -16);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                    ctx->SetU64(2, ctx->GetU64(2) | 8UL);
                    ctx->SetU64(3, ctx->GetU64(3) | 8UL);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(3));
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 80u)));
            }
            // Calls the target's entry at 308 with the frame base, register 19, register 30 and 0.
            // A nonzero result goes to L_L49 with the target's table in register 3.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 304u)));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 308u)));
            uint bcall4 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 2274316UL);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(bcall4, ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 80u)));
                goto L_L49;
            }
            // Otherwise sub_001DA268 on the target's word at 236 decides whether sub_00223DE8 is
            // tried with the target and the same arguments. Register 16 holds that result, or 0
            // when the call was skipped.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 236u)));
            ctx->SetU64(31, 2274336UL);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001DA268(ctx, ram);
            var b67 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (!b67)
            {
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetU64(31, 2274364UL);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00223DE8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            }
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 80u)));
                goto L_L49;
            }
            // When both attempts fail, sub_00221E70 receives the first input's word at 180 and
            // register 21, and L_L48 then returns 0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 180u)));
            ctx->SetU64(31, 2274388UL);
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            sub_00221E70(ctx, ram);
        }
        L_L48:
        var b68 = 1;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (b68 != 0) goto L_L56;
        L_L49:
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 312u)));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 316u)));
        uint bcall5 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2274428UL);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(bcall5, ctx, ram);
        // When a second object was found, its entry at 116 is queried again with 8, and a nonzero
        // low halfword makes sub_00200B20 act on that object.
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(22) + 5u)));
        }
        else
        {
            ctx->SetU64(31, 2274444UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 236u)));
            sub_0019ECD0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(5, 8);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 112u)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 116u)));
            uint bcall6 = (uint)ctx->GetU32(6);
            ctx->SetU64(31, 2274468UL);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(bcall6, ctx, ram);
            ctx->SetS32(2, (int)(ctx->GetU32(2)) << 16);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(22) + 5u)));
            }
            else
            {
                ctx->SetU64(31, 2274488UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00200B20(ctx, ram);
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(22) + 5u)));
            }
        }
        L_L50:
        ctx->SetS32(2, (int)(ctx->GetU32(2)) >> 2);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(22) + 5u)));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 80u)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20u)));
            uint bcall7 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 2274528UL);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(bcall7, ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(22) + 5u)));
            }
            else
            {
                // Only an object whose signed halfword at 1378 is nonzero goes on.
                ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 1378u)));
                var b69 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, 4980736);
                if (!b69)
                {
                    // The object's word at 236 leads to a sub-object at offset 12, whose entry at
                    // 76 is called with the address 22752 bytes below 4980736 in register 5.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 236u)));
                    ctx->SetS32(5, ctx->GetS32(5) + -22752);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 72u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 76u)));
                    uint bcall8 = (uint)ctx->GetU32(2);
                    ctx->SetU64(31, 2274584UL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(bcall8, ctx, ram);
                    var b70 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!b70)
                    {
                        // A nonzero answer is passed to sub_001E3648 with the object, the
                        // sub-object, the object's signed halfword at 192 and 0.
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 192u)));
                        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2274612UL);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_001E3648(ctx, ram);
                    }
                }
                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(22) + 5u)));
            }
        }
        // The final branch depends on flag bits 1 and 4. When bit 1 is clear, execution goes to
        // L_L53 with register 2 already holding flags >> 4.
        ctx->SetS32(2, (int)(ctx->GetU32(4)) >> 1);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        var b71 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(ctx->GetU32(4)) >> 4);
        if (b71) goto L_L53;
        // With bits 1 and 4 both set, status 1 is stored 22272 bytes below 5308416 and code 55 is
        // recorded through L_L51. With bit 1 set and bit 4 clear, L_L52 runs.
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        var b72 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (b72) goto L_L52;
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4294945024u), ctx->GetU32(2));
        ctx->SetS32(3, 55);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 80u)));
        ctx->SetS32(5, 55);
        L_L51:
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(20) + 72u), (ushort)ctx->GetU32(3));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 56u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 60u)));
        uint bcall9 = (uint)ctx->GetU32(3);
        ctx->SetU64(31, 2274684UL);
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(bcall9, ctx, ram);
        var b73 = 1;
        ctx->SetS32(2, -1);
        if (b73 != 0) goto L_L56;
        L_L52:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 80u)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 136u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 140u)));
        uint bcall10 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2274712UL);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(bcall10, ctx, ram);
        var b74 = ctx->GetS64(2) <= 0L;
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (b74) goto L_L54;
        // A positive value leads to the entry at 132, which yields an object. With no object, only
        // the second input's halfword at 4 is updated before the method returns 1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 80u)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 128u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 132u)));
        uint bcall11 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2274740UL);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(bcall11, ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(23) + 4u), (ushort)ctx->GetU32(21));
            goto L_L55;
        }
        // sub_001E38C8 on that object gives a halfword slot that receives the first input's
        // halfword at 192. The object's own halfword at 4 then takes the second input's halfword
        // at 4, which must be read before L_L54 overwrites it.
        ctx->SetU64(31, 2274760UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E38C8(ctx, ram);
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(20) + 192u)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(3));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(23) + 4u)));
        var b75 = 1;
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(16) + 4u), (ushort)ctx->GetU32(2));
        if (b75 != 0) goto L_L54;
        L_L53:
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(23) + 4u), (ushort)ctx->GetU32(21));
            goto L_L55;
        }
        // With bit 4 set, the same entry-140 and entry-132 sequence runs, but the slot receives
        // the first input's halfword at 114 and the object's halfword at 4 is left unchanged.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 80u)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 136u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 140u)));
        uint bcall12 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2274812UL);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(bcall12, ctx, ram);
        var b76 = ctx->GetS64(2) <= 0L;
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b76)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 80u)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 128u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 132u)));
            uint bcall13 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 2274840UL);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(bcall13, ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(23) + 4u), (ushort)ctx->GetU32(21));
                goto L_L55;
            }
            ctx->SetU64(31, 2274856UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001E38C8(ctx, ram);
            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(20) + 114u)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(3));
        }
        L_L54:
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(23) + 4u), (ushort)ctx->GetU32(21));
        L_L55:
        ctx->SetS32(2, 1);
        L_L56:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 224u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
