/*
 * Runs one guest subroutine on the registers in ctx and the guest memory in ram. It opens a
 * 240-byte frame and saves registers 16 to 23 and 31. It then calls sub_00397648 to fill the word
 * at sp+0. When that word is non-null, its kind field at offset 8 picks a path: kind 2 makes an
 * indirect call through a word read from memory, while kinds 3 to 5 walk a 16-byte-per-entry
 * array, search a linked list for each entry, and call this routine again for entries with no
 * match. Words passed to sub_00399D88 here are later passed to sub_00399D98, and to sub_00399DA8
 * when that returns zero.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // SUBROUTINE sub_00397E80
    public static unsafe void sub_00397E80(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled entry at this address, the whole body is
        // skipped, so no frame is built and nothing is restored.
        if (RuntimeDispatcher.CheckEntry(0x00397E80u, ctx, ram))
        {
            return;
        }

        // Opens a 240-byte frame: sp+0, +16, +32, +48, +64 and +80 hold locals and out-values,
        // sp+96 holds the return address, and sp+112 to sp+224 hold the 16-byte saves of registers
        // 16 to 23.
        ctx->SetS32(29, ctx->GetS32(29) - 240);
        // The incoming second argument becomes the third argument of the first sub_00397648 call.
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        // The first argument is kept in register 20, whose old value was saved just above, so it
        // can be passed again to sub_00397648 inside the loop and to the recursive call.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        // sub_00397648 gets sp as its first argument, and the code then reads the word at sp+0 as
        // its result.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        ctx->SetU64(31, 0x00397EBCul);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00397648(ctx, ram);
        // Result object, or zero; zero takes the short path that only restores register 16 and the
        // common part of the frame.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));

        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            // Register 16 is restored separately on each path, which is why it is absent from the
            // common restore block at the end.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        }
        else
        {
            // The word at offset 8 of the object is its kind; kind 1 skips both branches and goes
            // straight to the final steps on sp+0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            ctx->SetS32(2, 1);
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                ctx->SetS32(2, 2);
                bool isKindTwo = ctx->GetU64(3) == ctx->GetU64(2);
                // Register 2 gets kind minus 3 before the branch; the kind-2 path overwrites it,
                // and the other path tests it.
                ctx->SetS32(2, ctx->GetS32(3) - 3);
                // Kind 2: the word at offset 20, if non-zero, stays in register 4 as the first
                // argument of a routine whose address is read from memory.
                if (isKindTwo)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
                    bool noHandler = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(3, 0x530000);
                    if (!noHandler)
                    {
                        // 0x530000 plus 0xFFFF9844 wraps in 32 bits to 0x00529844, and the word
                        // stored there is the call target.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFF9844u));
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 0x00397F20ul);
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                }
                else
                {
                    // Unsigned compare of kind minus 3 against 3: kinds 3, 4 and 5 give 0, 1 and 2
                    // and pass; kind 0 gives -3, which is sign-extended to a huge unsigned value
                    // and fails, as does any kind above 5.
                    ctx->SetU64(2, ctx->GetU64(2) < 3ul ? 1ul : 0ul);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // The descriptor at offset 16 of the object holds the entry count at
                        // offset 40 and, at offset 44, the base of an array with 16 bytes per
                        // entry.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
                        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40u));
                        // A count of zero or below skips the loop; register 16 is the entry index
                        // and starts at 0.
                        bool noEntries = ctx->GetS64(2) <= 0L;
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!noEntries)
                        {
                            // Registers 23 and 22 hold sp+16 and 0x530000 for the whole loop and
                            // are used after the calls inside it.
                            ctx->SetS32(23, ctx->GetS32(29) + 16);
                            ctx->SetS32(22, 0x530000);
                            bool moreEntries;
                            do
                            {
                                // Register 5 holds the object here, set before the loop and again
                                // at the end of each pass, so the descriptor is reloaded on every
                                // pass.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16u));
                                // The entry offset is index times 16, e.g. index 3 gives 48; it is
                                // kept in register 19 so the unmatched path below can rebuild the
                                // same entry address.
                                ctx->SetS32(3, (int)ctx->GetU32(16) << 4);
                                ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
                                ctx->SetS32(4, ctx->GetS32(29) + 32);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 44u));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetU64(31, 0x00397F70ul);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                // sub_003B5168 gets sp+32 and the first word of the entry.
                                sub_003B5168(ctx, ram);
                                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x00397F80ul);
                                ctx->SetS32(6, ctx->GetS32(29) + 32);
                                // Same routine as at entry, now with sp+16 as the out slot, the
                                // first argument again, and sp+32 as the third argument.
                                sub_00397648(ctx, ram);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                // The first halfword of the object at sp+32 is decremented and
                                // written back as 16 bits; only a result of exactly 0 leads to
                                // sub_003AD7F8, so a starting value of 0 wraps to 0xFFFF and makes
                                // no call.
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(2, ctx->GetS32(2) - 1);
                                ctx->SetU64(3, ctx->GetU64(2) & 0xFFFFul);
                                bool stillReferenced = ctx->GetU64(3) != ctx->GetU64(0);
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                                if (!stillReferenced)
                                {
                                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                                    // sub_003AD7F8 gets the word at 0x00529918 (0x530000 plus
                                    // 0xFFFF9918, wrapped), the same object in register 5, and its
                                    // halfword at offset 4 plus 9.
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0xFFFF9918u));
                                    ctx->SetU64(31, 0x00397FA8ul);
                                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                                    sub_003AD7F8(ctx, ram);
                                }

                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                bool hasNode = ctx->GetU64(2) != ctx->GetU64(0);
                                // Register 21 holds the next index across the calls below and
                                // becomes the index at the end of the pass.
                                ctx->SetS32(21, ctx->GetS32(16) + 1);
                                if (hasNode)
                                {
                                    // The node from sp+16 is copied into sp+32, whose earlier
                                    // value is no longer read, and passed to sub_00399D88; sp+32
                                    // is handed to sub_00399D98 after the list search.
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x00397FC0ul);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                                    sub_00399D88(ctx, ram);
                                    ctx->SetS32(3, 0x530000);
                                    // The word at 0x00529944 points to the list's head word; sp+48
                                    // becomes the list cursor, and sp+64, the copy of the node
                                    // made for each item, is cleared first.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFF9944u));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
                                    bool listEmpty = ctx->GetU64(4) == ctx->GetU64(0);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(4));
                                    if (!listEmpty)
                                    {
                                        while (true)
                                        {
                                            // Each item is the word the cursor points to; its word
                                            // at offset 4 goes into register 18 and is passed to
                                            // sub_0039A578 before each use.
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                                            // The node from sp+32 is copied into sp+64 and passed
                                            // to sub_00399D88 when non-null; the copy is checked
                                            // again after the inner loop.
                                            bool noReference = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(4));
                                            if (!noReference)
                                            {
                                                ctx->SetU64(31, 0x00397FF8ul);
                                                sub_00399D88(ctx, ram);
                                            }

                                            // Register 17 indexes the item's entries; sub_0039A578
                                            // is called again before each read because register 2
                                            // is not relied on across the calls in between.
                                            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                                            while (true)
                                            {
                                                ctx->SetU64(31, 0x00398050ul);
                                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                                sub_0039A578(ctx, ram);
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40u));
                                                // Signed compare against the count at offset 40;
                                                // register 16 is cleared first, so running out of
                                                // entries leaves it at 0, meaning no match.
                                                ctx->SetU64(3, ctx->GetS64(17) < ctx->GetS64(3) ? 1ul : 0ul);
                                                bool inRange = ctx->GetU64(3) != ctx->GetU64(0);
                                                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                                if (!inRange)
                                                {
                                                    break;
                                                }

                                                ctx->SetU64(31, 0x00398008ul);
                                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                                sub_0039A578(ctx, ram);
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
                                                ctx->SetS32(4, ctx->GetS32(29) + 80);
                                                // The entry address is the array base at offset 44
                                                // plus index times 16, and its first word goes to
                                                // sub_00364288 to fill the scratch area at sp+80.
                                                ctx->SetS32(2, (int)ctx->GetU32(17) << 4);
                                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                                ctx->SetU64(31, 0x00398020ul);
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                sub_00364288(ctx, ram);
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                                                ctx->SetS32(4, ctx->GetS32(29) + 80);
                                                ctx->SetU64(31, 0x00398030ul);
                                                // sub_003643B8 gets the scratch area and the node
                                                // address plus 4; its result is kept in register 16
                                                // before sub_003642D0 runs, since that call may
                                                // change register 2.
                                                ctx->SetS32(5, ctx->GetS32(5) + 4);
                                                sub_003643B8(ctx, ram);
                                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                                ctx->SetS32(4, ctx->GetS32(29) + 80);
                                                ctx->SetU64(31, 0x00398040ul);
                                                ctx->SetS32(5, 2);
                                                sub_003642D0(ctx, ram);
                                                bool matched = ctx->GetU64(16) != ctx->GetU64(0);
                                                // The index advances even on a match; a non-zero
                                                // result sets register 16 to 1 and ends the entry
                                                // scan.
                                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                                                if (matched)
                                                {
                                                    ctx->SetS32(16, 1);
                                                    break;
                                                }
                                            }

                                            // Matches the sub_00399D88 call on the copy at sp+64:
                                            // sub_00399D98 runs first, and sub_00399DA8 runs only
                                            // when it returns zero.
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                                            if (ctx->GetU64(4) != ctx->GetU64(0))
                                            {
                                                ctx->SetU64(31, 0x00398074ul);
                                                sub_00399D98(ctx, ram);
                                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                                {
                                                    ctx->SetU64(31, 0x00398084ul);
                                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                                                    sub_00399DA8(ctx, ram);
                                                }
                                            }

                                            // Register 16 is set to 1 either way, so a match
                                            // leaves the search with 1; otherwise the cursor moves
                                            // to the word at offset 4 of the current list cell,
                                            // and a null next word resets it to 0 and ends the
                                            // search.
                                            bool notFound = ctx->GetU64(16) == ctx->GetU64(0);
                                            ctx->SetS32(16, 1);
                                            if (!notFound)
                                            {
                                                break;
                                            }

                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
                                            bool hasNext = ctx->GetU64(3) != ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(3));
                                            if (!hasNext)
                                            {
                                                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An empty list counts as no match.
                                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                    }

                                    // Same sub_00399D98 / sub_00399DA8 step for the node kept at
                                    // sp+32.
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                    if (ctx->GetU64(4) != ctx->GetU64(0))
                                    {
                                        ctx->SetU64(31, 0x003980C8ul);
                                        sub_00399D98(ctx, ram);
                                        if (ctx->GetU64(2) == ctx->GetU64(0))
                                        {
                                            ctx->SetU64(31, 0x003980D8ul);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                            sub_00399DA8(ctx, ram);
                                        }
                                    }

                                    // No list item matched: the entry's first word is rebuilt into
                                    // sp+48 by sub_003B5168, and this routine calls itself with
                                    // the first argument from register 20 and sp+48 as the second
                                    // argument.
                                    if (ctx->GetU64(16) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                                        // The object at sp+0 is read again, and the offset saved
                                        // in register 19 selects the same entry as this pass.
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
                                        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                                        ctx->SetU64(31, 0x003980FCul);
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                        sub_003B5168(ctx, ram);
                                        ctx->SetS32(5, ctx->GetS32(29) + 48);
                                        ctx->SetU64(31, 0x00398108ul);
                                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                        // The recursive call saves and restores registers 16 to
                                        // 23, so registers 19 to 22 still hold their values
                                        // afterwards.
                                        sub_00397E80(ctx, ram);
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                        // Same 16-bit decrement as above, applied to the object at
                                        // sp+48; register 22 still holds 0x530000 for the address.
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                                        ctx->SetS32(2, ctx->GetS32(2) - 1);
                                        ctx->SetU64(3, ctx->GetU64(2) & 0xFFFFul);
                                        bool childReferenced = ctx->GetU64(3) != ctx->GetU64(0);
                                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                                        if (!childReferenced)
                                        {
                                            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0xFFFF9918u));
                                            ctx->SetU64(31, 0x00398130ul);
                                            ctx->SetS32(6, ctx->GetS32(6) + 9);
                                            sub_003AD7F8(ctx, ram);
                                        }
                                    }
                                }

                                // Release step for the node at sp+16; register 2 is reloaded from
                                // sp+0 after each call because the calls may change it.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                bool noCurrent = ctx->GetU64(4) == ctx->GetU64(0);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                if (!noCurrent)
                                {
                                    ctx->SetU64(31, 0x00398144ul);
                                    sub_00399D98(ctx, ram);
                                    bool kept = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                    if (!kept)
                                    {
                                        ctx->SetU64(31, 0x00398154ul);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                        sub_00399DA8(ctx, ram);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                    }
                                }

                                // The next index comes from register 21, and the count is read
                                // again from the object's descriptor, so the loop runs while the
                                // index is below the current count, e.g. a count of 2 gives passes
                                // for 0 and 1.
                                ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40u));
                                ctx->SetU64(3, ctx->GetS64(16) < ctx->GetS64(3) ? 1ul : 0ul);
                                moreEntries = ctx->GetU64(3) != ctx->GetU64(0);
                                // The object goes back into register 5 for the descriptor read at
                                // the start of the next pass.
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            } while (moreEntries);
                        }
                    }
                }
            }

            // After the kind paths, the word at sp+0 goes through the sub_00399D98 / sub_00399DA8
            // step; on the zero branch, register 4 is just reloaded with the same value.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            else
            {
                ctx->SetU64(31, 0x00398184ul);
                sub_00399D98(ctx, ram);
                bool kept = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (!kept)
                {
                    ctx->SetU64(31, 0x00398194ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    sub_00399DA8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
            }

            // The same step runs a second time on the word at sp+0; register 16 is restored from
            // sp+224 here and again after each call on this branch.
            bool noObject = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            if (!noObject)
            {
                ctx->SetU64(31, 0x003981A8ul);
                sub_00399D98(ctx, ram);
                bool kept = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                if (!kept)
                {
                    ctx->SetU64(31, 0x003981B8ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    sub_00399DA8(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                }
            }
        }

        // Common restore for both paths: registers 17 to 23 and 31 come back from the frame, and
        // sp grows by 240 before control goes to the restored return address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
