/*
 * Walks every group of a table reached from the first argument and, for each entry whose paired
 * list item passes flag and owner checks, fills a 12-byte stack buffer with a counter, probes
 * sub_00412A80 until it returns zero, creates a replacement object and attaches it. State lives in
 * CpuContext registers and a 224-byte stack frame. Arguments 4, 6, 7 and 8 are spilled to the
 * frame, and loop indices and per-entry pointers sit at fixed frame offsets. Register 23 is a
 * cursor over 16-byte list records that moves only when an object is attached. Past the entry
 * check, every path restores the saved vector registers and the return address before OnReturn.
 */
using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    public static void sub_0017F760(CpuContext* ctx, byte* ram) {
        // When CheckEntry reports true the function returns at once, before the frame is built, so
        // nothing is saved or restored and OnReturn is not reached.
        if (CheckEntry(0x0017F760, ctx, ram)) {
            return;
        }
        // Reserves 224 bytes below register 29; the +224 at the end must match. Vectors sit at 80
        // to 208, the return address at 64, spilled arguments at 16 to 28, loop state at 32 to 56,
        // and the 12-byte buffer at 0.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -224);
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(30));
        Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(16));
        // Register 30 keeps the second argument for the whole walk; it is the attach target and
        // comparison source for entries whose word at +12 does not match the third argument.
        ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(22));
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(23));
        Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        // The first argument is spilled because register 4 is reused inside the loops; each group
        // iteration reloads it from sp+16 to fetch the table again.
        Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(4));
        // The word at offset 380 of the first argument is the table pointer; zero skips every loop
        // and goes straight to the restore sequence.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 380));
        // Arguments 6, 7 and 8 go to sp+20, sp+24 and sp+28: the value matched against each
        // entry's word at +12, the alternate target, and the mode that picks the attach calls.
        Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(6));
        Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(7));
        bool tableMissing = ctx->GetU64(2) == ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(8));
        if (!tableMissing) {
            bool targetMissing = ctx->GetU64(30) == ctx->GetU64(0);
            // Restoring vector 16 this early is harmless on the normal path, because the exit
            // reloads it again; it lets the jump to after_8 skip that reload.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 208));
            if (targetMissing) {
                goto after_8;
            }
            // Register 23 takes the word at offset 372 of the first argument; it is not reset
            // between groups, so list records are consumed across the whole table in order.
            ctx->SetS32(23, (int)Read32(ctx, ram, ctx->GetU32(4) + 372));
            bool listMissing = ctx->GetU64(23) == ctx->GetU64(0);
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 192));
            if (listMissing) {
                goto after_9;
            }
            // The group count comes from table+80; sp+40 holds the group index starting at 0 and
            // sp+32 the count. A count of zero or below leaves without visiting any group.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 80));
            Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
            bool noGroups = ctx->GetS64(2) <= 0;
            Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
            if (noGroups) {
                goto after_9;
            }
            bool moreGroups;
            do {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 16));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 380));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 40));
                Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(0));
                // Group records are 32 bytes: index 2 shifts to 64 and is added to the array base
                // at table+76. The record pointer is kept at sp+48, and its word at +4 is the
                // entry count saved at sp+36.
                ctx->SetS32(4, (int)ctx->GetU32(3) << 5);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 76));
                ctx->SetS32(3, (int)ctx->GetS32(3) + ctx->GetS32(4));
                Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(3));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 4));
                bool noEntries = ctx->GetS64(4) <= 0;
                Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(4));
                if (!noEntries) {
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 48));
                    bool moreEntries;
                    do {
                        ctx->SetS32(2, 132);
                        // The item for this entry is the word at +4 of the current 16-byte list
                        // record; the record's own first word is not read here.
                        ctx->SetS32(18, (int)Read32(ctx, ram, ctx->GetU32(23) + 4));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 44));
                        // The flag at sp+56 is cleared for each entry; it becomes 1 only when the
                        // entry's word at +12 equals the third argument, and later selects which
                        // target goes to sub_00448FE0.
                        Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(0));
                        {
                            // Entries are 132 bytes apart. LO and HI get the sign-extended low and
                            // high halves of the product; only the low half is used. Index 3 gives
                            // 396, so the entry pointer kept at sp+52 is the array base plus 396.
                            long result = ctx->GetS32(4) * (long)ctx->GetS32(2);
                            ctx->LO = (ulong)(int)(result);
                            ctx->HI = (ulong)(int)(result >> 32);
                            ctx->SetS32(2, (int)(result));
                        }
                        ctx->SetS32(3, (int)ctx->GetS32(3) + ctx->GetS32(2));
                        // A zero item goes to next_entry without moving register 23, so the next
                        // entry reads the same list record again.
                        bool noItem = ctx->GetU64(18) == ctx->GetU64(0);
                        Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(3));
                        if (!noItem) {
                            // Bit 1 of the flags word at item+96 marks an item to skip; a set bit
                            // sends control to advance_index with no other checks.
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 96));
                            ctx->SetS32(2, (int)ctx->GetS32(3) >> 1);
                            ctx->SetU64(2, ctx->GetU64(2) & 0x1);
                            bool skipItem = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 44));
                            if (skipItem) {
                                goto advance_index;
                            }
                            ctx->SetS32(2, (int)ctx->GetS32(3) >> 1);
                            ctx->SetU64(2, ctx->GetU64(2) & 0x1);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            } else {
                                // Owner lookup: the word at item+20 when nonzero, otherwise the
                                // word at +20 of the object that item+24 points to, or zero when
                                // item+24 is also zero.
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(18) + 20));
                                bool hasOwner = !(ctx->GetU64(4) == ctx->GetU64(0));
                                ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                                if (!hasOwner) {
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 24));
                                    bool noParent = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!noParent) {
                                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20));
                                    }
                                }
                                // The same lookup repeats with unchanged inputs, so register 3
                                // comes out the same each time. A zero owner leaves register 2 at
                                // zero, which lets the entry continue.
                                bool ownerMissing = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!ownerMissing) {
                                    bool hasOwnerAgain = !(ctx->GetU64(4) == ctx->GetU64(0));
                                    ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                                    if (!hasOwnerAgain) {
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 24));
                                        bool noParentAgain = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (!noParentAgain) {
                                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20));
                                        }
                                    }
                                    bool ownerStillMissing = ctx->GetU64(3) == ctx->GetU64(0);
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!ownerStillMissing) {
                                        bool hasOwnerLast = !(ctx->GetU64(4) == ctx->GetU64(0));
                                        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                                        if (!hasOwnerLast) {
                                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 24));
                                            bool noParentLast = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                            if (!noParentLast) {
                                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20));
                                            }
                                        }
                                        // With an owner found, an arithmetic shift by 26 and a
                                        // mask of 1 isolate bit 26 of the owner's word at +4; a
                                        // set bit skips the entry.
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 4));
                                        ctx->SetS32(2, (int)ctx->GetS32(2) >> 26);
                                        ctx->SetU64(2, ctx->GetU64(2) & 0x1);
                                    }
                                }
                            }
                            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 44));
                                goto advance_index;
                            }
                            // The entry's word at +12 is compared with the third argument, and
                            // register 2 becomes the word that item+32 points to, used as the link
                            // below.
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 52));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 32));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 12));
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 20));
                            bool idMismatch = !(ctx->GetU64(3) == ctx->GetU64(4));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2)));
                            // A matched entry sets the flag at sp+56. With a link it compares
                            // link+8 with +8 of the fourth argument; with no link it goes straight
                            // to use_default_base.
                            if (!idMismatch) {
                                ctx->SetS32(3, 1);
                                bool noLink = ctx->GetU64(2) == ctx->GetU64(0);
                                Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(3));
                                if (noLink) {
                                    goto use_default_base;
                                }
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 24));
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 8));
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 8));
                                goto compare_ids;
                            }
                            // An unmatched entry with no link goes straight to build_name;
                            // otherwise link+8 is compared with +8 of the second argument held in
                            // register 30.
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                ctx->SetS32(2, 4915200);
                                goto build_name;
                            }
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 8));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(30) + 8));
                        compare_ids:;
                            // Equal values leave the entry unchanged and move on to the next
                            // index.
                            bool sameId = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 44));
                            if (sameId) {
                                goto advance_index;
                            }
                        use_default_base:;
                            ctx->SetS32(2, 4915200);
                        build_name:;
                            // The first fill passes sub_003D6A70 the buffer at sp, length 12, the
                            // address 4915200+6776 and the counter 1 in register 7. Register 19
                            // counts search rounds and starts at 0.
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)ctx->GetS32(2) + 6776);
                            ctx->SetS32(7, 1);
                            ctx->SetS32(5, 12);
                            ctx->SetU64(31, 0x17F920);
                            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_003D6A70(ctx, ram);
                            // Register 16 holds the next counter, so later fills receive 2, 3 and
                            // so on.
                            ctx->SetS32(16, 2);
                            // Only after the first fill, the last of the 12 buffer bytes is forced
                            // to zero.
                            Write8(ctx, ram, ctx->GetU32(29) + 11, (byte)ctx->GetU32(0));
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x17F934);
                            // sub_003D9930 receives the buffer and the word at item+8; its result
                            // in register 17 is probed at try_name and later passed to the create
                            // and attach calls.
                            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(18) + 8));
                            sub_003D9930(ctx, ram);
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            // Register 22 is the base for later fills, which add 6776; register 21
                            // yields register 20 at try_name by subtracting 6384.
                            ctx->SetS32(22, 4915200);
                            ctx->SetS32(21, 5832704);
                            goto try_name;
                        retry_alternate:;
                            // A second round starts with one call of sub_00412C08 on register 20,
                            // then counting restarts at 1.
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x17F954);
                            ctx->SetS32(19, 1);
                            sub_00412C08(ctx, ram);
                            ctx->SetS32(16, 1);
                            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                        next_name:;
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(5, 12);
                            ctx->SetU64(31, 0x17F96C);
                            ctx->SetS32(6, (int)ctx->GetS32(22) + 6776);
                            sub_003D6A70(ctx, ram);
                            // The counter is bumped after each fill, so register 16 is one ahead
                            // of the value just passed in register 7.
                            ctx->SetS32(16, (int)ctx->GetS32(16) + 1);
                            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(18) + 8));
                            ctx->SetU64(31, 0x17F97C);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_003D9930(ctx, ram);
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        try_name:;
                            ctx->SetS32(20, (int)ctx->GetS32(21) + -6384);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x17F990);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            // sub_00412A80 receives register 20 and the value in register 17; zero
                            // ends the search, nonzero retries with the next counter while
                            // register 16 is below 100.
                            sub_00412A80(ctx, ram);
                            bool nameFree = ctx->GetU64(2) == ctx->GetU64(0);
                            // The first round tries counters 1 to 99 and ends when register 16
                            // hits 100. Register 19 then goes from 0 to 1, and the second round
                            // tries 1 to 99 again; running out a second time makes it 2.
                            ctx->SetU64(2, (ctx->GetU64(16) < 100) ? (ulong)1 : (ulong)0);
                            if (!nameFree) {
                                bool underLimit = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                                if (underLimit) {
                                    goto next_name;
                                }
                                bool firstPass = ctx->GetU64(19) == ctx->GetU64(0);
                                ctx->SetS32(19, (int)ctx->GetS32(19) + 1);
                                if (firstPass) {
                                    goto retry_alternate;
                                }
                            }
                            // Register 19 at 2 means both rounds failed. Control then leaves the
                            // whole function through after_8, dropping every remaining entry and
                            // group, not only this one.
                            ctx->SetU64(2, (ctx->GetU64(19) < 2) ? (ulong)1 : (ulong)0);
                            bool gaveUp = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 208));
                            if (gaveUp) {
                                goto after_8;
                            }
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x17F9C0);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            // sub_00446960 receives the item and the probed value; a zero result
                            // skips attaching and goes to next_entry without advancing register
                            // 23.
                            sub_00446960(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            bool createFailed = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            if (!createFailed) {
                                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x17F9D8);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                // On success sub_004126A0 gets register 20, the new object and the
                                // probed value, then sub_00452638 gets the new object.
                                sub_004126A0(ctx, ram);
                                ctx->SetU64(31, 0x17F9E0);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00452638(ctx, ram);
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 52));
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 8));
                                // A nonzero old object at entry+8 is passed to sub_004525B8 before
                                // being replaced. The old word at cursor+4 is handled the same
                                // way, so both slots end up holding the new object.
                                if ((ctx->GetU64(4) == ctx->GetU64(0))) {
                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 52));
                                } else {
                                    ctx->SetU64(31, 0x17F9F8);
                                    sub_004525B8(ctx, ram);
                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 52));
                                }
                                Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(16));
                                ctx->SetU64(31, 0x17FA08);
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(23) + 4));
                                sub_004525B8(ctx, ram);
                                Write32(ctx, ram, ctx->GetU32(23) + 4, ctx->GetU32(16));
                                // With the flag set, mode 1 calls sub_00448FE0 with the new
                                // object, the fourth argument and 1. Mode 2 calls it with 0 and
                                // then with 1; any other mode calls it once with 0.
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 56));
                                bool plainEntry = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 28));
                                if (!plainEntry) {
                                    ctx->SetS32(4, 1);
                                    bool notModeOne = !(ctx->GetU64(3) == ctx->GetU64(4));
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 28));
                                    if (!notModeOne) {
                                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 24));
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        goto finish_attach;
                                    }
                                    ctx->SetS32(3, 2);
                                    bool notModeTwo = !(ctx->GetU64(2) == ctx->GetU64(3));
                                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 24));
                                    if (!notModeTwo) {
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x17FA48);
                                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_00448FE0(ctx, ram);
                                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 24));
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        goto finish_attach;
                                    }
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x17FA60);
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    sub_00448FE0(ctx, ram);
                                    ctx->SetS32(23, (int)ctx->GetS32(23) + 16);
                                    goto next_entry;
                                }
                                // Without the flag the same mode rules apply with register 30 as
                                // the target. Mode 1 goes to the call with 1, mode 2 calls with 0
                                // and then falls into the call with 1, and other modes use
                                // attach_plain with 0.
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 28));
                                ctx->SetS32(2, 1);
                                bool modeOne = ctx->GetU64(4) == ctx->GetU64(2);
                                ctx->SetS32(4, 2);
                                if (!modeOne) {
                                    bool notModeTwoPlain = !(ctx->GetU64(3) == ctx->GetU64(4));
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    if (notModeTwoPlain) {
                                        goto attach_plain;
                                    }
                                    ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x17FA8C);
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    sub_00448FE0(ctx, ram);
                                }
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                            finish_attach:;
                                ctx->SetU64(31, 0x17FA9C);
                                ctx->SetS32(6, 1);
                                sub_00448FE0(ctx, ram);
                                // Every attaching path ends by moving register 23 on to the next
                                // 16-byte list record.
                                ctx->SetS32(23, (int)ctx->GetS32(23) + 16);
                                goto next_entry;
                            attach_plain:;
                                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x17FAB0);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00448FE0(ctx, ram);
                                ctx->SetS32(23, (int)ctx->GetS32(23) + 16);
                            }
                        }
                    next_entry:;
                        // next_entry reloads the index because register 2 has been overwritten;
                        // the advance_index jumps arrive with it already loaded.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 44));
                    advance_index:;
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 36));
                        ctx->SetS32(2, (int)ctx->GetS32(2) + 1);
                        Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(2));
                        // The index is compared as signed against the count at sp+36. Register 4
                        // is reloaded with the group record pointer because the next iteration
                        // reads the entry array base through it.
                        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? (ulong)1 : (ulong)0);
                        moreEntries = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 48));
                    } while (moreEntries);
                }
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 40));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 32));
                // The group index is bumped, compared as signed against sp+32, and saved back to
                // sp+40 for the next group.
                ctx->SetS32(4, (int)ctx->GetS32(4) + 1);
                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(3)) ? (ulong)1 : (ulong)0);
                moreGroups = !(ctx->GetU64(2) == ctx->GetU64(0));
                Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(4));
            } while (moreGroups);
        }
        // The normal exit reloads vector 16 here. The early exits enter lower down at after_8 or
        // after_9, having already reloaded 16, or 16 and 17.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 208));
        after_8:;
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 192));
        after_9:;
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 80));
        // The return address is reloaded from sp+64 and the frame released, then OnReturn receives
        // that address.
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 224);
        OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
