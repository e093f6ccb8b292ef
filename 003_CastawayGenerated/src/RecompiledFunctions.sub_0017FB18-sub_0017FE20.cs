/*
 * Two routines walk a table reached from the object in register 4: its word at offset 380 points
 * to a block whose offsets 80 and 76 give a record count and the base of 32-byte records, each
 * naming a run of 132-byte entries. Both stop early when that pointer is zero or a callback at
 * offset 72 returns nonzero. They may skip a record whose flag, reached via the register-6
 * argument, has bit 8 set. For each entry they call functions through the table at offset 96 of
 * the register-5 argument. sub_0017FE20 only moves the stack pointer and continues in
 * sub_0017FE28.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the walked object in register 4, a second object in register 5 whose table at offset
    /// 96 serves the per-entry calls, and an optional pointer in register 6 that leads to the flag
    /// array.
    /// </summary>
    public static unsafe void sub_0017FB18(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the body must not run,
        // so the function returns before it touches the stack.
        if (RuntimeDispatcher.CheckEntry(0x17fb18, ctx, ram)) return;
        // Reserves a 176-byte frame. Offset 0 holds a local word and offsets 16 to 175 hold saved
        // registers, and the matching add at the exit must release exactly 176.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Registers 16 to 23, 30 and 31 are all overwritten below, so each is saved here and
        // reloaded from the same offset before returning.
        Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        // Adding register 0, the zero register, is a plain copy, so register 16 keeps the
        // register-6 argument while the argument registers are reused.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        // Register 19 keeps the register-4 object for the whole body, and register 17 keeps the
        // register-5 object, so both survive every indirect call.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // A zero word at offset 380 sends control straight to the register restore, and no calls
        // are made.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 380));
        var cond_0018014_jump_002016b4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        var restoredEarly = false;
        if (!cond_0018014_jump_002016b4)
        {
            // The word at offset 72 is a function address. When it is zero the result counts as
            // zero; otherwise it is called with the word at offset 68 as its argument, and its
            // result in register 2 decides whether the walk runs.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 72));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                var jalr_target_0017fb6c = ctx->GetU32(2);
                // Register 31 is set to the address after the call site, so the callee's return
                // lands back here.
                ctx->SetU64(31, 0x17fb6c);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(19) + 68));
                RuntimeDispatcher.CallIndirect(jalr_target_0017fb6c, ctx, ram);
            }
            // A nonzero result skips the whole walk. Register 16 is restored at once, and
            // restoredEarly keeps the common exit from restoring it a second time.
            var cond_0018007c_jump_002016b0 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!cond_0018007c_jump_002016b0)
            {
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 160));
                restoredEarly = true;
            }
            else
            {
                // The pointer at offset 380 is read from memory again after the callback rather
                // than reused from the first check.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 380));
                // Register 30 takes the record count from offset 80 and register 21 the first
                // record from offset 76. With a zero count the cursor stays zero and the loop
                // never runs.
                ctx->SetS32(30, (int)Read32(ctx, ram, ctx->GetU32(2) + 80));
                var cond_0018008c_jump_00201684 = ctx->GetU64(30) == ctx->GetU64(0);
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond_0018008c_jump_00201684)
                {
                    ctx->SetS32(21, (int)Read32(ctx, ram, ctx->GetU32(2) + 76));
                }
                // Frame offset 0 receives the flag-array base. It is zero when the register-6
                // argument is null, and otherwise the word at offset 12 of that argument.
                var cond_001800c8_jump_0020168c = ctx->GetU64(16) == ctx->GetU64(0);
                Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                if (!cond_001800c8_jump_0020168c)
                {
                    ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(16) + 12));
                    Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
                }
                // A count of zero or less skips the loop. Register 4 is the record index and
                // starts at 0.
                var cond_00180118_jump_0017ff4c = ctx->GetS64(30) <= 0;
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond_00180118_jump_0017ff4c)
                {
                    bool cond_0018026c_jump_001802a4;
                    do
                    {
                        // A record's word at offset 12 is a slot number into the flag array. The
                        // value -1 means no slot, and such a record is always processed.
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(21) + 12));
                        ctx->SetS32(2, -1);
                        var cond_0018012c_jump_002016a0 = ctx->GetU64(3) == ctx->GetU64(2);
                        // Loads the flag-array base from the frame before the -1 test. When the
                        // base is zero, no flag is checked and the record is processed.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
                        var skipEntries = false;
                        if (!cond_0018012c_jump_002016a0)
                        {
                            var cond_00180138_jump_002016ec = ctx->GetU64(2) == ctx->GetU64(0);
                            // Shifting left by 6 turns the slot number into a byte offset. Slot 3
                            // lands at 192, so its flag word is read at base plus 252.
                            ctx->SetS32(3, (int)(uint)((uint)ctx->GetU32(3) << 6));
                            if (!cond_00180138_jump_002016ec)
                            {
                                // Registers 23 (next index) and 22 (next record, 32 bytes on) are
                                // set on the skip path as well, because the loop tail reads them
                                // either way.
                                ctx->SetS32(23, ctx->GetS32(4) + 1);
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 60));
                                // Bit 8 of the slot's word at offset 60 marks the record for
                                // skipping. Its entries get no calls, but the index still
                                // advances.
                                ctx->SetU64(2, ctx->GetU64(2) & 8);
                                var cond_00180160_jump_002016c8 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(22, ctx->GetS32(21) + 32);
                                skipEntries = !cond_00180160_jump_002016c8;
                            }
                        }
                        if (!skipEntries)
                        {
                            // The record's word at offset 4 is its entry count. A count of zero or
                            // less makes no calls for this record.
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 4));
                            ctx->SetS32(23, ctx->GetS32(4) + 1);
                            var cond_00180250_jump_001802e0 = ctx->GetS64(2) <= 0;
                            ctx->SetS32(22, ctx->GetS32(21) + 32);
                            if (!cond_00180250_jump_001802e0)
                            {
                                // Register 18 counts entries down, and register 20 is the byte
                                // offset into the record's entry array, growing by 132 per entry.
                                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                                bool cond_001802dc_jump_0017ffb0;
                                do
                                {
                                    // The entry address is rebuilt on each pass from the record's
                                    // base word at offset 0 plus the running offset.
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21)));
                                    ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(20));
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
                                    // An entry whose first word is zero gets no calls but still
                                    // uses one step of the count, so the loop runs exactly count
                                    // times.
                                    if (ctx->GetU64(3) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(18, ctx->GetS32(18) + -1);
                                    }
                                    else
                                    {
                                        // The first call goes through the table at offset 0 of the
                                        // register-4 object. Register 4 becomes that object plus
                                        // the signed 16-bit value at table offset 336, and the
                                        // target is the word at offset 340. An object at 0x1000
                                        // with an adjustment of 8 is passed as 0x1008.
                                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19)));
                                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 336));
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 340));
                                        {
                                        var jalr_target_0017fc10 = ctx->GetU32(2);
                                        ctx->SetU64(31, 0x17fc10);
                                        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(jalr_target_0017fc10, ctx, ram);
                                        }
                                        // The first call's result moves to register 6 and passes
                                        // unchanged as the third argument of the next call.
                                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                                        // The target object is found through the entry's word at
                                        // offset 8. It is the word at offset 20 if that is
                                        // nonzero; otherwise it is the word at offset 20 of the
                                        // structure named at offset 24, or zero when that pointer
                                        // is zero.
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 8));
                                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 20));
                                        var cond_0018000c_jump_002016a8 = ctx->GetU64(4) != ctx->GetU64(0);
                                        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                                        if (!cond_0018000c_jump_002016a8)
                                        {
                                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 24));
                                            var cond_0018001c_jump_00201690 = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                            if (!cond_0018001c_jump_00201690)
                                            {
                                                ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(2) + 20));
                                            }
                                        }
                                        // That object's table at offset 76 supplies the adjustment
                                        // at 16 and the target at 20. The register-5 object is
                                        // passed as the second argument.
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 76));
                                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 16));
                                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20));
                                        {
                                        var jalr_target_0017fc4c = ctx->GetU32(3);
                                        ctx->SetU64(31, 0x17fc4c);
                                        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(jalr_target_0017fc4c, ctx, ram);
                                        }
                                        // The third call uses the table at offset 96 of the
                                        // register-5 object, with the adjustment at 456 and the
                                        // target at 460. Register 5 is zero, and FPU register 12
                                        // holds the 32-bit float bits from entry offset 36.
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 96));
                                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(16) + 36));
                                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 456));
                                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 460));
                                        {
                                        var jalr_target_0017fc68 = ctx->GetU32(3);
                                        ctx->SetU64(31, 0x17fc68);
                                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(jalr_target_0017fc68, ctx, ram);
                                        }
                                        // The table pointer at offset 96 is read again after the
                                        // call. The fourth call uses the adjustment at 192 and the
                                        // target at 196, and passes the entry's first word as its
                                        // second argument.
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 96));
                                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16)));
                                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 192));
                                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 196));
                                        {
                                        var jalr_target_0017fc80 = ctx->GetU32(3);
                                        ctx->SetU64(31, 0x17fc80);
                                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(jalr_target_0017fc80, ctx, ram);
                                        }
                                        ctx->SetS32(18, ctx->GetS32(18) + -1);
                                    }
                                    // The test reads register 18 after its decrement, and the
                                    // offset step follows the test. With a count of 2, the entries
                                    // at offsets 0 and 132 are visited and then the loop stops.
                                    cond_001802dc_jump_0017ffb0 = ctx->GetU64(18) != ctx->GetU64(0);
                                    ctx->SetS32(20, ctx->GetS32(20) + 132);
                                } while (cond_001802dc_jump_0017ffb0);
                            }
                        }
                        // Advances the index and repeats while it is below the count in register
                        // 30, moving register 21 to the next 32-byte record.
                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(30)) ? 1 : 0));
                        cond_0018026c_jump_001802a4 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(21, ctx->GetU64(22) + ctx->GetU64(0));
                    } while (cond_0018026c_jump_001802a4);
                }
            }
        }
        // Restores register 16 unless the early-exit path already did.
        if (!restoredEarly)
        {
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 160));
        }
        // The remaining saved registers come back from the offsets they were stored at, with the
        // return address last.
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16));
        // Releases the 176-byte frame before handing register 31 to the dispatcher as the return
        // target.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Follows the same gating and record walk as sub_0017FB18, but each entry gets only the two
    /// calls through the register-5 object's table, and entries with a zero first word are not
    /// skipped.
    /// </summary>
    public static unsafe void sub_0017FCD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17fcd0, ctx, ram)) return;
        // A 144-byte frame. Register 30 is not touched here, so it is not saved, and offset 0
        // holds the return address instead of a local.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        // Register 16 keeps the register-4 object, register 17 the register-6 argument and
        // register 18 the register-5 object. Registers 16 and 17 are reused for other values once
        // the walk starts.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(23));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // As in sub_0017FB18, a zero pointer at offset 380, or a nonzero result from the callback
        // at offset 72 called with the word at 68, skips the walk.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 380));
        var cond_0017fd58_jump_0020172c = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        var restoredEarly = false;
        if (!cond_0017fd58_jump_0020172c)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 72));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                var jalr_target_0017fd20 = ctx->GetU32(2);
                ctx->SetU64(31, 0x17fd20);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 68));
                RuntimeDispatcher.CallIndirect(jalr_target_0017fd20, ctx, ram);
            }
            var cond_0017fdbc_jump_00201728 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!cond_0017fdbc_jump_00201728)
            {
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 128));
                restoredEarly = true;
            }
            else
            {
                // Reloads the block at offset 380 into register 4. Register 21 takes the count,
                // and register 5 takes the first record, which stays zero when the count is zero.
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 380));
                ctx->SetS32(21, (int)Read32(ctx, ram, ctx->GetU32(4) + 80));
                var cond_0017fdcc_jump_00201734 = ctx->GetU64(21) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond_0017fdcc_jump_00201734)
                {
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(4) + 76));
                }
                // Register 22 holds the flag-array base directly rather than in a frame slot. It
                // is zero when the register-6 argument is null.
                var cond_0017fe10_jump_0020173c = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond_0017fe10_jump_0020173c)
                {
                    ctx->SetS32(22, (int)Read32(ctx, ram, ctx->GetU32(17) + 12));
                }
                var cond_0017fe1c_jump_0017ffcc = ctx->GetS64(21) <= 0;
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond_0017fe1c_jump_0017ffcc)
                {
                    // Register 23 holds the constant -1 that each record's slot number is compared
                    // against.
                    ctx->SetS32(23, -1);
                    bool cond_0017ff0c_jump_0017fe48;
                    do
                    {
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 12));
                        var skipEntries = false;
                        // A slot of -1 goes straight to reading the entry count. Any other slot is
                        // scaled by 64, and when the base in register 22 is nonzero its flag word
                        // at offset 60 is tested for bit 8.
                        if (ctx->GetU64(3) == ctx->GetU64(23))
                        {
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 4));
                        }
                        else
                        {
                            var cond_0017ffdc_jump_0020171c = ctx->GetU64(22) == ctx->GetU64(0);
                            ctx->SetS32(3, (int)(uint)((uint)ctx->GetU32(3) << 6));
                            if (!cond_0017ffdc_jump_0020171c)
                            {
                                ctx->SetS32(20, ctx->GetS32(4) + 1);
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(22));
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 60));
                                ctx->SetU64(2, ctx->GetU64(2) & 8);
                                var cond_0017fff4_jump_00201710 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(19, ctx->GetS32(5) + 32);
                                skipEntries = !cond_0017fff4_jump_00201710;
                            }
                            if (!skipEntries)
                            {
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 4));
                            }
                        }
                        if (!skipEntries)
                        {
                            ctx->SetS32(20, ctx->GetS32(4) + 1);
                            ctx->SetS32(19, ctx->GetS32(5) + 32);
                            var cond_0017feb4_jump_00201740 = ctx->GetS64(2) <= 0;
                            // Register 16 now walks the entries from the record's base word, and
                            // register 16's earlier value is no longer needed.
                            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(5)));
                            if (!cond_0017feb4_jump_00201740)
                            {
                                // Register 17 counts down from the entry count. The table pointer
                                // at offset 96 is fetched once before the first pass and again
                                // after each call.
                                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 96));
                                while (true)
                                {
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(16) + 36));
                                    // The count drops before the calls, so the exit test after the
                                    // second call sees how many entries remain. A count of 1 makes
                                    // exactly one pass.
                                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                                    // For the first call, register 4 is the register-5 object plus
                                    // the signed 16-bit adjustment at table offset 456, and the
                                    // target is at 460. Register 5 is zero, and the float bits
                                    // from entry offset 36 sit in FPU register 12.
                                    ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 456));
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 460));
                                    {
                                    var jalr_target_0017fdbc = ctx->GetU32(3);
                                    ctx->SetU64(31, 0x17fdbc);
                                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(jalr_target_0017fdbc, ctx, ram);
                                    }
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 96));
                                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16)));
                                    ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 192));
                                    // The entry pointer steps by 132 before the second call, after
                                    // the entry's first word has already been read into register 5
                                    // as that call's argument.
                                    ctx->SetS32(16, ctx->GetS32(16) + 132);
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 196));
                                    {
                                    var jalr_target_0017fdd8 = ctx->GetU32(3);
                                    ctx->SetU64(31, 0x17fdd8);
                                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(jalr_target_0017fdd8, ctx, ram);
                                    }
                                    // Leaving here skips the final reload of the table pointer,
                                    // which the next record fetches anew.
                                    var cond_0017ff3c_jump_0017fed0 = ctx->GetU64(17) != ctx->GetU64(0);
                                    if (!cond_0017ff3c_jump_0017fed0) break;
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 96));
                                }
                            }
                        }
                        // Advances the index and repeats while it is below the count in register
                        // 21, moving register 5 to the next record 32 bytes on.
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(21)) ? 1 : 0));
                        cond_0017ff0c_jump_0017fe48 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    } while (cond_0017ff0c_jump_0017fe48);
                }
            }
        }
        // Restores register 16 unless the early-exit path already did.
        if (!restoredEarly)
        {
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 128));
        }
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // Releases the 144-byte frame before returning through register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_0017FE20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17fe20, ctx, ram)) return;
        // Adds 176 to the stack pointer, the same amount sub_0017FB18 reserves, then continues in
        // sub_0017FE28. This function itself makes no OnReturn call.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        sub_0017FE28(ctx, ram);
    }
}
