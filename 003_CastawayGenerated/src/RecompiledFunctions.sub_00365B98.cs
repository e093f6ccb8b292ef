/*
 * Returns a pool node in register 2, picking one of two paths from bit 4 of the first word of the
 * last pointer in a global array, whose count is at 0x530000 − 26280 and whose storage pointer is
 * 8 bytes further on. When the bit is clear, it takes a node from a linked pool, or builds one
 * with two calls when the pool is empty, and clears the node's field 12. When the bit is set, it
 * first scans a table of 32-byte slots owned by a global object, claims the first slot whose word
 * 0 is zero, and fills it from the array's last entries or from a lookup. The claimed slot is then
 * passed to indirect calls, and the node's field 12 receives the slot-loop counter. Registers
 * 16–23, 30 and 31 live in a 160-byte frame across the whole body.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00365B98(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped before any frame is built, so nothing
        // needs to be restored on that exit.
        if (RuntimeDispatcher.CheckEntry(0x00365B98u, ctx, ram))
            return;
        // The frame layout must mirror the restores at the end: 128-bit saves at sp+16 through
        // sp+144 and the 64-bit return register at sp+0. Moving one offset means moving its
        // partner.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -160));
        ctx->SetS32(6, 0x00530000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        // Register 7 becomes the array descriptor: word 0 is the count N and word 8 is the storage
        // pointer. The read just below uses register 6 plus 4294941016, which wraps to 0x530000 −
        // 26280, the same address.
        ctx->SetS32(7, unchecked(ctx->GetS32(6) + -26280));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        // Adding register 0, which reads as zero, is a plain move. Registers 20 and 22 keep the
        // incoming second and first arguments across calls: 22 is the fallback first argument at
        // the retry lookup, and 20 is the total entry count compared against register 30.
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        // Register 30 counts array entries already consumed from the end. It is 2 (last and
        // second-to-last), or 3 once the lookup path also uses the third-to-last.
        ctx->SetS32(30, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Worked example with N = 10 and storage S: register 3 becomes S+40 and register 2 becomes
        // S+36, so the reads at −4 give S[9] into register 8 and S[8] into register 19. Both reads
        // land inside the storage only when N is at least 2.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294941016u)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u)));
        ctx->SetS32(3, unchecked((int)(ctx->GetU32(2) << 2)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(4)));
        ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))));
        // Bit 4 is isolated and inverted, so register 2 is 1 when the bit is clear. The flag named
        // flagClear is therefore true when bit 4 is set, and that case takes the slot path.
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 18 keeps the last array entry: its first word is reread when a slot is claimed,
        // it is the lookup's first argument, and it is written to slot+16.
        ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0));
        if (!flagClear)
        {
            ctx->SetS32(8, 0x004A0000);
            // The pool head lives at 0x4A0000 − 2524 (4294964772 wraps). Zero means there is no
            // node to reuse.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294964772u)));
            bool freeListEmpty = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(3, 0x004A0000);
            if (!freeListEmpty)
            {
                // Each node links to the next through field 12. The head is advanced to that link,
                // and the node's word 0 gets bit 2 (value 4) set. Register 6 is a tracking list:
                // word 0 is a limit, word 4 a count and word 8 its storage.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u)));
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u)));
                ctx->SetU64(7, ctx->GetU64(2) | 4ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4294964772u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                // A node is appended only while count < limit, compared signed. With limit 8 and
                // count 8 it is not recorded, and −5 (all bits but bit 2) clears the bit again, so
                // bit 2 set marks a node that was stored in the list.
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(4) << 2)));
                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + 1));
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                    // The node is stored at storage + 4 × count, then the count is incremented.
                    // For count 3 that is storage+12, and the count becomes 4.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                }
                // Register 2 is the result. Field 12 is zeroed because it still held the pool
                // link.
                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
            }
            else
            {
                // With no node to reuse, sub_003AD6B8 receives the word at 0x530000 − 26344 and
                // 16, and its result is kept in register 16. Register 2 is needed for that because
                // sub_003ACB48 (passed that result and 7) returns through register 2 too.
                ctx->SetS32(2, 0x00530000);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 0x00365C90ul);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 7);
                ctx->SetU64(31, 0x00365CA0ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 0x00500000);
                // A freshly built node gets field 12 cleared and field 8 set to 0x500000 − 27280.
                // Register 2 is reloaded with it as the return value.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + -27280));
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            }
        }
        else
        {
            // The global object O sits at 0x530000 − 26312. Its word 160 is the slot count, word
            // 44 the slot-table pointer and word 48 a counter bumped per claimed slot.
            ctx->SetS32(2, 0x00530000);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940984u)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 160u)));
            bool countNotPositive = ctx->GetS64(2) <= 0L;
            // Register 23 is the slot-loop index and ends up in the node's field 12. It stays 0
            // when the slot count is zero or negative.
            ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
            if (!countNotPositive)
            {
                // The base values 0x530000 and the array descriptor are copied into 10 and 11,
                // because registers 6 and 7 are reused for slot addresses and call arguments.
                ctx->SetU64(10, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetU64(11, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetS32(21, 0x00530000);
                // Register 17 is the byte offset of the current slot, stepping by 32. Slot i is at
                // O[44] + 32i.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                bool continueSlots;
                do
                {
                    // O and its slot-table pointer are reread from memory on every pass, and again
                    // after each call below, rather than held in a register.
                    ctx->SetS32(2, 0x00530000);
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940984u)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 44u)));
                    ctx->SetS32(6, unchecked(ctx->GetS32(17) + ctx->GetS32(2)));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                    // An occupied slot (word 0 nonzero) only reloads the count as the loop bound.
                    // Only occupied slots reach the tail, because claiming a free slot always
                    // leaves the loop, so register 23 ends as the claimed slot's index.
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 160u)));
                    }
                    else
                    {
                        // Claiming a slot: O[48] is incremented, slot word 0 becomes 1, and
                        // slot+16 gets the word at 0x530000 − 21524.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 48u)));
                        ctx->SetS32(3, 0x00530000);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u)));
                        ctx->SetS32(7, 1);
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 48u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(7));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 44u)));
                        ctx->SetS32(2, unchecked(ctx->GetS32(17) + ctx->GetS32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(4));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                        // The top 7 bits of the last entry's first word are tested against 43..45
                        // with one unsigned compare. For 44, 44 − 43 = 1 < 3 matches; for 42 the
                        // subtraction wraps to a huge value and fails. Register 9 is set only when
                        // bit 4 is also set.
                        ctx->SetS32(5, unchecked((int)(ctx->GetU32(3) >> 25)));
                        ctx->SetS32(2, unchecked(ctx->GetS32(5) + -43));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 3ul ? 1 : 0));
                        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!outOfRange)
                        {
                            ctx->SetS32(2, ctx->GetS32(3) >> 4);
                            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                            if (ctx->GetU64(2) != 0ul)
                            {
                                ctx->SetU64(9, ctx->GetU64(7));
                            }
                        }
                        bool rangeMatched = ctx->GetU64(9) != ctx->GetU64(0);
                        // Register 4 is reloaded with O because the dispatch section below
                        // addresses the slot through it.
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294940984u)));
                        if (!rangeMatched)
                        {
                            // The second test matches top bits exactly 9 with bit 4 set. When
                            // either test matches, the lookup is skipped, and slot+4 later
                            // receives register 8, still the last entry read before the branch.
                            ctx->SetS32(2, 9);
                            bool kindDiffers = ctx->GetU64(5) != ctx->GetU64(2);
                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!kindDiffers)
                            {
                                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                                if (ctx->GetU64(2) != 0ul)
                                {
                                    ctx->SetU64(4, ctx->GetU64(7));
                                }
                            }
                            bool kindMatched = ctx->GetU64(4) != ctx->GetU64(0);
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294940984u)));
                            if (!kindMatched)
                            {
                                // Lookup path: N and S are reread through 10 and 11. Register 5
                                // becomes S[N−2] and register 19 becomes S[N−3]. Register 16
                                // becomes S[N−2] + 12, the second argument to both lookup calls,
                                // whose third argument is 0.
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4294941016u)));
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 8u)));
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(3, unchecked(ctx->GetS32(2) + -1));
                                ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
                                ctx->SetS32(2, unchecked(ctx->GetS32(2) + -2));
                                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(7)));
                                ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
                                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u)));
                                ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(7)));
                                ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));
                                ctx->SetS32(16, unchecked(ctx->GetS32(5) + 12));
                                ctx->SetU64(31, 0x00365D9Cul);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                // The lookup's first argument is the last entry. A zero result
                                // triggers one retry with the caller's first argument from
                                // register 22. Register 8 may still be zero afterwards, and it is
                                // stored to slot+4 either way.
                                sub_003ABD48(ctx, ram);
                                ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
                                bool found = ctx->GetU64(8) != ctx->GetU64(0);
                                ctx->SetS32(2, 0x00530000);
                                if (!found)
                                {
                                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x00365DB8ul);
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    sub_003ABD48(ctx, ram);
                                    ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(2, 0x00530000);
                                }
                                // Three array entries are now consumed, so register 30 becomes 3,
                                // and slot+16 is overwritten with the last entry.
                                ctx->SetS32(30, 3);
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940984u)));
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u)));
                                ctx->SetS32(2, unchecked(ctx->GetS32(17) + ctx->GetS32(2)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(18));
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294940984u)));
                            }
                        }
                        // Registers 5, 6 and 7 are the second to fourth arguments of the indirect
                        // call below: 0x4E0000 − 5152, 0x4E0000 − 6008 and 1383.
                        ctx->SetS32(2, 0x004E0000);
                        ctx->SetS32(6, unchecked(ctx->GetS32(2) + -6008));
                        ctx->SetS32(3, 0x004E0000);
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44u)));
                        ctx->SetS32(5, unchecked(ctx->GetS32(3) + -5152));
                        ctx->SetS32(7, 1383);
                        ctx->SetS32(2, unchecked(ctx->GetS32(17) + ctx->GetS32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(8));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44u)));
                        ctx->SetS32(3, unchecked(ctx->GetS32(17) + ctx->GetS32(3)));
                        // Dispatch through the object X stored at slot+4. X's word 8 points to an
                        // entry holding a signed 16-bit adjustment at +8 and a target at +12. The
                        // first argument is X plus that adjustment, and CallIndirect jumps to the
                        // target.
                        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
                        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u)));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u)));
                        uint handlerTarget = ctx->GetU32(3);
                        ctx->SetU64(31, 0x00365E18ul);
                        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(handlerTarget, ctx, ram);
                        ctx->SetU64(31, 0x00365E20ul);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        // sub_003A8808 gets register 19 (S[N−2], or S[N−3] after a lookup). The
                        // bits of FPU register 0 are stored to slot+8 and then copied to slot+12.
                        sub_003A8808(ctx, ram);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294940984u)));
                        // The test 30 < 20 decides whether more array entries follow. For example,
                        // with 20 = 5 and 30 = 2, three more are taken. When 30 ≥ 20 the slot loop
                        // is left with no further entries.
                        ctx->SetU64(5, (ulong)(ctx->GetS64(30) < ctx->GetS64(20) ? 1 : 0));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44u)));
                        ctx->SetS32(2, unchecked(ctx->GetS32(17) + ctx->GetS32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44u)));
                        ctx->SetS32(3, unchecked(ctx->GetS32(17) + ctx->GetS32(3)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                        bool noMoreEntries = ctx->GetU64(5) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(0));
                        if (noMoreEntries)
                        {
                            break;
                        }
                        // Register 18 no longer holds the last entry. It becomes the remaining
                        // count (20 − 30), and register 16 counts the entries taken from zero.
                        ctx->SetS32(2, unchecked(ctx->GetS32(20) - ctx->GetS32(30)));
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        bool remainingNotPositive = ctx->GetS64(2) <= 0L;
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        if (remainingNotPositive)
                        {
                            break;
                        }
                        // Registers 19–22 are repurposed as address bases, which is possible
                        // because the slot loop is always left after this inner loop. Register 21
                        // points at the array descriptor again.
                        ctx->SetS32(19, 0x00530000);
                        ctx->SetS32(22, 0x004E0000);
                        ctx->SetS32(21, unchecked(ctx->GetS32(19) + -26280));
                        ctx->SetS32(20, 0x004E0000);
                        ctx->SetS32(3, 0x00530000);
                        bool continueEntries;
                        do
                        {
                            // The entry index is N − (16 + 30) − 1, where the −1 comes from the −4
                            // displacement. With N = 10 and 30 = 2 the passes read S[7], S[6] and
                            // S[5].
                            ctx->SetS32(7, unchecked(ctx->GetS32(16) + ctx->GetS32(30)));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940984u)));
                            ctx->SetS32(5, unchecked(ctx->GetS32(22) + -5064));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294941016u)));
                            ctx->SetS32(6, unchecked(ctx->GetS32(20) + -6984));
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u)));
                            ctx->SetS32(16, unchecked(ctx->GetS32(16) + 1));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u)));
                            ctx->SetS32(3, unchecked(ctx->GetS32(3) - ctx->GetS32(7)));
                            ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
                            ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
                            // Slot+20 is a sublist whose word 0 is a count and word 8 its storage.
                            // Each entry is stored at storage + 4 × count, and the count is then
                            // incremented.
                            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 20));
                            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                            ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                            ctx->SetS32(7, 120);
                            ctx->SetS32(10, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
                            ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u)));
                            ctx->SetS32(2, unchecked((int)(ctx->GetU32(8) << 2)));
                            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(10)));
                            ctx->SetS32(8, unchecked(ctx->GetS32(8) + 1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(9));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(8));
                            // The entry is dispatched the same way as X, with arguments 0x4E0000 −
                            // 5064, 0x4E0000 − 6984 and 120 after the adjusted pointer.
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u)));
                            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u)));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u)));
                            uint entryTarget = ctx->GetU32(3);
                            ctx->SetU64(31, 0x00365EDCul);
                            ctx->SetS32(4, unchecked(ctx->GetS32(9) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(entryTarget, ctx, ram);
                            // The loop runs while 16 < 18, a signed compare. Register 3 is reset
                            // to 0x530000 because it last held the call target.
                            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(18) ? 1 : 0));
                            continueEntries = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(3, 0x00530000);
                        }
                        while (continueEntries);
                        // After the entries are appended, the slot scan ends without incrementing
                        // register 23, so 23 keeps the claimed slot's index.
                        break;
                    }
                    // The index increments and is compared with the count reloaded at the
                    // occupied-slot check. The 32-byte step to register 17 comes after the compare
                    // and does not affect it.
                    ctx->SetS32(23, unchecked(ctx->GetS32(23) + 1));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(23) < ctx->GetS64(2) ? 1 : 0));
                    continueSlots = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(17, unchecked(ctx->GetS32(17) + 32));
                }
                while (continueSlots);
            }
            // This pool take follows the same steps as the first branch, except that field 12 gets
            // register 23 instead of zero.
            ctx->SetS32(2, 0x004A0000);
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294964772u)));
            bool poolEmpty = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, 0x004A0000);
            if (!poolEmpty)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u)));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
                ctx->SetS32(3, 0x004A0000);
                ctx->SetU64(6, ctx->GetU64(2) | 4ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294964772u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(4) << 2)));
                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + 1));
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(23));
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // This building path matches the earlier one, again storing register 23 in field
                // 12.
                ctx->SetS32(2, 0x00530000);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 0x00365F80ul);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 7);
                ctx->SetU64(31, 0x00365F90ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 0x00500000);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(23));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + -27280));
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            }
        }
        // The saves are reloaded from the same frame offsets in mirror order, the 160 bytes are
        // released, and control returns through the restored register 31 with the node still in
        // register 2.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
