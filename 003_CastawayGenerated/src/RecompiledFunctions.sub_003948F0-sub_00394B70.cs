/*
 * Two routines walk a singly linked list of records. The first record is at offset 84 of an object
 * reached through two pointer loads from register 4, and each record's next link is also at offset
 * 84. Both act only on records whose first word has bit 4 set and that are not excluded by
 * sub_003ACD28 returning 19 followed by sub_003ACE70 returning 0, and both read a signed key
 * through the pointer at offset 76. sub_003948F0 keeps non-negative-key records in a frame array
 * sorted by descending key, pops low entries for negative-key records and reports every change to
 * a chosen callback. sub_00394B70 passes each negative-key record to sub_0038AFB8.
 */
#pragma warning disable CS0219

using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in guest registers 4 to 6. Register 4 leads to the list head, and
        /// registers 5 and 6 are copied into 18 and 20 so they are still available after the calls,
        /// where they become the callback's first argument and, for negative-key records, its
        /// third.
        /// </summary>
        public static unsafe void sub_003948F0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body is skipped, including the frame setup
            // and the matching OnReturn.
            if (CheckEntry(0x003948F0, ctx, ram)) return;
            // Opens a 240-byte frame: words from sp+0 upward hold the sorted record pointers,
            // sp+128 holds their count, and sp+144 to sp+239 hold the return address and registers
            // 16 to 20, which are restored at the end.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -240));
            ctx->SetS32(2, (int)(74 << 16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(20));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(16));
            ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU64(31));
            // 74 << 16 is 4849664, and adding 4294958976 wraps in 32-bit arithmetic to a
            // subtraction of 8320, so this reads the 64-bit word at 4841344; only its bit 2 is
            // kept.
            ctx->SetU64(3, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(2) + 4294958976u)));
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
            ctx->SetU64(3, ctx->GetU64(3) & 4UL);
            // Register 4 is dereferenced twice, and offset 84 of the resulting object gives the
            // first record, or zero for an empty list.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84)));
            bool flagClear = ctx->GetU64(3) == ctx->GetU64(0);
            // The count starts at zero and lives in the frame, so it is reread from memory after
            // every callback rather than kept in a register.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU32(0));
            // With bit 2 set the callback is 3735552 plus 18160 = 3753712; with it clear it is
            // 3735552 plus 17968 = 3753520. The address stays in register 19 and is the target of
            // every CallIndirect below.
            if (!flagClear)
            {
                ctx->SetS32(2, (int)(57 << 16));
                ctx->SetS32(19, (int)(ctx->GetS32(2) + 18160));
            }
            else
            {
                ctx->SetS32(2, (int)(57 << 16));
                ctx->SetS32(19, (int)(ctx->GetS32(2) + 17968));
            }
            bool listEmpty = ctx->GetU64(17) == ctx->GetU64(0);
            // Preloads the count so the test after the walk sees zero when the list was empty and
            // the loop never ran.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128)));
            if (!listEmpty)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                while (true)
                {
                    // After the shift, mask and XOR, register 2 is nonzero when bit 4 of the
                    // record's first word is clear, and such records are skipped.
                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 4));
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                    ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84)));
                    }
                    else
                    {
                        // Register 16 is cleared first, so a record stays eligible unless both
                        // checks below flag it.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // Before each call, register 31 is set to an address inside this routine,
                        // which serves as the guest return address.
                        ctx->SetU64(31, 3754360u);
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003ACD28(ctx, ram);
                        ctx->SetS32(3, 19);
                        // Only a result of 19 from sub_003ACD28 leads to the second check. The
                        // unsigned compare with 1 then sets register 16 to 1 exactly when
                        // sub_003ACE70 returns 0, which skips the record.
                        if (ctx->GetU64(2) == ctx->GetU64(3))
                        {
                            ctx->SetU64(31, 3754380u);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_003ACE70(ctx, ram);
                            ctx->SetU64(16, (ulong) (ctx->GetU64(2) < 1 ? 1 : 0));
                        }
                        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84)));
                        }
                        else
                        {
                            // Register 5 becomes the pointer at offset 76 and register 6 the
                            // signed key it points at; the key's sign chooses between inserting
                            // the record and popping entries.
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76)));
                            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                            bool isNegative = ctx->GetS64(6) < 0;
                            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128)));
                            if (!isNegative)
                            {
                                ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
                                // Register 9 keeps the frame base for the slot arithmetic, and
                                // register 7, the insertion index, starts at 0, so with no entries
                                // the record goes into slot 0.
                                bool noEntries = ctx->GetS64(8) <= 0;
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!noEntries)
                                {
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76)));
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                                    // If slot 0's key is already below the new key, the search is
                                    // skipped and the index stays 0, because the array is kept in
                                    // descending key order.
                                    ctx->SetU64(3, (ulong) (ctx->GetS64(3) < ctx->GetS64(6) ? 1 : 0));
                                    if (ctx->GetU64(3) == ctx->GetU64(0))
                                    {
                                        // Linear search from index 1. Register 6 walks the slot
                                        // addresses and register 8 keeps the key pointer so the
                                        // key is reread each pass. The search stops at the first
                                        // slot whose key is strictly below the new key, or at the
                                        // count. Example with keys 9, 5, 2 and a new key of 5:
                                        // slots 0 and 1 do not stop it, slot 2 does, so the index
                                        // is 2 and equal keys keep their arrival order.
                                        ctx->SetU64(10, ctx->GetU64(8) + ctx->GetU64(0));
                                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
                                        ctx->SetS32(7, (int)(ctx->GetS32(7) + 1));
                                        while (true)
                                        {
                                            ctx->SetU64(2, (ulong) (ctx->GetS64(7) < ctx->GetS64(10) ? 1 : 0));
                                            bool breakLoop = ctx->GetU64(2) == ctx->GetU64(0);
                                            // The slot pointer advances before the exit test, so
                                            // on each pass it addresses the slot whose index is in
                                            // register 7.
                                            ctx->SetS32(6, (int)(ctx->GetS32(6) + 4));
                                            if (breakLoop)
                                            {
                                                break;
                                            }
                                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))));
                                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76)));
                                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                                            ctx->SetU64(2, (ulong) (ctx->GetS64(2) < ctx->GetS64(5) ? 1 : 0));
                                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                            {
                                                break;
                                            }
                                            ctx->SetS32(7, (int)(ctx->GetS32(7) + 1));
                                        }
                                    }
                                }
                                // The count is reread through register 9. When the index is below
                                // it, the slots from the index to count minus 1 move up one place,
                                // copied from the top down so no pointer is overwritten before it
                                // moves. Example: with count 3 and index 1, slot 2 is copied to
                                // slot 3, then slot 1 to slot 2.
                                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 128)));
                                ctx->SetU64(2, (ulong) (ctx->GetS64(7) < ctx->GetS64(5) ? 1 : 0));
                                bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(6, (int)(ctx->GetU32(7) << 2));
                                if (!atEnd)
                                {
                                    ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));
                                    ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(9)));
                                    bool breakLoop2;
                                    do
                                    {
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292u)));
                                        ctx->SetS32(5, (int)(ctx->GetS32(5) + -1));
                                        ctx->SetU64(3, (ulong) (ctx->GetS64(7) < ctx->GetS64(5) ? 1 : 0));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                        breakLoop2 = !(ctx->GetU64(3) == ctx->GetU64(0));
                                        ctx->SetS32(4, (int)(ctx->GetS32(4) + -4));
                                    }
                                    while (breakLoop2);
                                }
                                // The record goes into the freed slot, and the count is raised and
                                // written back before the callback runs. The callback receives
                                // register 18, the record and 1.
                                ctx->SetS32(2, (int)(ctx->GetS32(9) + ctx->GetS32(6)));
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(17));
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(6, 1);
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 128)));
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                                uint target = ctx->GetU32(19);
                                ctx->SetU64(31, 3754592u);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 128, ctx->GetU32(2));
                                CallIndirect(target, ctx, ram);
                                ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84)));
                            }
                            else
                            {
                                // For a negative key, entries are popped from the end of the
                                // array, which holds the lowest keys, while their key is below a
                                // threshold read from offset 88 of the current record. Nothing is
                                // popped when the array is empty.
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128)));
                                bool noEntries2 = ctx->GetS64(2) <= 0;
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                                if (!noEntries2)
                                {
                                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88)));
                                    while (true)
                                    {
                                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                                        ctx->SetS32(3, (int)(ctx->GetS32(29) + ctx->GetS32(2)));
                                        // Shifting left, then arithmetically right, by 15 keeps
                                        // the low 17 bits of the offset-88 word as a signed value;
                                        // for example 131071, with all 17 bits set, becomes -1.
                                        ctx->SetS32(4, (int)(ctx->GetU32(4) << 15));
                                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                                        ctx->SetS32(4, (int)(ctx->GetS32(4) >> 15));
                                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 76)));
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                                        ctx->SetU64(2, (ulong) (ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0));
                                        bool breakLoop3 = ctx->GetU64(2) == ctx->GetU64(0);
                                        // Register 4 is overwritten here with the first callback
                                        // argument, so the threshold must be reloaded from offset
                                        // 88 at the end of each pass.
                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                        if (breakLoop3)
                                        {
                                            break;
                                        }
                                        // Each popped entry is reported with a third argument of
                                        // -1, and then the count is reread, lowered and stored.
                                        // Popping ends when the count reaches zero or the new last
                                        // entry's key is not below the threshold.
                                        uint target2 = ctx->GetU32(19);
                                        ctx->SetU64(31, 3754632u);
                                        ctx->SetS32(6, -1);
                                        CallIndirect(target2, ctx, ram);
                                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128)));
                                        ctx->SetS32(2, (int)(ctx->GetS32(3) + -1));
                                        bool emptied = ctx->GetS64(2) <= 0;
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU32(2));
                                        if (emptied)
                                        {
                                            break;
                                        }
                                        // Register 3 still holds the count from before this pop,
                                        // so subtracting 2 gives the index of the new last slot.
                                        ctx->SetS32(2, (int)(ctx->GetS32(3) + -2));
                                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88)));
                                    }
                                }
                                // After popping, the negative-key record itself goes to the
                                // callback with register 20, the caller's third argument, as the
                                // third argument; it is never added to the array.
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                uint target4 = ctx->GetU32(19);
                                ctx->SetU64(31, 3754712u);
                                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                                CallIndirect(target4, ctx, ram);
                                ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84)));
                            }
                        }
                    }
                    // Every path above has moved register 17 to the next record's link, and a zero
                    // link ends the walk.
                    if (ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                }
                // The final count after the walk decides whether the drain below runs.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128)));
            }
            // Whatever remains in the array is drained from slot 0, the highest key, with each
            // entry reported with a third argument of -1.
            bool nothingLeft = ctx->GetS64(2) <= 0;
            ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
            if (!nothingLeft)
            {
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                do
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    uint target3 = ctx->GetU32(19);
                    ctx->SetU64(31, 3754756u);
                    ctx->SetS32(6, -1);
                    CallIndirect(target3, ctx, ram);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                    bool lastEntry = ctx->GetS64(2) <= 0;
                    // Register 4 counts the shift, which moves slots 1 to count minus 1 down one
                    // place, bottom up. Example: with count 3, slot 1 is copied to slot 0, then
                    // slot 2 to slot 1.
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!lastEntry)
                    {
                        ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                        bool breakLoop4;
                        do
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128)));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                            ctx->SetU64(2, (ulong) (ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                            breakLoop4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                        }
                        while (breakLoop4);
                    }
                    // The count is lowered only after the shift, and register 5 is reloaded with
                    // the new slot 0 for the next callback.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128, ctx->GetU32(2));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128)));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                }
                while (ctx->GetS64(3) > 0);
            }
            // Restores registers 16 to 20 and the return address from the frame, releases the 240
            // bytes and returns through OnReturn with the restored register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 240));
            OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Uses the same list walk and filter as sub_003948F0. Register 5 is kept in 19 and
        /// register 6 in 18, and they become the second and third arguments to sub_0038AFB8.
        /// </summary>
        public static unsafe void sub_00394B70(CpuContext* ctx, byte* ram)
        {
            if (CheckEntry(0x00394B70, ctx, ram)) return;
            // The 112-byte frame saves registers 16 to 21 and the return address at sp+0; there is
            // no local array here.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84)));
            bool listEmpty = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            if (!listEmpty)
            {
                // The constants 19 and 1 go into registers 21 and 20 once, outside the loop, and
                // after each call they are compared or copied without being set again.
                ctx->SetS32(21, 19);
                ctx->SetS32(20, 1);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                while (true)
                {
                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 4));
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                    ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84)));
                    }
                    else
                    {
                        // Register 17 is the skip flag, cleared for each record and set to 1 only
                        // when sub_003ACD28 returns 19 and sub_003ACE70 then returns 0.
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 3754968u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003ACD28(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(21))
                        {
                            ctx->SetU64(31, 3754984u);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003ACE70(ctx, ram);
                            if (ctx->GetU64(2) == 0UL)
                            {
                                ctx->SetU64(17, ctx->GetU64(20));
                            }
                        }
                        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84)));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76)));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                            // Records with a non-negative key are skipped, the reverse of the
                            // first routine. A negative key calls sub_0038AFB8 with the record,
                            // register 19 and register 18.
                            if (!(ctx->GetS64(3) < 0))
                            {
                                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84)));
                            }
                            else
                            {
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(31, 3755028u);
                                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                sub_0038AFB8(ctx, ram);
                                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84)));
                            }
                        }
                    }
                    // A zero link from offset 84 ends the walk; otherwise the next record's first
                    // word is loaded for the bit 4 test.
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                }
            }
            // Restores the saved registers and return address, frees the 112-byte frame and
            // returns through OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
            OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
