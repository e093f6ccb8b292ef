/*
 * Selects one of several actions by comparing the second argument against up to four fixed guest
 * addresses through sub_0047C808, where a zero return selects that case. Arguments $4, $5 and $6
 * are copied into $16, $17 and $18 so they survive the calls. $16 is read as a base record with
 * words at offsets 0, 28, 124, 144, 148 and 156 onward, $17 is the compared value and later a
 * 40-byte entry pointer, and $18 goes to sub_003D6C98. The second case has sub_003D6C98 fill two
 * stack words, checks an index below 20 and an entry number against the record, updates the entry,
 * and then calls sub_0027A268 or sub_0027A1D0 only when the words at $16+0 and $16+28 are both
 * nonzero. Every path past the entry check restores the saved registers and the 80-byte frame at
 * L_Epilogue, then hands the return address to RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    // ── sub_002B6C70 ────────────────────────────────────────────
    // Stack frame: 80 bytes

    /// <summary>
    /// Stack frame: 80 bytes
    /// </summary>
    public static void sub_002B6C70(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the whole body before any frame is allocated, so
        // there is nothing on the stack to undo.
        if (RuntimeDispatcher.CheckEntry(0x002B6C70, ctx, ram)) return;

        // Reserves 80 bytes. Saved registers sit at sp+64 (16), sp+48 (17), sp+32 (18) and sp+16
        // (31), and the words at sp+0, sp+4 and sp+8 are scratch slots passed by address to
        // sub_003D6C98.
        ctx->SetS32(29, ctx->GetS32(29) + -80);

        // Each callee-saved register is stored before its argument copy overwrites it; the saves
        // and copies are interleaved, but each store comes before its overwrite.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));

        /* daddu $16, $4, $0 */
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));

        /* daddu $17, $5, $0 */
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));

        /* daddu $18, $6, $0 */
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));

        /* lui $4, 77 */
        ctx->SetS32(4, 5046272);

        // Register 31 must be saved because every call below overwrites it with a return address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));

        // As a jal would, 31 is set to the guest address just after the call site (0x002B6C70 +
        // 44) before the callee is invoked; every call below follows the same pattern.
        ctx->SetU64(31, 2845852ul);

        /* addiu $4, $4, -8800 */
        ctx->SetS32(4, ctx->GetS32(4) + -8800);

        // First comparison: $4 is 0x004D0000 - 8800 and $5 still holds the caller's second
        // argument. A zero in $2 takes the else branch; any other value falls through to the
        // second comparison.
        sub_0047C808(ctx, ram);

        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // Only the upper half is loaded here; the second comparison adds -8816 to it after the
            // if.
            ctx->SetS32(4, 5046272);
        }
        else
        {
            /* $5 = 0x004D0000 (delay) */
            ctx->SetS32(5, 5046272);

            /* daddu $4, $18, $0 */
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

            /* addiu $5, $5, -27088 */
            ctx->SetS32(5, ctx->GetS32(5) + -27088);

            // Zeroes the scratch word at sp+0, whose address is passed in $6, so it holds a
            // defined value whatever sub_003D6C98 does with it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));

            ctx->SetU64(31, 2845884ul);

            /* daddu $6, $29, $0 */
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));

            // Called with $4 = the saved third argument, $5 = 0x004D0000 - 27088 and $6 = sp.
            sub_003D6C98(ctx, ram);

            /* $5 = lw[0] (delay) */
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));

            ctx->SetU64(31, 2845896ul);

            /* daddu $4, $16, $0 */
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

            // The word left at sp+0 is passed in $5, with the base record in $4; the function
            // returns after this call.
            sub_002B77F0(ctx, ram);

            {
                // _cg is always 1, so this block always restores register 16 and jumps to the
                // shared epilogue.
                int _cg = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                if (_cg != 0) goto L_Epilogue;
            }
        }

        /* daddu $5, $17, $0 */
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));

        ctx->SetU64(31, 2845916ul);

        /* addiu $4, $4, -8816 */
        ctx->SetS32(4, ctx->GetS32(4) + -8816);

        // Second comparison, against 0x004D0000 - 8816, with $5 = the saved second argument.
        sub_0047C808(ctx, ram);

        // $4 is reset to 0x004D0000 on both outcomes because the third comparison after the block
        // below builds its address from it.
        bool secondMatched = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);

        if (!secondMatched)
        {
            /* $5 = 0x004D0000 (delay) */
            ctx->SetS32(5, 5046272);

            /* daddu $4, $18, $0 */
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

            /* addiu $5, $5, -18808 */
            ctx->SetS32(5, ctx->GetS32(5) + -18808);

            // Both scratch words at sp+4 and sp+8 are zeroed before the call and passed by address
            // in $6 and $7.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));

            /* sw $0, 8($29) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));

            /* ori $6, $29, 4 */
            ctx->SetU64(6, ctx->GetU64(29) | 4ul);

            ctx->SetU64(31, 2845956ul);

            /* ori $7, $29, 8 */
            ctx->SetU64(7, ctx->GetU64(29) | 8ul);

            // $4 = the saved third argument, $5 = 0x004D0000 - 18808. Below, the word at sp+4 is
            // used as an index that must be under 20, and the word at sp+8 as an entry number.
            sub_003D6C98(ctx, ram);

            /* $3 = lw[8] (delay) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));

            // A negative entry number at sp+8 skips the entry update and goes straight to the
            // index check that follows this if.
            if (ctx->GetS64(3) < 0L)
            {
                /* $3 = lw[4] (delay) */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            }
            else
            {
                /* $2 = lw[148] (delay) */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));

                /* slt $2, $3, $2 */
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));

                // The entry number is in range when it is below the word at $16+148 (signed). For
                // example, with a limit of 5, entry 4 is accepted and entry 5 goes to the fallback
                // path.
                bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);

                /* $4 = lw[4] (delay) */
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));

                if (!outOfRange)
                {
                    /* sltiu $2, $4, 20 */
                    ctx->SetU64(2, (ulong)(ctx->GetU64(4) < 20ul ? 1 : 0));

                    // The compare is unsigned, so a negative index also counts as too large. For
                    // example, index 20 and index -1 both leave without any change.
                    bool indexTooLarge = ctx->GetU64(2) == ctx->GetU64(0);

                    /* $2 = sll($4, 2) (delay) */
                    ctx->SetS32(2, (int)ctx->GetU32(4) << 2);

                    // $2 already holds index*4 from the delay-slot shift and addresses the
                    // per-index word at $16+156+index*4.
                    if (indexTooLarge) goto L_RestoreS0;

                    /* daddu $2, $16, $2 */
                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));

                    /* addiu $4, $0, 40 */
                    ctx->SetS32(4, 40);

                    // Entry offset = entry number * 40, so records in the array at $16+144 are 40
                    // bytes apart; entry 3, for example, gives offset 120. Only the low 32 bits go
                    // to $4, while LO and HI keep the split product.
                    long _mult_tmp = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                    ctx->LO = (ulong)(int)_mult_tmp;
                    ctx->HI = (ulong)(int)(_mult_tmp >> 32);
                    ctx->SetS32(4, (int)_mult_tmp);

                    // Stores the entry number in the per-index slot $16+156+index*4 before the
                    // entry itself is touched.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 156u, ctx->GetU32(3));

                    /* lw $3, 144($16) */
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));

                    /* daddu $17, $3, $4 */
                    ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(4));

                    /* lw $2, 4($17) */
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));

                    /* daddiu $5, $17, 8 */
                    ctx->SetS32(5, ctx->GetS32(17) + 8);

                    ctx->SetU64(31, 2846036ul);

                    /* lw $4, 12($2) */
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));

                    // Called with $4 = the word at offset 12 of the object that entry+4 points to,
                    // and $5 = entry+8.
                    sub_0019E6C0(ctx, ram);

                    /* lw $6, 8($17) */
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));

                    // The word at entry+8 is read after sub_0019E6C0 returns, so anything that
                    // call stores there decides which of the two notify paths runs.
                    bool entryEmpty = ctx->GetU64(6) == ctx->GetU64(0);

                    /* $2 = lw[4] (delay) */
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));

                    if (!entryEmpty)
                    {
                        /* lui $3, 77 */
                        ctx->SetS32(3, 5046272);

                        /* addiu $3, $3, -3416 */
                        ctx->SetS32(3, ctx->GetS32(3) + -3416);

                        /* lw $4, 0($16) */
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

                        /* sll $2, $2, 2 */
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);

                        /* daddu $2, $2, $3 */
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));

                        // $5 gets the index-th word of the table at 0x004D0000 - 3416, whichever
                        // way this test goes.
                        bool ownerMissing = ctx->GetU64(4) == ctx->GetU64(0);

                        /* lw $5, 0($2) */
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));

                        if (!ownerMissing)
                        {
                            /* lw $4, 28($16) */
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));

                            // sub_0027A268 runs only when both $16+0 and $16+28 are nonzero, with
                            // $4 = the word at $16+28, $6 = the entry+8 word, $7 = the word at
                            // $16+124 and $8 = 0.
                            if (ctx->GetU64(4) != ctx->GetU64(0))
                            {
                                /* lw $7, 124($16) */
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));

                                ctx->SetU64(31, 2846100ul);

                                /* daddu $8, $0, $0 */
                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));

                                sub_0027A268(ctx, ram);
                            }
                        }

                        ctx->SetU64(31, 2846108ul);

                        /* lw $4, 8($17) */
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));

                        // Runs whether or not the notify above happened, with $4 = the entry+8
                        // word reloaded.
                        sub_004525B8(ctx, ram);

                        {
                            // _cg is always 1, so $4 gets 0x00510000 and control joins
                            // L_ResolveSlot, skipping the empty-entry path.
                            int _cg = 1;
                            /* lui $4, 81 */
                            ctx->SetS32(4, 5308416);
                            if (_cg != 0) goto L_ResolveSlot;
                        }
                    }

                    /* lui $3, 77 */
                    ctx->SetS32(3, 5046272);

                    /* addiu $3, $3, -3416 */
                    ctx->SetS32(3, ctx->GetS32(3) + -3416);

                    /* lw $4, 0($16) */
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

                    /* sll $2, $2, 2 */
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);

                    /* daddu $2, $2, $3 */
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));

                    // Empty-entry path: the table lookup is the same, but the notify goes through
                    // sub_0027A1D0 with a fixed $6 constant instead of the entry value.
                    bool ownerAbsent = ctx->GetU64(4) == ctx->GetU64(0);

                    /* lw $5, 0($2) */
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));

                    if (!ownerAbsent)
                    {
                        /* lw $4, 28($16) */
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));

                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            // When the word at $16+28 is zero the notify is skipped, but slot
                            // resolution still runs.
                            ctx->SetS32(4, 5308416);
                            goto L_ResolveSlot;
                        }

                        // $6 is built from this upper value ORed with 65396; each sub_0027A1D0
                        // call here gets the same constant unless the per-slot path supplies its
                        // own.
                        ctx->SetS32(6, -1617756160);

                        /* lw $7, 124($16) */
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));

                        /* ori $6, $6, 65396 */
                        ctx->SetU64(6, ctx->GetU64(6) | 65396ul);

                        ctx->SetU64(31, 2846176ul);

                        /* daddu $8, $0, $0 */
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));

                        sub_0027A1D0(ctx, ram);
                    }

                    ctx->SetS32(4, 5308416);

                    // Both notify paths meet here with $4 = 0x00510000. $18 starts at -1, which as
                    // an unsigned 64-bit value is never below 10, so any failed lookup counts as
                    // out of range.
                    L_ResolveSlot: ;

                    /* addiu $18, $0, -1 */
                    ctx->SetS32(18, -1);

                    /* addiu $4, $4, 19376 */
                    ctx->SetS32(4, ctx->GetS32(4) + 19376);

                    ctx->SetU64(31, 2846196ul);

                    /* addiu $4, $4, 200 */
                    ctx->SetS32(4, ctx->GetS32(4) + 200);

                    // Called with $4 = 0x00510000 + 19376 + 200. A zero return, or a zero word at
                    // entry+4, leaves $18 at -1.
                    sub_0034E240(ctx, ram);

                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        /* sltiu $2, $18, 10 */
                        ctx->SetU64(2, (ulong)(ctx->GetU64(18) < 10ul ? 1 : 0));
                    }
                    else
                    {
                        /* $5 = lw[4] (delay) */
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));

                        if (ctx->GetU64(5) == ctx->GetU64(0))
                        {
                            /* sltiu $2, $18, 10 */
                            ctx->SetU64(2, (ulong)(ctx->GetU64(18) < 10ul ? 1 : 0));
                        }
                        else
                        {
                            ctx->SetU64(31, 2846224ul);

                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));

                            // $4 = sub_0034E240's result and $5 = the word at entry+4. The
                            // returned value becomes the slot number in $18 and is accepted only
                            // if it is below 10.
                            sub_00202058(ctx, ram);

                            /* daddu $18, $2, $0 */
                            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));

                            /* sltiu $2, $18, 10 */
                            ctx->SetU64(2, (ulong)(ctx->GetU64(18) < 10ul ? 1 : 0));
                        }
                    }

                    bool slotOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);

                    /* lw $3, 4($29) */
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));

                    // An out-of-range slot sends control to the fallback, which uses the table at
                    // 0x004D0000 - 3016 with the fixed $6 constant instead of a per-slot value.
                    if (slotOutOfRange) goto L_LoadIndex;

                    ctx->SetS32(4, 5046272);

                    /* lui $5, 77 */
                    ctx->SetS32(5, 5046272);

                    /* addiu $4, $4, -3016 */
                    ctx->SetS32(4, ctx->GetS32(4) + -3016);

                    /* addiu $5, $5, -3776 */
                    ctx->SetS32(5, ctx->GetS32(5) + -3776);

                    /* sll $3, $3, 2 */
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);

                    /* sll $2, $18, 2 */
                    ctx->SetS32(2, (int)ctx->GetU32(18) << 2);

                    /* daddu $3, $3, $4 */
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));

                    // $5 = the index-th word of the table at 0x004D0000 - 3016, and $6 = the
                    // slot-th word of the table at 0x004D0000 - 3776. For example, index 2 and
                    // slot 7 read offsets 8 and 28.
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));

                    /* lw $5, 0($3) */
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));

                    /* lw $3, 0($16) */
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

                    bool ownerNull = ctx->GetU64(3) == ctx->GetU64(0);

                    /* lw $6, 0($2) */
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));

                    // When the word at $16+0 is zero nothing is notified, and the function only
                    // restores and returns.
                    if (ownerNull) goto L_RestoreS0;

                    /* lw $4, 28($16) */
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));

                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        // Same restore as L_RestoreS0, then straight to the epilogue.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                        goto L_Epilogue;
                    }

                    {
                        int _cg = 1;
                        /* lw $7, 124($16) */
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                        // Always jumps, so the call at L_NotifyHandler uses the per-slot $6 rather
                        // than the constant.
                        if (_cg != 0) goto L_NotifyHandler;
                    }
                }

                /* $3 = lw[4] (delay) */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            }

            // Reached when the entry number at sp+8 was negative or not below the limit at
            // $16+148. $3 holds the sp+4 index, which must be below 20 unsigned.
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 20ul ? 1 : 0));

            bool valueTooLarge = ctx->GetU64(2) == ctx->GetU64(0);

            ctx->SetS32(2, 5046272);

            if (valueTooLarge) goto L_RestoreS0;

            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);

            ctx->SetS32(2, ctx->GetS32(2) + -3416);

            /* lw $4, 0($16) */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));

            // When the word at $16+0 is zero this goes to L_LoadIndex, where the same test at
            // L_BuildFallback also fails, so nothing is called.
            bool baseMissing = ctx->GetU64(4) == ctx->GetU64(0);

            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));

            if (!baseMissing)
            {
                /* lw $4, 28($16) */
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));

                bool handlerMissing = ctx->GetU64(4) == ctx->GetU64(0);

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));

                // A zero at $16+28 skips the first notify. $2 already holds the index, so the
                // reload at L_LoadIndex is bypassed.
                if (handlerMissing) goto L_BuildFallback;

                ctx->SetS32(6, -1617756160);

                /* lw $7, 124($16) */
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));

                /* ori $6, $6, 65396 */
                ctx->SetU64(6, ctx->GetU64(6) | 65396ul);

                ctx->SetU64(31, 2846380ul);

                /* daddu $8, $0, $0 */
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));

                // The first notify on this path uses the table at 0x004D0000 - 3416 and the
                // second, at L_NotifyHandler, uses 0x004D0000 - 3016; both get the same fixed $6.
                sub_0027A1D0(ctx, ram);
            }

            // $2 may hold a call result or a compare flag at this point, so the index is reloaded
            // from sp+4.
            L_LoadIndex: ;

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));

            // Fallback notify: $5 = the index-th word of the table at 0x004D0000 - 3016, sent only
            // if the words at $16+0 and $16+28 are both nonzero.
            L_BuildFallback: ;

            ctx->SetS32(3, 5046272);

            ctx->SetS32(3, ctx->GetS32(3) + -3016);

            /* lw $4, 0($16) */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);

            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));

            bool fallbackBaseMissing = ctx->GetU64(4) == ctx->GetU64(0);

            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));

            if (fallbackBaseMissing) goto L_RestoreS0;

            /* lw $4, 28($16) */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));

            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                goto L_Epilogue;
            }

            ctx->SetS32(6, -1617756160);

            /* lw $7, 124($16) */
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));

            /* ori $6, $6, 65396 */
            ctx->SetU64(6, ctx->GetU64(6) | 65396ul);

            // Shared final notify: $4 = the word at $16+28, $5 and $6 come from the path that
            // jumped here, $7 = the word at $16+124 and $8 = 0.
            L_NotifyHandler: ;

            ctx->SetU64(31, 2846444ul);

            /* daddu $8, $0, $0 */
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));

            sub_0027A1D0(ctx, ram);

            {
                int _cg = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                if (_cg != 0) goto L_Epilogue;
            }
        }

        /* daddu $5, $17, $0 */
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));

        ctx->SetU64(31, 2846464ul);

        /* addiu $4, $4, -8792 */
        ctx->SetS32(4, ctx->GetS32(4) + -8792);

        // Third comparison, against 0x004D0000 - 8792. A zero return ends the function with no
        // further calls.
        sub_0047C808(ctx, ram);

        bool thirdMissed = ctx->GetU64(2) == ctx->GetU64(0);

        /* daddu $5, $17, $0 */
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));

        if (!thirdMissed)
        {
            /* lui $4, 77 */
            ctx->SetS32(4, 5046272);

            ctx->SetU64(31, 2846484ul);

            /* addiu $4, $4, -8776 */
            ctx->SetS32(4, ctx->GetS32(4) + -8776);

            // Fourth comparison, against 0x004D0000 - 8776. Only a zero result leads to
            // sub_002C0BA0, with the base record in $4.
            sub_0047C808(ctx, ram);

            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                goto L_Epilogue;
            }

            ctx->SetU64(31, 2846500ul);

            /* daddu $4, $16, $0 */
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

            sub_002C0BA0(ctx, ram);
        }

        // Most exits land here. Register 16 gets its own label because some branches restore it
        // themselves and then jump straight to L_Epilogue.
        L_RestoreS0: ;

        /* lqc2 $vf16, 64($29) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));

        L_Epilogue: ;

        // Restores 17, 18 and the return address from the slots written at entry, then releases
        // the 80-byte frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // Hands the restored return address to the dispatcher instead of returning straight to a
        // caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
