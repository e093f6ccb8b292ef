/*
 * Returns in r2 a node taken from a shared free list, or a freshly allocated one when that list is
 * empty. The free-list head is a word at 0x4A0000 minus 2532. A popped node gets bit value 4 set
 * in its first word and is appended to a bounded tracking array; if the array has no room, the bit
 * is cleared again. When a1 equals 1 and the top entry of a global stack has bit value 16 set, the
 * code searches a registry's slot array for that entry. If it finds it, it removes the entry after
 * a virtual call on it, and the returned node gets 1 at +12 instead of 0. Fresh nodes come from
 * sub_003AD6B8 and are then passed to sub_003ACB48. s0 to s2 and r31 are spilled to a 64-byte
 * frame and restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Input is a1 (r5), which picks the path, and output is r2. s0 to s2 hold values that must
    /// survive the calls made below.
    /// </summary>
    public static unsafe void sub_0039EB48(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, nothing runs and sp is left untouched, because the frame
        // has not been built yet.
        if (RuntimeDispatcher.CheckEntry(0x0039EB48u, ctx, ram)) return;
        // Frame layout: r31 at sp+0, then 128-bit copies of s2, s1 and s0 at sp+16, sp+32 and
        // sp+48.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -64);
        // r2 is set to 1 only so that a1 can be compared against it in the next test.
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(18));
        // sameKind holds only when all 64 bits of a1 equal 1.
        bool sameKind = ctx->GetU64(5) == ctx->GetU64(2);
        // r31 is saved here because every call below overwrites it.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        bool allocate = false;
        if (!sameKind)
        {
            // 4849664 plus 4294964764u wraps in 32-bit arithmetic to 0x4A0000 minus 2532, the
            // free-list head. A zero head means the list is empty, and the node must be allocated
            // instead.
            ctx->SetS32(8, 4849664);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 4294964764u))));
            bool poolEmpty = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(3, 4849664);
            if (poolEmpty)
            {
                allocate = true;
            }
            else
            {
                // Node layout as used here: word 0 holds flag bits and word +12 holds the next
                // free node. The tracking descriptor pointer is read from 0x4A0000 minus 8332.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 12u))));
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294958964u))));
                ctx->SetU64(7, ctx->GetU64(2) | 4ul);
                // The head is replaced by the popped node's link before the node is changed, so
                // the node is off the list before anything else happens.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(8) + 4294964764u), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5)), ctx->GetU32(7));
                // Descriptor layout: word 0 is the capacity, word +4 is the count and word +8 is
                // the array base. The node is appended only when count < capacity, compared as
                // signed values.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4u))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))));
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                bool listFull = ctx->GetU64(2) == ctx->GetU64(0);
                // -5 has every bit set except value 4, so ANDing with it undoes the bit that was
                // set into r7.
                ctx->SetS32(2, -5);
                if (listFull)
                {
                    ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5)), ctx->GetU32(2));
                }
                else
                {
                    // The node is stored at base + count*4, and count+1 is written back. Example:
                    // count 2 stores at base+8 and leaves count 3.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8u))));
                    ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                    ctx->SetS32(4, (int)ctx->GetS32(4) + 1);
                    ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 4u), ctx->GetU32(4));
                }
                // The node is returned in r2, and its +12 word, which held the free-list link, is
                // cleared.
                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 12u), ctx->GetU32(0));
            }
        }
        else
        {
            // The stack at 0x530000 minus 26280 keeps its count in word 0 and its array at +8. The
            // read at array + count*4 - 4 fetches the top entry. Example: count 3 gives 12 - 4 =
            // 8, which is array[2].
            ctx->SetS32(2, 5439488);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294941016u))));
            ctx->SetS32(2, (int)ctx->GetS32(2) + -26280);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u))));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(4));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294967292u))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))));
            // Shifting right by 4 and masking with 1 tests bit value 16 of the top entry's first
            // word.
            ctx->SetS32(2, (int)ctx->GetS32(2) >> 4);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool unflagged = ctx->GetU64(2) == ctx->GetU64(0);
            // r18 is callee-saved, so the free-list base survives the indirect call and the
            // subcalls below.
            ctx->SetS32(18, 4849664);
            bool found = false;
            if (!unflagged)
            {
                ctx->SetS32(2, 5439488);
                // The registry pointer comes from 0x530000 minus 26312, and the struct used starts
                // at +24. Its halfword at +24 is a live count, its halfword at +26 is the slot
                // count scanned and its word at +28 is the slot array. r7 keeps 0x530000 so the
                // pointer can be re-read later.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940984u))));
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)ctx->GetS32(3) + 24);
                ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 2u)));
                bool registryEmpty = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (!registryEmpty)
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u))));
                    bool more;
                    // This loop scans slots for the top entry (r6) and stops at a match or when
                    // the index reaches the slot count. Example: with 3 slots and the entry in
                    // slot 2, it compares three times and then sets found.
                    do
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));
                        bool match = ctx->GetU64(2) == ctx->GetU64(6);
                        ctx->SetS32(4, (int)ctx->GetS32(4) + 1);
                        if (match)
                        {
                            found = true;
                            break;
                        }
                        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(5) ? 1 : 0));
                        more = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, (int)ctx->GetS32(3) + 4);
                    } while (more);
                }
                if (found)
                {
                    ctx->SetS32(2, 1);
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // The registry pointer is re-read through r7 because r3 was reused as the slot
                // cursor during the scan.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4294940984u))));
                if (found)
                {
                    // A live count of zero skips the removal, but a node is still produced with 1
                    // at +12.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u)));
                    bool noEntries = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(17, (int)ctx->GetS32(3) + 24);
                    if (!noEntries)
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 2u)));
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        bool noSlots = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        if (!noSlots)
                        {
                            // This second scan repeats the search but keeps the matching index in
                            // r16 for the removal below.
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u))));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));
                            bool firstMatches = ctx->GetU64(2) == ctx->GetU64(6);
                            // This computes r2 for the case where the first slot matches: 0 < slot
                            // count, which is 1 because the slot count is nonzero here.
                            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(5) ? 1 : 0));
                            if (!firstMatches)
                            {
                                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                                ctx->SetS32(16, (int)ctx->GetS32(16) + 1);
                                while (true)
                                {
                                    // r16 is compared with the slot count before each read, and
                                    // the cursor advances 4 bytes each pass. Example: slots
                                    // [A,B,C] searched for B leave r16 = 1. A failed search leaves
                                    // r16 equal to the slot count, which makes slotMissing true.
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(4) ? 1 : 0));
                                    bool exhausted = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(3, (int)ctx->GetS32(3) + 4);
                                    if (exhausted)
                                    {
                                        break;
                                    }
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));
                                    if (ctx->GetU64(2) == ctx->GetU64(6))
                                    {
                                        break;
                                    }
                                    ctx->SetS32(16, (int)ctx->GetS32(16) + 1);
                                }
                                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(5) ? 1 : 0));
                            }
                            bool slotMissing = ctx->GetU64(2) == ctx->GetU64(0);
                            // The index becomes a byte offset. Example: index 1 becomes 4.
                            ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                            if (!slotMissing)
                            {
                                // The live count at +24 is decremented and written back before the
                                // call. The slot array base is loaded so the found slot's address
                                // can be formed.
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17))));
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u))));
                                ctx->SetS32(5, 5177344);
                                ctx->SetS32(2, (int)ctx->GetS32(2) + -1);
                                ctx->SetS32(6, 5177344);
                                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(17)), (ushort)ctx->GetU32(2));
                                ctx->SetS32(3, (int)ctx->GetS32(16) + (int)ctx->GetS32(3));
                                ctx->SetS32(5, (int)ctx->GetS32(5) + -27720);
                                ctx->SetS32(6, (int)ctx->GetS32(6) + -27808);
                                // Table dispatch: the object pointer is read from the found slot
                                // and its table pointer from object+8. A signed halfword at
                                // table+16 is added to the object to form a0, and the function
                                // address comes from table+20. a1 and a2 are set to two fixed
                                // addresses and a3 to 77.
                                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));
                                ctx->SetS32(7, 77);
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 8u))));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 16u)));
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20u))));
                                uint target = ctx->GetU32(3);
                                // r31 is given the guest address just after this call site, as a
                                // jump-and-link would set it.
                                ctx->SetU64(31, 3796156ul);
                                ctx->SetS32(4, (int)ctx->GetS32(8) + (int)ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                                // The slot array base is reloaded after the call because r3 is a
                                // caller-saved temporary. r16 survives the call, so slot base +
                                // offset addresses the same slot.
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u))));
                                ctx->SetS32(16, (int)ctx->GetS32(16) + (int)ctx->GetS32(2));
                                // The slot is zeroed rather than compacted, so the slot count at
                                // +26 is left unchanged.
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(0));
                            }
                        }
                    }
                    // This is the same pop sequence as the a1-not-1 path, reusing r18 as the base
                    // and keeping r17 = 1 for the +12 store.
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294964764u))));
                    bool poolEmpty = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(17, 1);
                    if (!poolEmpty)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));
                        ctx->SetS32(3, 4849664);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u))));
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294958964u))));
                        ctx->SetU64(6, ctx->GetU64(2) | 4ul);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294964764u), ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(6));
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4u))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                        // The same signed count < capacity test decides between appending the node
                        // and clearing bit value 4 again.
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8u))));
                            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                            ctx->SetS32(4, (int)ctx->GetS32(4) + 1);
                            ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(16));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4u), ctx->GetU32(4));
                        }
                        else
                        {
                            ctx->SetS32(2, -5);
                            ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(2));
                        }
                        // Here +12 receives 1, where the other node paths store 0.
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetU32(17));
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    else
                    {
                        // An empty pool is handled inline rather than through allocate, so that
                        // +12 gets 1. a0 is read from 0x530000 minus 26344 and a1 is 16.
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(5, 16);
                        ctx->SetU64(31, 3796292ul);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u))));
                        sub_003AD6B8(ctx, ram);
                        // The pointer returned by sub_003AD6B8 is kept in callee-saved s0. It is
                        // passed as a0 with a1 = 5 to sub_003ACB48 and returned in r2 at the end.
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(5, 5);
                        ctx->SetU64(31, 3796308ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003ACB48(ctx, ram);
                        ctx->SetS32(3, 5242880);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetU32(17));
                        ctx->SetS32(3, (int)ctx->GetS32(3) + -32320);
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                        // +8 of the new node is set to 0x500000 minus 32320.
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(3));
                    }
                }
            }
            // This is reached when the top entry lacks bit value 16 or was not found in the
            // registry. It repeats the plain pop and stores 0 at +12.
            if (!found)
            {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294964764u))));
                bool poolEmpty = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(3, 4849664);
                if (poolEmpty)
                {
                    allocate = true;
                }
                else
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 12u))));
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294958964u))));
                    ctx->SetU64(7, ctx->GetU64(2) | 4ul);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294964764u), ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5)), ctx->GetU32(7));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4u))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8u))));
                        ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                        ctx->SetS32(4, (int)ctx->GetS32(4) + 1);
                        ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(5));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 4u), ctx->GetU32(4));
                    }
                    else
                    {
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5)), ctx->GetU32(2));
                    }
                    ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 12u), ctx->GetU32(0));
                }
            }
        }
        // allocate is set only when the pool was empty on one of the two 0-at-+12 paths. A node
        // made here does not get bit value 4 and is not appended to the tracking array.
        if (allocate)
        {
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 3796440ul);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u))));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 5);
            ctx->SetU64(31, 3796456ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5242880);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetU32(0));
            ctx->SetS32(3, (int)ctx->GetS32(3) + -32320);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(3));
        }
        // s0 to s2 and r31 are restored from the same offsets they were saved at, and then the
        // 64-byte frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 64);
        // Control passes back through OnReturn using the restored r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
