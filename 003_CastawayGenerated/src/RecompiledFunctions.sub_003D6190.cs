/*
 * Implements a guest-side formatter. It walks a zero-terminated format string and passes each run
 * of ordinary bytes to an output routine, which arrives as the first argument; each byte 37 starts
 * a directive. For a directive, sub_003D5728 fills a spec record at the bottom of the frame and
 * advances the cursor. The conversion index from that record picks a handler through a guest jump
 * table, the handler fetches an argument from a cursor of 8-byte slots, and the value becomes text
 * via sub_003D5C78, sub_003D5EF8, a string scan or a one-byte path. Shared field emission then
 * applies width, padding mode and a leading sign byte, calling the output routine with the second
 * argument as its context. Any zero return from that routine makes the whole call return -1;
 * otherwise the result is the running total of literal, field and echoed lengths kept in r22.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Guest arguments arrive in r4..r7: r4 is the output routine address (kept in r23), r5 a value
    /// handed back to that routine as its third argument (kept in r19), r6 the format cursor (kept
    /// in r20), and r7 a pointer to the argument cursor record (saved at sp+564). The result is
    /// left in r2.
    /// </summary>
    public static unsafe void sub_003D6190(CpuContext* ctx, byte* ram)
    {
        // A true result from the dispatcher means this entry is handled elsewhere, so nothing
        // below runs, not even the frame setup.
        if (RuntimeDispatcher.CheckEntry(4022672u, ctx, ram))
        {
            return;
        }

        // branch captures each condition before the next statement runs, because the guest tests a
        // branch before its delay slot, and that slot often overwrites a compared register, such
        // as r2 being reloaded right after a compare.
        bool branch;
        uint target;

        // Reserves a 768-byte frame: r16..r23 and r30 are stored as full 128-bit values at
        // 624..752 and r31 at 608, and the epilogue reads them back from the same offsets before
        // undoing this adjustment.
        ctx->SetS32(29, ctx->GetS32(29) + -768); // addiu
        // r2 becomes 2147418112 and the ori below fills the low 16 bits, giving 2147483647; stored
        // at sp+16, this is the 'no limit' value that the string cases compare against before
        // bounding a scan.
        ctx->SetS32(2, 2147418112); // lui
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 640u, ctx->GetVec(23)); // sq
        ctx->SetU64(2, ctx->GetU64(2) | 65535UL); // ori
        // r23 holds the output routine for every jalr below; r19 and r20 are filled from r5 and r6
        // just after this, and all three stay live across calls because saved registers are only
        // restored at the end.
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        ctx->SetS32(3, 1); // addiu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2)); // sw
        // Vector r4 becomes all zero here and is stored to sp+592 below, so the 128-bit signed
        // argument slot starts cleared.
        ctx->SetVec(4, ctx->GetVec(0) | ctx->GetVec(0)); // por
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 704u, ctx->GetVec(19)); // sq
        // sp+32 is a scratch buffer; its address is saved at sp+568, and the one-byte conversions
        // write their single character there.
        ctx->SetS32(2, ctx->GetS32(29) + 32); // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 688u, ctx->GetVec(20)); // sq
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // daddu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 672u, ctx->GetVec(21)); // sq
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0)); // daddu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 656u, ctx->GetVec(22)); // sq
        // r21 = sp+552 is the end bound handed to the number converters; the text length is later
        // taken as r21 - start - 1.
        ctx->SetS32(21, ctx->GetS32(29) + 552); // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 624u, ctx->GetVec(30)); // sq
        // r22 is the running total returned on success; it starts at 0.
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 752u, ctx->GetVec(16)); // sq
        // r30 starts as a zero vector and later receives 128-bit unsigned arguments.
        ctx->SetVec(30, ctx->GetVec(0) | ctx->GetVec(0)); // por
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 736u, ctx->GetVec(17)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 720u, ctx->GetVec(18)); // sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 608u, ctx->GetU64(31)); // sd
        // Every argument fetch loads the word at the address saved here as the current argument
        // address, uses it, and writes it back 8 higher, so each argument, whatever its width,
        // consumes one 8-byte slot.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 564u, ctx->GetU32(7)); // sw
        // Spec record at sp: offset 0 is the padding mode (0 pads on the right, 2 pads with byte
        // 48 after a leading sign byte, other nonzero values pad on the left with byte 32), 12 the
        // field width, 16 the limit, 20 the size code and 24 the conversion index. The parser
        // receives sp, and these fields are read after it returns.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(3)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0)); // sw
        // sp+576 and sp+584 hold the fetched signed and unsigned values; they start at zero.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 576u, ctx->GetU64(0)); // sd
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 584u, ctx->GetU64(0)); // sd
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 592u, ctx->GetVec(4)); // sq
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 568u, ctx->GetU32(2)); // sw
        // Enters at the shared test, so a format whose first byte is zero returns 0 without
        // calling anything.
        goto L_loadNext;

        // r3 holds the current byte zero-extended; shifting left and then arithmetically right by
        // 24 sign-extends it, matching the lb loads used in the compares below.
        L_nextSegment:
        ctx->SetS32(2, (int)ctx->GetU32(3) << 24); // sll
        ctx->SetS32(3, ctx->GetS32(2) >> 24); // sra
        // r18 starts as the scan pointer at the current format position; a zero byte skips
        // scanning and leaves a zero-length run.
        branch = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0)); // daddu
        if (!branch)
        {
            // Byte 37 right at the cursor means the literal run is empty (r17 = 0), so nothing is
            // flushed before the directive.
            ctx->SetS32(2, 37); // addiu
            branch = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(17, ctx->GetS32(18) - ctx->GetS32(20)); // subu
            if (branch)
            {
                goto L_flushLiteral;
            }
            ctx->SetS32(3, 37); // addiu
            ctx->SetS32(18, ctx->GetS32(18) + 1); // addiu
            // Advances r18 until it reaches a zero byte or a byte 37; r17 is recomputed each pass,
            // so an exit on a zero byte leaves the run length already set. Example: two other
            // bytes followed by 37 stop r18 at r20+2, giving r17 = 2.
            while (true)
            {
                ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18))); // lb
                branch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(17, ctx->GetS32(18) - ctx->GetS32(20)); // subu
                if (branch)
                {
                    goto L_flushLiteral;
                }
                // Stopping at byte 37 leaves r18 on the directive start, which the parser call
                // below relies on.
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    break;
                }
                ctx->SetS32(18, ctx->GetS32(18) + 1); // addiu
            }
        }
        // Reached only after the loop stops on byte 37 or after a zero first byte; in both cases
        // the run length is the distance scanned.
        ctx->SetS32(17, ctx->GetS32(18) - ctx->GetS32(20)); // subu

        L_flushLiteral:
        branch = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // daddu
        if (!branch)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu
            target = ctx->GetU32(23); // jalr
            // r31 is set to the guest address just past this call site, the value a jalr would
            // leave, before control goes through the dispatcher.
            ctx->SetU64(31, 4022904);
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0)); // daddu
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            // The run length is added to the total before the failure test; on failure -1 is
            // returned and the total is dropped.
            ctx->SetS32(22, ctx->GetS32(22) + ctx->GetS32(17)); // addu
            if (branch)
            {
                goto L_fail;
            }
            // Consumes the flushed run, so r20 and r18 now both point at the byte that stopped the
            // scan.
            ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0)); // daddu
        }
        // r18 points at either a zero byte or byte 37; zero ends the string through the shared
        // test, which reads r20, equal to r18 whether or not a flush happened.
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18))); // lb
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu
        if (branch)
        {
            goto L_loadNext;
        }
        // The parser gets the directive start (r4 = r18), the spec record (r5 = sp) and the slot
        // holding the argument cursor pointer (r6 = sp+564).
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // daddu
        ctx->SetU64(31, 4022940);
        ctx->SetS32(6, ctx->GetS32(29) + 564); // addiu
        sub_003D5728(ctx, ram);
        // The parser's r2 result becomes the new format cursor r20, so r18..r20 spans the
        // directive text, used later if it has to be echoed raw.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u)); // lw
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0)); // daddu
        // Conversion indexes 0..120 go through a 121-entry table of words at 5242880 - 7808 =
        // 5235072; an index of 121 or more skips this block and takes the raw-echo path.
        ctx->SetU64(2, ctx->GetU64(3) < 121UL ? 1UL : 0UL); // sltiu
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5242880); // lui
        if (!branch)
        {
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2); // sll
            ctx->SetS32(2, ctx->GetS32(2) + -7808); // addiu
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw
            target = ctx->GetU32(4);
            // Only table words that name one of the eight handlers below stay in this method; any
            // other word goes to the dispatcher, and this method returns without running its
            // epilogue.
            switch (target)
            {
                case 4022984u: goto L_convSigned;
                case 4023188u: goto L_convUnsigned;
                case 4023372u: goto L_convFloat;
                case 4023496u: goto L_convString;
                case 4023848u: goto L_convCount;
                case 4023960u: goto L_convChar;
                case 4023996u: goto L_convPercent;
                case 4024016u: goto L_emitRaw;
                default:
                    RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                    return;
            }

            // The size code at sp+20 picks how the signed argument is read: 3, 8 and 13 load 64
            // bits into sp+576, 4 and 14 load 128 bits into sp+592, and every other code loads 32
            // bits, sign-extended, into sp+576.
            L_convSigned:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)); // lw
            ctx->SetS32(2, 4); // addiu
            branch = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 3); // addiu
            if (!branch)
            {
                branch = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 8); // addiu
                if (!branch)
                {
                    branch = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetS32(2, 13); // addiu
                    if (branch)
                    {
                        goto L_signedMod13;
                    }
                }
                // 64-bit load: the slot address is read from the cursor, the cursor is bumped by
                // 8, and then the doubleword at the old address is loaded.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564u)); // lw
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
                ctx->SetS32(3, ctx->GetS32(4) + 8); // addiu
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); // sw
                ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4))); // ld
                goto L_signedStore;

                // Reached for codes other than 4, 3 and 8; separates 13 (64-bit), 14 (128-bit,
                // below) and everything else (32-bit).
                L_signedMod13:
                branch = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetS32(2, 14); // addiu
                if (!branch)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564u)); // lw
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
                    ctx->SetS32(3, ctx->GetS32(4) + 8); // addiu
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); // sw
                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4))); // ld
                    goto L_signedStore;
                }
                branch = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564u)); // lw
                if (branch)
                {
                    goto L_signedWord;
                }
            }
            // 128-bit load for codes 4 and 14; the value is kept only at sp+592.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564u)); // lw
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
            ctx->SetS32(3, ctx->GetS32(4) + 8); // addiu
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); // sw
            ctx->SetVec(4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4))); // lq
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 592u, ctx->GetVec(4)); // sq
            goto L_signedFormat;

            // r2 already holds the cursor record pointer; lw sign-extends the 32-bit value to 64
            // bits before it is stored.
            L_signedWord:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
            ctx->SetS32(3, ctx->GetS32(4) + 8); // addiu
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); // sw
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw

            L_signedStore:
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 576u, ctx->GetU64(4)); // sd

            // Only code 4 substitutes the low 64 bits saved at sp+592; every other code passes the
            // doubleword at sp+576 as the value in r5.
            L_signedFormat:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)); // lw
            ctx->SetS32(2, 4); // addiu
            branch = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 576u)); // ld
            if (!branch)
            {
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 592u)); // ld
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // daddu
                ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0)); // daddu
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // daddu
                goto L_signedCall;
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // daddu
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0)); // daddu

            // The converter receives the spec record (r4), the value (r5) and the end bound r21
            // (r6).
            L_signedCall:
            ctx->SetU64(31, 4023180);
            sub_003D5C78(ctx, ram);
            // The converter's r2 result, kept in r16, is the first byte of the produced text, or
            // zero when it produced none.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // daddu
            goto L_checkDigits;

            // Codes 3 and 13 load 64 bits into sp+584, codes 4 and 14 load 128 bits into r30
            // without storing them, and all other codes, 8 included, load 32 bits zero-extended
            // with lwu.
            L_convUnsigned:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)); // lw
            ctx->SetS32(2, 3); // addiu
            branch = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(2, 4); // addiu
            if (!branch)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564u)); // lw
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
                ctx->SetS32(3, ctx->GetS32(4) + 8); // addiu
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); // sw
                ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4))); // ld
                goto L_unsignedStore;
            }
            branch = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 13); // addiu
            if (!branch)
            {
                branch = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetS32(2, 14); // addiu
                if (!branch)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564u)); // lw
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
                    ctx->SetS32(3, ctx->GetS32(4) + 8); // addiu
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); // sw
                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4))); // ld
                    goto L_unsignedStore;
                }
                branch = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564u)); // lw
                if (branch)
                {
                    goto L_unsignedWord;
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564u)); // lw
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
            ctx->SetS32(3, ctx->GetS32(4) + 8); // addiu
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); // sw
            // The 128-bit unsigned value stays in r30 only; sp+584 keeps its previous contents on
            // this path.
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4))); // lq
            goto L_unsignedFormat;

            L_unsignedWord:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
            ctx->SetS32(3, ctx->GetS32(4) + 8); // addiu
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); // sw
            ctx->SetZ32(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lwu

            L_unsignedStore:
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 584u, ctx->GetU64(4)); // sd

            // Code 4 passes the low 64 bits of r30 through r2; other codes, 14 included, pass
            // sp+584 to the same converter used by the signed case.
            L_unsignedFormat:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)); // lw
            ctx->SetS32(2, 4); // addiu
            branch = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 584u)); // ld
            if (!branch)
            {
                ctx->SetVec(2, ctx->GetVec(0) | ctx->GetVec(30)); // por
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // daddu
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // daddu
                goto L_unsignedCall;
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // daddu

            L_unsignedCall:
            ctx->SetU64(31, 4023364);
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0)); // daddu
            sub_003D5C78(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // daddu
            goto L_checkDigits;

            // Size code 8 takes the float from the argument cursor like other conversions; any
            // other code first tries an area in the record r4 points to, where the word at offset
            // 36 is an index.
            L_convFloat:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)); // lw
            ctx->SetS32(2, 8); // addiu
            branch = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564u)); // lw
            if (!branch)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564u)); // lw
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
                ctx->SetS32(3, ctx->GetS32(4) + 8); // addiu
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); // sw
                // Reads the 32-bit float bits from the old slot address and advances the cursor by
                // 8, as with integers.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lwc1
                goto L_floatFormat;
            }
            // When that index n is 0 or more, the value comes from r4 + 4 + 4n and n - 1 is stored
            // back; e.g. n = 2 reads offset 12 and leaves 1. A negative index falls through to the
            // cursor at offset 0, which advances by 8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u)); // lw
            branch = ctx->GetS64(3) < 0L;
            ctx->SetS32(2, (int)ctx->GetU32(3) << 2); // sll
            if (!branch)
            {
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu
                ctx->SetS32(3, ctx->GetS32(3) + -1); // addiu
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)); // lwc1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(3)); // sw
                goto L_floatFormat;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lwc1
            ctx->SetS32(2, ctx->GetS32(2) + 8); // addiu
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw

            L_floatFormat:
            ctx->SetFpuBits(12, ctx->GetFpuBits(0)); // mov.s
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // daddu
            ctx->SetU64(31, 4023476);
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0)); // daddu
            sub_003D5EF8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // daddu

            L_checkDigits:
            branch = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(21) - ctx->GetS32(16)); // subu
            if (branch)
            {
                goto L_emitRaw;
            }
            // Length is r21 - r16 - 1; e.g. a start 4 bytes before r21 gives 3.
            ctx->SetS32(17, ctx->GetS32(2) + -1); // addiu
            goto L_emitField;

            L_convString:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)); // lw
            ctx->SetS32(2, 9); // addiu
            branch = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564u)); // lw
            if (!branch)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
                ctx->SetS32(3, ctx->GetS32(4) + 8); // addiu
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); // sw
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw
                branch = ctx->GetU64(16) != ctx->GetU64(0);
                ctx->SetS32(2, 2147418112); // lui
                if (!branch)
                {
                    ctx->SetS32(2, 5242880); // lui
                    ctx->SetS32(16, ctx->GetS32(2) + -7816); // addiu
                    ctx->SetS32(2, 2147418112); // lui
                }
                // When the limit at sp+16 is not 2147483647, the scan also stops at r16 + limit
                // (r4); a limit of 0 gives length 0 without reading past the first byte.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)); // lw
                ctx->SetU64(2, ctx->GetU64(2) | 65535UL); // ori
                branch = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(3)); // addu
                if (!branch)
                {
                    ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16))); // lb
                    branch = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
                    if (branch)
                    {
                        goto L_wideLength;
                    }
                    // The limit is added as a byte offset, so for example a limit of 4 admits at
                    // most 2 units.
                    ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(4) ? 1UL : 0UL); // sltu
                    branch = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(16)); // subu
                    if (branch)
                    {
                        goto L_wideHalve;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 2); // addiu
                    // Only the first byte of each 2-byte unit is tested for zero while r3 steps by
                    // 2; r2 ends as the byte distance from r16.
                    while (true)
                    {
                        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))); // lb
                        branch = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL); // sltu
                        if (branch)
                        {
                            goto L_wideLength;
                        }
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + 2); // addiu
                    }
                    ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(16)); // subu
                    goto L_wideHalve;
                }
                // With no limit, the scan runs until the first byte of a unit is zero.
                ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16))); // lb
                branch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
                if (!branch)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 2); // addiu
                    while (true)
                    {
                        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))); // lb
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + 2); // addiu
                    }
                }

                L_wideLength:
                ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(16)); // subu

                L_wideHalve:
                ctx->SetS32(3, (int)ctx->GetU32(2) >>> 31); // srl
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu
                ctx->SetS32(17, ctx->GetS32(2) >> 1); // sra
                goto L_emitField;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
            ctx->SetS32(3, ctx->GetS32(4) + 8); // addiu
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); // sw
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw
            branch = ctx->GetU64(16) != ctx->GetU64(0);
            ctx->SetS32(2, 2147418112); // lui
            if (!branch)
            {
                ctx->SetS32(2, 5242880); // lui
                ctx->SetS32(16, ctx->GetS32(2) + -7816); // addiu
                ctx->SetS32(2, 2147418112); // lui
            }
            // Same limit check as the 2-byte path, but here r3 is the byte address r16 + limit.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)); // lw
            ctx->SetU64(2, ctx->GetU64(2) | 65535UL); // ori
            branch = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3)); // addu
            if (!branch)
            {
                ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16))); // lb
                branch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
                if (branch)
                {
                    goto L_narrowLength;
                }
                // Bounded byte scan; e.g. a limit of 3 on five nonzero bytes stops with r5 at
                // r16+3, so r17 = 3.
                ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(3) ? 1UL : 0UL); // sltu
                branch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(17, ctx->GetS32(5) - ctx->GetS32(16)); // subu
                if (branch)
                {
                    goto L_emitField;
                }
                ctx->SetS32(5, ctx->GetS32(5) + 1); // addiu
                while (true)
                {
                    ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))); // lb
                    branch = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(3) ? 1UL : 0UL); // sltu
                    if (branch)
                    {
                        goto L_narrowLength;
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(5, ctx->GetS32(5) + 1); // addiu
                }
                ctx->SetS32(17, ctx->GetS32(5) - ctx->GetS32(16)); // subu
                goto L_emitField;
            }
            // With no limit, the length is simply the distance to the first zero byte.
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16))); // lb
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
            if (!branch)
            {
                ctx->SetS32(5, ctx->GetS32(5) + 1); // addiu
                while (true)
                {
                    ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))); // lb
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(5, ctx->GetS32(5) + 1); // addiu
                }
            }

            L_narrowLength:
            ctx->SetS32(17, ctx->GetS32(5) - ctx->GetS32(16)); // subu
            goto L_emitField;

            // Takes a destination pointer from the argument cursor and stores the running total
            // r22 there. Nothing is output, and the total is not changed.
            L_convCount:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564u)); // lw
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw
            ctx->SetS32(2, ctx->GetS32(4) + 8); // addiu
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2)); // sw
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)); // lw
            // Size codes 0..4 pick a store width from a 5-entry table at 5242880 - 7312 = 5235568;
            // codes 5 and up fall out of the block to the 32-bit store.
            ctx->SetU64(2, ctx->GetU64(3) < 5UL ? 1UL : 0UL); // sltiu
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw
            if (!branch)
            {
                ctx->SetS32(2, 5242880); // lui
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2); // sll
                ctx->SetS32(2, ctx->GetS32(2) + -7312); // addiu
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw
                target = ctx->GetU32(4);
                switch (target)
                {
                    case 4023908u: goto L_countByte;
                    case 4023916u: goto L_countHalf;
                    case 4023924u: goto L_countDword;
                    case 4023932u: goto L_countQuad;
                    case 4023952u: goto L_countWord;
                    default:
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return;
                }

                L_countByte:
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)(ctx->GetU32(22))); // sb
                goto L_loadNext;

                L_countHalf:
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)(ctx->GetU32(22))); // sh
                goto L_loadNext;

                L_countDword:
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(22)); // sd
                goto L_loadNext;

                L_countQuad:
                ctx->SetU64(3, ctx->GetU64(22) + ctx->GetU64(0)); // daddu
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0)); // daddu
                ctx->SetVec(2, ctx->GetVec(0) | ctx->GetVec(4)); // por
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(16), ctx->GetVec(2)); // sq
                goto L_loadNext;
            }

            L_countWord:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(22)); // sw
            goto L_loadNext;

            L_convChar:
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 564u)); // lw
            ctx->SetS32(17, 1); // addiu
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 568u)); // lw
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
            ctx->SetS32(2, ctx->GetS32(4) + 8); // addiu
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2)); // sw
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))); // lbu
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)(ctx->GetU32(3))); // sb
            goto L_emitField;

            L_convPercent:
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 568u)); // lw
            ctx->SetS32(2, 37); // addiu
            ctx->SetS32(17, 1); // addiu
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)(ctx->GetU32(2))); // sb
            goto L_emitField;
        }

        L_emitRaw:
        ctx->SetS32(17, ctx->GetS32(20) - ctx->GetS32(18)); // subu
        branch = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(22, ctx->GetS32(22) + ctx->GetS32(17)); // addu
        if (branch)
        {
            goto L_loadNext;
        }
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // daddu
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu
        target = ctx->GetU32(23); // jalr
        ctx->SetU64(31, 4024044);
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0)); // daddu
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // On success, the byte at the new cursor is loaded and the loop resumes at the shared
        // test, skipping the reload at L_loadNext.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20))); // lb
            goto L_testNext;
        }

        L_fail:
        ctx->SetS32(2, -1); // addiu
        goto L_epilogue;

        L_emitField:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
        branch = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0)); // daddu
        if (!branch)
        {
            // Mode 2 pads with byte 48; if the text starts with byte 43, 45 or 32, that byte is
            // emitted first so the padding follows it. The byte stays counted in r18 while r16 and
            // r17 move past it. Example: width 6 and 3 bytes starting with 45 give 1 byte, then 3
            // pad bytes, then the last 2, for 6 in all.
            ctx->SetS32(2, 2); // addiu
            branch = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(2, 32); // addiu
            if (!branch)
            {
                ctx->SetS32(2, 48); // addiu
                branch = ctx->GetU64(16) == ctx->GetU64(0);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 560u, (byte)(ctx->GetU32(2))); // sb
                if (branch)
                {
                    goto L_loadWidth;
                }
                ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16))); // lb
                ctx->SetS32(2, 43); // addiu
                branch = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 45); // addiu
                if (!branch)
                {
                    branch = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 32); // addiu
                    if (!branch)
                    {
                        branch = ctx->GetU64(3) != ctx->GetU64(2);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u)); // lw
                        if (branch)
                        {
                            goto L_padLeft;
                        }
                    }
                }
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
                ctx->SetS32(5, 1); // addiu
                target = ctx->GetU32(23); // jalr
                ctx->SetU64(31, 4024144);
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0)); // daddu
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                branch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(17, ctx->GetS32(17) + -1); // addiu
                if (branch)
                {
                    goto L_fail;
                }
                ctx->SetS32(16, ctx->GetS32(16) + 1); // addiu
                goto L_loadWidth;
            }
            // Any other nonzero mode pads with byte 32.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 560u, (byte)(ctx->GetU32(2))); // sb

            L_loadWidth:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u)); // lw

            L_padLeft:
            ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL); // slt
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(29) + 560); // addiu
            if (!branch)
            {
                do
                {
                    ctx->SetS32(5, 1); // addiu
                    target = ctx->GetU32(23); // jalr
                    ctx->SetU64(31, 4024196);
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0)); // daddu
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    branch = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u)); // lw
                    if (branch)
                    {
                        goto L_fail;
                    }
                    ctx->SetS32(18, ctx->GetS32(18) + 1); // addiu
                    ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL); // slt
                    branch = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(29) + 560); // addiu
                } while (branch);
            }
        }
        // An empty body skips output but still goes through right padding and counting.
        branch = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u)); // lw
        if (!branch)
        {
            // Conversion index 83 with size code 9 bypasses the output routine and writes straight
            // into the record r19 points to: word 0 a buffer base, word 4 a position, word 8 a
            // limit.
            ctx->SetS32(2, 83); // addiu
            branch = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
            if (!branch)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)); // lw
                ctx->SetS32(2, 9); // addiu
                branch = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu
                if (branch)
                {
                    goto L_emitBody;
                }
                // r7 becomes r17 if position + r17 is within the limit, else limit - position;
                // e.g. position 10, limit 12 and length 5 give 2.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u)); // lw
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u)); // lw
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(17)); // addu
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); // lw
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(2) ? 1UL : 0UL); // sltu
                ctx->SetS32(7, ctx->GetS32(3) - ctx->GetS32(4)); // subu
                branch = ctx->GetU64(5) == ctx->GetU64(0);
                if (ctx->GetU64(2) == 0UL)
                {
                    ctx->SetU64(7, ctx->GetU64(17)); // movz
                }
                // With a nonzero base, r7 bytes are written starting at base + position, each the
                // first byte of a successive 2-byte unit of the text.
                if (!branch)
                {
                    ctx->SetS32(6, ctx->GetS32(5) + ctx->GetS32(4)); // addu
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
                    branch = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
                    if (!branch)
                    {
                        do
                        {
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))); // lbu
                            ctx->SetS32(5, ctx->GetS32(5) + 1); // addiu
                            ctx->SetS32(4, ctx->GetS32(4) + 2); // addiu
                            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(7) ? 1UL : 0UL); // sltu
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)(ctx->GetU32(3))); // sb
                            branch = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(6, ctx->GetS32(6) + 1); // addiu
                        } while (branch);
                    }
                }
                // The position advances by r7 even when the base is zero; r18 still counts the
                // full length, so the total is not reduced by the clipping.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u)); // lw
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7)); // addu
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(2)); // sw
                goto L_padRight;
            }
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu

            L_emitBody:
            target = ctx->GetU32(23); // jalr
            ctx->SetU64(31, 4024360);
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0)); // daddu
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, -1); // addiu
            if (branch)
            {
                goto L_epilogue;
            }
        }

        L_padRight:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(22, ctx->GetS32(22) + ctx->GetS32(18)); // addu
        }
        else
        {
            // Mode 0 pads with byte 32 from sp+561 until r18 reaches the width, then adds r18,
            // which is then the larger of text length and width.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u)); // lw
            ctx->SetS32(2, 32); // addiu
            ctx->SetU64(3, ctx->GetS64(18) < ctx->GetS64(3) ? 1UL : 0UL); // slt
            branch = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 561u, (byte)(ctx->GetU32(2))); // sb
            if (!branch)
            {
                ctx->SetS32(4, ctx->GetS32(29) + 561); // addiu
                while (true)
                {
                    ctx->SetS32(5, 1); // addiu
                    target = ctx->GetU32(23); // jalr
                    ctx->SetU64(31, 4024420);
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0)); // daddu
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    branch = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u)); // lw
                    if (branch)
                    {
                        goto L_fail;
                    }
                    ctx->SetS32(18, ctx->GetS32(18) + 1); // addiu
                    ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL); // slt
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(4, ctx->GetS32(29) + 561); // addiu
                }
            }
            ctx->SetS32(22, ctx->GetS32(22) + ctx->GetS32(18)); // addu
        }

        L_loadNext:
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20))); // lb

        L_testNext:
        branch = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20))); // lbu
        if (branch)
        {
            goto L_nextSegment;
        }
        // Success result: the accumulated total.
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0)); // daddu

        L_epilogue:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 752u)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 736u)); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 720u)); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 704u)); // lq
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 688u)); // lq
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 672u)); // lq
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 656u)); // lq
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 640u)); // lq
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 624u)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 608u)); // ld
        // Pops the frame and returns to the guest address in r31 through the dispatcher.
        ctx->SetS32(29, ctx->GetS32(29) + 768); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
