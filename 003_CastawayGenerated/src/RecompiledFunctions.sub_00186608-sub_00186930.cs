/*
 * Maintains ordered runs of word slots and pointer lists inside a large structure whose base
 * arrives in register 4, working only through guest registers in CpuContext and guest memory read
 * and written with Ps2Memory. sub_00186608 inserts the pointer from register 5 into a run of
 * slots, using sub_003482A8 lookups to choose its position, then raises a count and a
 * largest-count field. sub_00186828 acts on an entry whose index at +108 is not -1, according to
 * flag bits at +116, and then sets that index to -1. sub_00186930 refills a list record passed in
 * register 6 with every nonzero pointer from a fixed table whose word at +884 equals register 5.
 * Each function first asks RuntimeDispatcher.CheckEntry whether to run, and returns at once when
 * it answers true. Otherwise it saves the registers it overwrites in a new stack frame at register
 * 29, restores them at the end, and passes register 31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // @ PC 0x00186608
    public static void sub_00186608(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this function's own address (1598984 is 0x186608). When it answers
        // true, the body is skipped, so no frame is built and no memory is written.
        if (RuntimeDispatcher.CheckEntry(1598984u, ctx, ram))
        {
            return;
        }

        // This allocates 160 bytes. Registers 16–23 and 30 go into 16-byte spots at offsets
        // 16..144, and register 31 goes into 8 bytes at offset 0. The epilogue must read back
        // exactly these offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // Register 2 becomes 131072 | 32768 = 163840, so register 17 is base+163840. The count
        // (+22140), first index (+22144), last index (+22148), largest count (+22156) and slot
        // array (+13948) are all addressed from there.
        ctx->SetS32(2, 131072);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
        ctx->SetS32(17, ctx->GetS32(20) + ctx->GetS32(2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        ctx->SetS32(3, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 22144u));
        // A first index of -1 (register 3, set above) means the run is empty. Register 30 keeps
        // the item pointer and register 20 keeps the base for the rest of the function.
        bool branchTaken = !(ctx->GetU64(2) == ctx->GetU64(3));
        ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
        if (!branchTaken)
        {
            // On the empty-run path, the count at +22140 becomes both the first and the last
            // index, and the item is stored in slot[count]. Example: with count 7, both indices
            // become 7 and the item is written at base+163840+13948+28.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 22140u));
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 22144u, ctx->GetU32(2));
            ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 22148u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 13948u, ctx->GetU32(30));
        }
        else
        {
            // Each call first sets register 31 to the address after its call site, as the
            // functions here hand register 31 to OnReturn at their end.
            ctx->SetU64(31, 1599096ul);
            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
            // sub_003482A8 receives the item in register 4. A zero result sends the item to the
            // run's first index (the path that reads +22144 into register 17); a nonzero result
            // starts a search of the run.
            sub_003482A8(ctx, ram);
            bool branchTaken2 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 4 is loaded with the item again so that the second call also receives it.
            // From that call's result, register 22 gets the word at +8, which is the key compared
            // against each slot.
            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
            bool alreadyShifted = false;
            if (!branchTaken2)
            {
                ctx->SetU64(31, 1599112ul);
                // Register 18 keeps base+163840 because register 17 is reused as the slot index.
                ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003482A8(ctx, ram);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 22144u));
                ctx->SetS32(3, 131072);
                ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                // 131072 | 46716 = 177788 = 163840 + 13948, so register 16 becomes the address of
                // slot[first index].
                ctx->SetU64(3, ctx->GetU64(3) | 46716ul);
                ctx->SetS32(2, (int)(ctx->GetU32(17) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(20));

                // The first scan goes from the first index through the last index inclusive. It
                // looks for a slot whose entry gives a nonzero sub_003482A8 result with the same
                // key at +8; slots giving zero or another key are skipped. On exit, register 17
                // holds the matching index or last+1, and register 2 holds the last index.
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 22148u));
                    // The compare is signed, and only last < index stops the scan, so the slot at
                    // index == last is still examined.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(17) ? 1 : 0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 22148u));
                        break;
                    }

                    ctx->SetU64(31, 1599172ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    sub_003482A8(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                        continue;
                    }

                    ctx->SetU64(31, 1599188ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    sub_003482A8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    if (!(ctx->GetU64(3) == ctx->GetU64(22)))
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                        continue;
                    }

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 22148u));
                    break;
                }

                // If the index reached last+1 without a match, the item is appended after the last
                // slot. Otherwise a second scan starts at the matching slot.
                ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0));
                bool branchTaken3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, 131072);
                if (!branchTaken3)
                {
                    ctx->SetS32(21, (int)(ctx->GetU32(17) << 2));
                    ctx->SetS32(2, 131072);
                    ctx->SetU64(3, ctx->GetU64(3) | 46716ul);
                    ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
                    ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(3));
                    // Register 23 is the item's word at +364, a second key. Register 18 starts at
                    // slot[index] and then steps in step with register 17.
                    ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 364u));
                    ctx->SetS32(19, ctx->GetS32(20) + ctx->GetS32(2));
                    ctx->SetS32(18, ctx->GetS32(3) + ctx->GetS32(20));

                    // In the second scan, a slot with a zero lookup or the same +8 key goes on to
                    // the check below. That check stops, keeping the current index, when the
                    // slot's own word at +364 equals register 23; otherwise the index advances. A
                    // slot with a different key stops the scan at its index, and reaching last+1
                    // appends.
                    bool checkPrevious = false;
                    while (true)
                    {
                        if (checkPrevious)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 364u));
                            bool branchTaken4 = ctx->GetU64(3) == ctx->GetU64(23);
                            // Register 18 advances by one slot here, so it again names the slot
                            // that register 17 will examine next.
                            ctx->SetS32(18, ctx->GetS32(18) + 4);
                            if (branchTaken4)
                            {
                                break;
                            }

                            ctx->SetS32(17, ctx->GetS32(17) + 1);
                        }

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 22148u));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(17) ? 1 : 0));
                        bool pastEnd = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(19) + 13948);
                        if (pastEnd)
                        {
                            break;
                        }

                        // This lookup uses the current index r17, the same slot that is
                        // compared below.
                        ctx->SetS32(2, ctx->GetS32(16) + (int)(ctx->GetU32(17) << 2));
                        ctx->SetU64(31, 1599304ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        sub_003482A8(ctx, ram);
                        bool branchTaken5 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, (int)(ctx->GetU32(17) << 2));
                        if (branchTaken5)
                        {
                            checkPrevious = true;
                            continue;
                        }

                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(3));
                        ctx->SetU64(31, 1599324ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        sub_003482A8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        bool branchTaken6 = ctx->GetU64(3) == ctx->GetU64(22);
                        // Register 16 is set to 131072 so that the OR with 32768 after the
                        // branches yields 163840 on every way out.
                        ctx->SetS32(16, 131072);
                        if (branchTaken6)
                        {
                            checkPrevious = true;
                            continue;
                        }

                        // The shift to a byte offset happens here, and alreadyShifted records it
                        // so the shift after the branches is not applied twice.
                        ctx->SetS32(17, (int)(ctx->GetU32(17) << 2));
                        alreadyShifted = true;
                        break;
                    }
                }
            }
            else
            {
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 22144u));
            }

            // Every other way here leaves register 17 as a slot index, so it is turned into a byte
            // offset, and register 16 gets 131072 for the base computation.
            if (!alreadyShifted)
            {
                ctx->SetS32(16, 131072);
                ctx->SetS32(17, (int)(ctx->GetU32(17) << 2));
            }

            ctx->SetU64(16, ctx->GetU64(16) | 32768ul);
            ctx->SetS32(3, 131072);
            ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(16));
            ctx->SetU64(3, ctx->GetU64(3) | 46716ul);
            // The count at +22140 is one past the highest filled slot. Registers 4, 5 and 6 become
            // &slot[pos+1], &slot[pos] and (count-pos)*4 for sub_00463750, which describes moving
            // slots pos..count-1 up one place. Example: with count 10 and pos 4, register 6 is 24
            // bytes, covering slots 4..9.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 22140u));
            ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(20));
            ctx->SetS32(2, 131072);
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
            ctx->SetS32(6, (int)(ctx->GetU32(6) << 2));
            ctx->SetU64(2, ctx->GetU64(2) | 46720ul);
            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(20));
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(20));
            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            ctx->SetU64(31, 1599420ul);
            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(5));
            sub_00463750(ctx, ram);
            // Register 17 becomes base+163840+pos*4, so adding 13948 addresses slot[pos], where
            // the item is written.
            ctx->SetS32(17, ctx->GetS32(16) + ctx->GetS32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 13948u, ctx->GetU32(30));
            // The last index at +22148 grows by one because the run gained a slot. The first index
            // is unchanged.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 22148u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 22148u, ctx->GetU32(2));
        }

        // Both paths meet here. The count at +22140 rises by one, and +22156 keeps the largest
        // count seen. Example: with count 4→5 and +22156 = 4, 4 < 5, so +22156 becomes 5; if
        // +22156 is 9, it stays 9.
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 22140u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 22156u));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
        bool branchTaken7 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 22140u, ctx->GetU32(3));
        if (!branchTaken7)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 22156u, ctx->GetU32(3));
        }

        // The registers are restored from the same offsets used for the saves, then the 160 bytes
        // are released before OnReturn receives the restored register 31.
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
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // @ PC 0x00186828
    public static void sub_00186828(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives 1599528 (0x186828), this function's own address.
        if (RuntimeDispatcher.CheckEntry(1599528u, ctx, ram))
        {
            return;
        }

        // This allocates an 80-byte frame for registers 16–19 and 31. Register 19 takes the base
        // from register 4, and register 17 takes the entry from register 5.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The word at entry+108 is an index. When it is -1, nothing is written, and the function
        // just restores and returns.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 108u));
        bool branchTaken = !(ctx->GetU64(4) == ctx->GetU64(2));
        ctx->SetS32(2, 65536);
        if (branchTaken)
        {
            // The flags come from entry+116. Bit 65536 takes precedence: when it is set, only one
            // table word is cleared and every other bit test is skipped.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 116u));
            ctx->SetU64(2, ctx->GetU64(18) & ctx->GetU64(2));
            bool branchTaken2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 131072);
            if (!branchTaken2)
            {
                // The table pointer is read from base+163840+13900, and the word at table+index*4
                // is set to zero. Example: index 3 clears table+12.
                ctx->SetS32(4, (int)(ctx->GetU32(4) << 2));
                ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 13900u));
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
            }
            else
            {
                // Register 2 still holds 131072 from just before the branch, so this tests bit
                // 131072.
                ctx->SetU64(2, ctx->GetU64(18) & ctx->GetU64(2));
                bool branchTaken3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 131072);
                if (!branchTaken3)
                {
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // 131072 | 46688 = 177760. sub_003DD150 gets base+177760 in register 4 and the
                    // entry in register 5. A nonzero result is passed as register 5 to
                    // sub_003DCE68, with the same register 4.
                    ctx->SetU64(2, ctx->GetU64(2) | 46688ul);
                    ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
                    ctx->SetU64(31, 1599652ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003DD150(ctx, ram);
                    bool branchTaken4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!branchTaken4)
                    {
                        ctx->SetU64(31, 1599668ul);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003DCE68(ctx, ram);
                    }
                }

                // Bit 524288 follows the same pattern with base+177772 (131072 | 46700), but
                // register 5 carries entry+4.
                ctx->SetS32(2, 524288);
                ctx->SetU64(2, ctx->GetU64(18) & ctx->GetU64(2));
                bool branchTaken5 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 131072);
                if (!branchTaken5)
                {
                    ctx->SetS32(5, ctx->GetS32(17) + 4);
                    ctx->SetU64(2, ctx->GetU64(2) | 46700ul);
                    // When the entry pointer is zero, register 5 becomes zero rather than 4.
                    if (ctx->GetU64(17) == 0ul)
                    {
                        ctx->SetU64(5, ctx->GetU64(0));
                    }

                    ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
                    ctx->SetU64(31, 1599708ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003DD150(ctx, ram);
                    bool branchTaken6 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!branchTaken6)
                    {
                        ctx->SetU64(31, 1599724ul);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003DCE68(ctx, ram);
                    }
                }

                // Bit 32768 calls sub_00196740 with the base and the entry. It is tested
                // independently of bits 131072 and 524288, so several calls can run for one entry.
                ctx->SetU64(2, ctx->GetU64(18) & 32768ul);
                bool branchTaken7 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                if (!branchTaken7)
                {
                    ctx->SetU64(31, 1599744ul);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00196740(ctx, ram);
                }
            }

            // This is reached for every flag combination once the index was not -1. A second call
            // on the same entry therefore finds -1 and does nothing.
            ctx->SetS32(2, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 108u, ctx->GetU32(2));
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // @ PC 0x00186928
    public static void sub_00186928(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives 1599784 (0x186928).
        if (RuntimeDispatcher.CheckEntry(1599784u, ctx, ram))
        {
            return;
        }

        // This raises the stack pointer by 80 without restoring any register and then runs
        // sub_00186930. That function builds its 112-byte frame from the raised value and returns
        // through register 31 as it stood on entry here.
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        sub_00186930(ctx, ram);
    }

    // @ PC 0x00186930
    public static void sub_00186930(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives 1599792 (0x186930).
        if (RuntimeDispatcher.CheckEntry(1599792u, ctx, ram))
        {
            return;
        }

        // Register 20 takes the base (register 4), register 21 a key (register 5), and register 17
        // the list record (register 6). The record's words at +0, +4 and +8 are used as begin, end
        // and limit.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // Register 6 is cleared, so sub_00463750 gets the record's begin and end words in
        // registers 4 and 5 and zero as its third argument.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 1599860ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        // Whichever branch runs, register 3 ends as the word at +4 read after the call, and that
        // is the value used below.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool branchTaken;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                branchTaken = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (branchTaken);

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        }

        // The end word is moved back by the original end minus begin. Example: with begin 4096 and
        // end 4112, the distance is 16; if +4 still reads 4112, it becomes 4096, leaving the list
        // empty.
        ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(18));
        ctx->SetS32(4, 196608);
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(3));
        // The count is at base+196608+6376. When it is zero or negative, the loop is skipped and
        // register 18, the loop index, stays 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 6376u));
        bool branchTaken2 = ctx->GetS64(2) <= 0L;
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branchTaken2)
        {
            ctx->SetS32(2, 131072);
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            // 131072 | 63720 = 194792, so register 16 walks word entries starting at base+194792,
            // one per index step.
            ctx->SetU64(2, ctx->GetU64(2) | 63720ul);
            ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(2));
            bool branchTaken4;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // Zero entries are skipped, as are entries whose word at +884 differs from the key
                // in register 21.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 6376u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 884u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(21)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 6376u));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                        // The compare is unsigned: end < limit means there is room. The entry's
                        // pointer is stored at the old end, and the end advances by 4. Otherwise
                        // sub_001904F0 gets the record in register 4, the end in register 5 and
                        // the table slot's address in register 6.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                        bool branchTaken3 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(5) + 4);
                        if (!branchTaken3)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                        }
                        else
                        {
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 1600040ul);
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001904F0(ctx, ram);
                        }

                        // The count is read again after each entry, so the loop bound uses the
                        // value in memory at that moment rather than the first read.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 6376u));
                    }
                }

                // The index rises on every pass, skipped entries included. The loop continues
                // while the index is below the count, and register 16 advances to the next table
                // word.
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(2) ? 1 : 0));
                branchTaken4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(16) + 4);
            } while (branchTaken4);
        }

        // The registers are restored from the offsets used at entry, then 112 bytes are released
        // before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
