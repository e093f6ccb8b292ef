/*
 * Resolves a key object for the command record in r6, asks the first list element that accepts it
 * for a container, and runs the case that a 14-word jump table selects, returning 1, 0 or -1 in
 * r2. Handlers come from tables in which slot +N pairs a signed halfword at N with a function
 * address at N+4; the halfword is added to the object pointer to form r4. Most cases encode
 * command bytes into (code, value) halfword pairs at sp+0 and sp+2 for sub_00235968, and failed
 * lookups store a code at the object's +72 and call its error handler.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs arrive in guest registers, not C# parameters. r4 is the object: its table pointer is
    /// at word +80, an error-code halfword is at +72, and two cases read a halfword at +114. r5
    /// points at a record whose signed halfword +4 is an index. r6 points at the command, whose
    /// bytes +0 to +3 and whose field at +4 steer every branch. ram is the guest memory that every
    /// Read and Write goes through.
    /// </summary>
    public static void sub_0023A9D0(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this routine's own guest address, 2337232 (0x23A9D0). When it
        // answers true the method returns at once, before the stack frame is built, so nothing
        // below runs and no register is restored.
        if (CheckEntry(2337232u, ctx, ram)) return;
        // Opens a 240-byte frame on the guest stack held in r29 (sp); the exit adds 240 back.
        // Frame use: sp+0 and sp+2 hold the (code, value) pair, sp+4 a product read back after
        // sub_00235968, sp+16 to sp+48 per-case output words, sp+56 the result, sp+64 and sp+68
        // scratch, and sp+80 to sp+239 the saved registers.
        ctx->SetS32(29, ctx->GetS32(29) - 0xf0);
        // r3 = 1 is the default result. It reaches sp+56 a few steps later, and every path that
        // ends at L144 returns whatever that slot holds by then.
        ctx->SetS32(3, 1);
        // Registers r16 to r23 and r30 are saved as full 128-bit values and r31 as 64 bits. L145
        // and L146 read each one back from the same offset, so the save list and the restore list
        // must change together.
        Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(20));
        // r19 holds the incoming object for the whole routine. r4 is copied into it only after
        // r19's old value was saved on the line above; the same save-before-overwrite order
        // protects r20 and r22 below.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(22));
        // r20 starts at zero and later holds the object whose word +8 is the key for the list scan
        // at L3. If it is still zero at the check after the bit-6 lookup, no such object was
        // found.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(16));
        // r22 keeps the command pointer from r6 for the cases below. Some branches reuse r22 for
        // other values after their last read of the command.
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(23));
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(30));
        // Only 64 bits of the return address r31 are saved, at sp+80; OnReturn later uses the
        // restored value.
        Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        // Bit 6 of command byte +1 picks the lookup branch: the byte is shifted right by 6 and
        // masked with 1. Example: 0x47 gives 1, so the bit-6-set branch runs; 0x87 gives 2 & 1 =
        // 0, so the other branch runs.
        ctx->SetZ32(2, Read8(ctx, ram, ctx->GetU32(22) + 1));
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 6);
        ctx->SetU64(2, ctx->GetU64(2) & 1);
        var cr1 = ctx->GetU64(2) == ctx->GetU64(0);
        // The default 1 is stored in the result slot at sp+56; nothing above this line reads that
        // slot.
        Write64(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU64(3));
        if (!cr1)
        {
            // Bit 6 set: r5 becomes the signed halfword at the record's +4, used as an index. r3
            // gets the word at 81*0x10000 + 0xffffa6ac, an address that wraps in 32 bits to
            // 0x50A6AC. r30 keeps the 81*0x10000 base, which L3 and the kind-2 range check use to
            // reach the same global.
            ctx->SetS32(2, 81 * 0x10000);
            ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0xffffa6ac));
            // An index of zero or less skips the lookup, leaves r20 at zero and leads to the error
            // with code 56.
            var cr2 = ctx->GetS64(5) <= 0;
            ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            if (!cr2)
            {
                // r3 points at a start word and an end word, and (end - start) >> 2 is the number
                // of 4-byte entries. Example: start 0x1000 and end 0x100C give 12 >> 2 = 3
                // entries.
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 4));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                // Count and index are compared unsigned; when the count is smaller, no entry is
                // read. r2 is set to index - 1 in between, so the entry lies at start + (index -
                // 1) * 4 and the index counts from 1. Example: with 3 entries, index 3 reads start
                // + 8 and index 4 reads nothing.
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(5) ? 1UL : 0);
                var cr3 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(5) + -1);
                if (!cr3)
                {
                    // Scales the zero-based position by 4 and loads the pointer stored there into
                    // r20.
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }
            // A non-zero r20 goes straight to L3. r4 is loaded with the 81*0x10000 base on both
            // paths, because the error path below adds the flag offset to it.
            var cr4 = ctx->GetU64(20) != ctx->GetU64(0);
            ctx->SetS32(4, 81 * 0x10000);
            if (cr4)
                goto L3;
            // No object: the flag word at 81*0x10000 + 0xffffa900 (0x50A900 after wrapping) is set
            // to 1. Code 56 goes into r3 for the +72 halfword and into r5 as the handler's
            // argument, and r2 takes the object's table pointer from its word +80. L139 then calls
            // the handler and returns -1.
            ctx->SetS32(2, 1);
            Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900, ctx->GetU32(2));
            ctx->SetS32(3, 56);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 80));
            ctx->SetS32(5, 56);
            goto L139;
        }
        // Bit 6 clear: the same halfword index selects from a different vector. Its start and end
        // words sit at +0x2088 and +0x208C inside the object that the global word at 81*0x10000 +
        // 0xffffa684 points to.
        ctx->SetS32(2, 81 * 0x10000);
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(5) + 4));
        // An index of zero or less falls through to r5 = 0 below, and so to error code 21.
        var cr5 = ctx->GetS64(5) <= 0;
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 0xffffa684));
        if (!cr5)
        {
            // The count is again (end - start) >> 2, because each entry is 4 bytes.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x2088));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x208c));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // This comparison is signed, unlike the unsigned one in the bit-6 branch. Example:
            // with 5 entries, index 5 gives 5 < 5 false, so L1 reads start + 16; index 6 gives
            // true and r5 becomes zero.
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(5) ? 1UL : 0);
            var cr6 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(5) + -1);
            if (cr6) goto L1;
        }
        // Out of range or non-positive index: r5 is cleared, so the check at L2 takes the error
        // path.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        goto L2;
    // L0: the list element whose test returned non-zero becomes r5, the object that L4 asks for
    // the container.
    L0:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        goto L4;
    L1:
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
    L2:
        var cr7 = ctx->GetU64(5) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!cr7)
        {
            ctx->SetS32(4, 81 * 0x10000);
            Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900, ctx->GetU32(2));
            ctx->SetS32(3, 21);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 80));
            ctx->SetS32(5, 21);
            goto L139;
        }
        // Calls slot +16 of the entry's table, which is found at the entry's word +80. The signed
        // halfword at table+16 is added to the entry to form r4, and the word at table+20 is the
        // function. Before each call, r31 is loaded with a fixed guest address; r31 is the
        // register the exit hands to OnReturn.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 80));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20));
        var cr8 = ctx->GetU32(2);
        ctx->SetU64(31, 2337532UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        CallIndirect(cr8, ctx, ram);
        // A zero result takes the error tail with code 28.
        var cr9 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 81 * 0x10000);
        if (!cr9)
        {
            ctx->SetS32(2, 1);
            Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900, ctx->GetU32(2));
            ctx->SetS32(3, 28);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 80));
            ctx->SetS32(5, 28);
            goto L139;
        }
        // The word at +1424 of the returned object becomes r20, the key holder for the scan. r30
        // gets the 81*0x10000 base, just as in the bit-6 branch.
        ctx->SetS32(20, (int)Read32(ctx, ram, ctx->GetU32(2) + 1424));
        ctx->SetS32(30, 81 * 0x10000);
    // L3: both branches arrive here with r20 non-zero. sub_002518A8 is called with the global word
    // at 0x50A6AC in r4, and its r2 result is kept in r18 as the number of list positions to try.
    // r17, the position, starts at zero.
    L3:
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(30) + 0xffffa6ac));
        ctx->SetU64(31, 2337588UL);
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002518A8(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // A count of zero or less skips the loop, and L4 then runs with r5 = 0.
        var cr10 = ctx->GetS64(18) <= 0;
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cr10)
        {
            // Each pass gives sub_002518C0 the global word in r4 and the position r17 in r5, and
            // takes its r2 result as element r16.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(30) + 0xffffa6ac));
            while (true)
            {
                ctx->SetU64(31, 2337616UL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002518C0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // The element's table is its word +0, not +80 as for the vector entries above.
                // Slot +104 is called with r5 = word +8 of r20, the key.
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(20) + 8));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 104));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 108));
                var cr11 = ctx->GetU32(2);
                ctx->SetU64(31, 2337644UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                CallIndirect(cr11, ctx, ram);
                var cr12 = ctx->GetU64(2) != ctx->GetU64(0);
                // The position is advanced before the exit test, so the loop covers positions 0 to
                // r18 - 1. A non-zero answer leaves through L0 with that element. Example: with
                // r18 = 3 and a match at position 1, the loop stops after positions 0 and 1 were
                // tried.
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                if (cr12)
                    goto L0;
                // The bound comparison is signed. The global word is reloaded into r4 because it
                // must be passed again to sub_002518C0.
                ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(18) ? 1UL : 0);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    break;
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(30) + 0xffffa6ac));
            }
            // No element answered non-zero, so r5 = 0 reaches L4.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        }
    L4:
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 376));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 380));
        var cr13 = ctx->GetU32(2);
        ctx->SetU64(31, 2337688UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        CallIndirect(cr13, ctx, ram);
        // The signed command byte +0 selects the case. Values 0 to 13 index a table of 14 words at
        // 76*0x10000 - 20320 (0x4BB0A0). Values of 14 and above, and negative bytes (which compare
        // as huge unsigned numbers), skip to L144 and return the stored 1.
        ctx->SetS32(3, (int)((sbyte)Read8(ctx, ram, ctx->GetU32(22))));
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(3) < 14UL ? 1UL : 0);
        var cr14 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 76 * 0x10000);
        if (cr14)
            goto L144;
        // Entry address = table + byte * 4; for example, byte 3 reads the word at 0x4BB0AC. The
        // word read is treated as a guest code address.
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + -20320);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3)));
        var cr15 = ctx->GetU32(4);
        // Each known target address maps to a label; the three bounds only split the switch into
        // smaller groups.
        if (cr15 <= 2342288)
        {
            switch (cr15)
            {
            case 2337732:
                goto L5;
            case 2338692:
                goto L21;
            case 2340272:
                goto L52;
            case 2341272:
                goto L67;
            case 2341440:
                goto L71;
            case 2341880:
                goto L79;
            case 2342288:
                goto L87;
            }
        }
        else if (cr15 <= 2343556)
        {
            switch (cr15)
            {
            case 2342692:
                goto L95;
            case 2343124:
                goto L103;
            case 2343556:
                goto L111;
            }
        }
        else if (cr15 <= 2344280)
        {
            switch (cr15)
            {
            case 2343988:
                goto L119;
            case 2344280:
                goto L124;
            }
        }
        else
        {
            switch (cr15)
            {
            case 2344504:
                goto L129;
            case 2344952:
                goto L137;
            }
        }
        // An address that matches none of the labels goes to JumpIndirect, and this method then
        // returns at once without running the restore at L146.
        JumpIndirect(cr15, ctx, ram);
        return;
    L5:
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 2));
        var cr16 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!cr16)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L7;
        }
        // r2 was set to 1 just before, so this tests b == 1, which stores value 0 with code 10.
        var cr17 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr17)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L8;
        }
        // Each range test masks the difference to 8 bits and checks that it is below 8, so a byte
        // under the range wraps high and fails. Example: b = 5 gives 3 and stores (8, 3); b = 12
        // gives 10 and moves on.
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr18 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr18)
        {
            // Second range, 10 to 17. Example: b = 12 gives 2, so (25, 2) is stored.
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr19 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr19)
            {
                // Third range, 18 to 25. Example: b = 20 gives 2 and is stored as (9, 2); b = 26
                // gives 8 and falls to L6.
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr20 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr20)
                    goto L6;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L8;
    L6:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L7:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L8:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // Shifting left 16 and then arithmetically right 16 sign-extends the 16-bit value: 0xFF9C
        // becomes -100, while 74 stays 74.
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(9, ctx->GetS32(29) + 4);
        ctx->SetU64(31, 2337904UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        // The sp+4 halfword, sign-extended, becomes r16. Byte +1 is read again, and its low three
        // bits, the kind, pick what happens next.
        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(5, 1);
        ctx->SetZ32(4, Read8(ctx, ram, ctx->GetU32(22) + 1));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
        ctx->SetU64(3, ctx->GetU64(4) & 7UL);
        // Kind 1 falls through to the code after this block, kinds 0, 2 and 3 branch inside it,
        // and kinds 4 to 7 return the stored result.
        var cr21 = ctx->GetU64(3) == ctx->GetU64(5);
        ctx->SetS32(16, ctx->GetS32(2) >> 16);
        if (!cr21)
        {
            // A kind below 2 that is not 1 is kind 0, which goes to L9 with the stored result
            // already loaded.
            ctx->SetU64(2, ctx->GetS64(3) < 2 ? 1UL : 0);
            var cr22 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!cr22)
            {
                var cr23 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(29) + 56));
                if (cr23)
                    goto L9;
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 224));
                goto L146;
            }
            // Kind 2 goes to L16 and kind 3 to L20.
            var cr24 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 3);
            if (cr24)
                goto L16;
            var cr25 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(29) + 56));
            if (cr25)
                goto L20;
            // Kinds 4 to 7: r16 is restored here because L146 restores only r17 and above; r2
            // already holds the stored result.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 224));
            goto L146;
        L9:
            ctx->SetS32(2, (int)ctx->GetU32(4) >>> 7);
            var cr26 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 81 * 0x10000);
            if (!cr26)
            {
                // Bit 7 set: r16 is a 1-based index into the +0x2088/+0x208C vector, as in the
                // main bit-6-clear lookup. A zero, negative or too-large index leaves r5 at zero.
                var cr27 = ctx->GetS64(16) <= 0;
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 0xffffa684));
                if (!cr27)
                {
                    // The count is (end - start) >> 2, compared signed with r16; r2 = r16 - 1 then
                    // becomes the zero-based position at L10.
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x2088));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x208c));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(16) ? 1UL : 0);
                    var cr28 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(16) + -1);
                    if (cr28)
                        goto L10;
                }
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                goto L11;
            L10:
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
            L11:
                var cr29 = ctx->GetU64(5) != ctx->GetU64(0);
                // No entry: error code 51 through the error tail, result -1.
                ctx->SetS32(4, 81 * 0x10000);
                if (!cr29)
                {
                    ctx->SetS32(2, 1);
                    Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900, ctx->GetU32(2));
                    ctx->SetS32(3, 51);
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 80));
                    ctx->SetS32(5, 51);
                    goto L139;
                }
                // sub_001F9908 gets the container in r4 and the vector entry in r5.
                ctx->SetU64(31, 2338096UL);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                sub_001F9908(ctx, ram);
                ctx->SetS32(3, 1);
                goto L14;
            }
            // Bit 7 clear: sub_001F9798 gets the container in r4 and the command word +4 in r5.
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(22) + 4));
            ctx->SetU64(31, 2338116UL);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            sub_001F9798(ctx, ram);
            ctx->SetS32(3, 1);
            goto L14;
        }
        // Kind 1: shifting byte +1 left by 24 puts bit 7 in the sign bit, so a non-negative r2
        // means bit 7 is clear. In that case the container's count byte +0 is read into r3 and
        // control goes to L15.
        ctx->SetS32(2, (int)ctx->GetU32(4) << 24);
        if (!(ctx->GetS64(2) < 0))
        {
            ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(21)));
            goto L15;
        }
        // Bit 7 set: the same 1-based lookup by r16 in the +0x2088 vector.
        ctx->SetS32(2, 81 * 0x10000);
        var cr30 = ctx->GetS64(16) <= 0;
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 0xffffa684));
        if (!cr30)
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x2088));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x208c));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(16) ? 1UL : 0);
            var cr31 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(16) + -1);
            if (cr31)
                goto L12;
        }
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        goto L13;
    L12:
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
    L13:
        var cr32 = ctx->GetU64(5) != ctx->GetU64(0);
        ctx->SetS32(4, 81 * 0x10000);
        // No entry gives error code 51 here too.
        if (!cr32)
        {
            ctx->SetS32(2, 1);
            Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900, ctx->GetU32(2));
            ctx->SetS32(3, 51);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 80));
            ctx->SetS32(5, 51);
            goto L139;
        }
        // sub_001F9CB8 gets the container and the entry, and r3 = 1 is offered as the result.
        ctx->SetU64(31, 2338240UL);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_001F9CB8(ctx, ram);
        ctx->SetS32(3, 1);
    // L14: the result slot gets r3 when the called routine returned non-zero in r2, and 0
    // otherwise; L144 then returns it.
    L14:
        if (ctx->GetU64(2) == 0UL)
            ctx->SetU64(3, ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU64(3));
        goto L144;
    L15:
        ctx->SetU64(2, ctx->GetU64(3) < 32UL ? 1UL : 0);
        var cr33 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(22) + 4));
        if (cr33)
            goto L50;
        // The count byte is raised by one. sub_003C03B0 is then called with 52 in r4, and
        // sub_0024F428 with that call's r2 result in r4 and the command word +4 in r5; its r2
        // result, r6, is the item to append. Example: a count of 31 becomes 32, and a count of 32
        // read here returns 0.
        ctx->SetS32(2, ctx->GetS32(3) + 1);
        ctx->SetS32(4, 52);
        ctx->SetU64(31, 2338284UL);
        Write8(ctx, ram, ctx->GetU32(21), (byte)ctx->GetU32(2));
        sub_003C03B0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2338296UL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0024F428(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        // The item pointer is stored at sp+0 on all three branches; a zero item is stored as zero.
        if (ctx->GetU64(6) == ctx->GetU64(0))
        {
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        }
        else
        {
            ctx->SetS32(2, (short)Read16(ctx, ram, ctx->GetU32(6)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
            }
            else
            {
                // An item whose first halfword is zero is stamped with the current value of the
                // global halfword at 73*0x10000 + 9616, which is then raised by one in 16 bits.
                // Example: counter 7 stamps 7 and becomes 8; counter 0xFFFF stamps -1 and becomes
                // 0.
                ctx->SetS32(2, 73 * 0x10000);
                ctx->SetZ32(3, Read16(ctx, ram, ctx->GetU32(2) + 9616));
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 9616));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                Write16(ctx, ram, ctx->GetU32(6), (ushort)ctx->GetU32(4));
                Write16(ctx, ram, ctx->GetU32(2) + 9616, (ushort)ctx->GetU32(3));
                Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
            }
        }
        // Append: r4 = container + 4 is the range header. The end word (container + 8) is compared
        // unsigned with the limit word (container + 12).
        ctx->SetS32(4, ctx->GetS32(21) + 4);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 8));
        // Room left: the item is written at the old end and the end word moves up by 4, then L49
        // stores 1. Example: with end 0x2008 and limit 0x2010, the item is written at 0x2008 and
        // end becomes 0x200C.
        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 8));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Write32(ctx, ram, ctx->GetU32(21) + 8, ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(6));
            goto L49;
        }
        // No room: sub_00240620 gets the header in r4, the end in r5, and in r6 the address sp
        // where the item was stored. The result is 1 afterwards.
        ctx->SetU64(31, 2338404UL);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00240620(ctx, ram);
        ctx->SetS32(2, 1);
        goto L51;
    L16:
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 3));
        var cr34 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 3);
        if (!cr34)
        {
            ctx->SetS32(3, 11);
            goto L18;
        }
        // Examples for byte +3: b = 9 gives (8, 7); b = 17 gives (25, 7); b = 25 gives (9, 7).
        var cr35 = ctx->GetU64(3) != ctx->GetU64(5);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr35)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L19;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr36 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr36)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr37 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr37)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr38 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr38)
                    goto L17;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L19;
    L17:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L18:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L19:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(9, ctx->GetS32(29) + 4);
        ctx->SetU64(31, 2338580UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        // The second product is sign-extended into r6, and bit 7 of byte +1 is tested again.
        ctx->SetZ32(3, Read16(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetZ32(2, Read8(ctx, ram, ctx->GetU32(22) + 1));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 7);
        var cr39 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, ctx->GetS32(3) >> 16);
        // Bit 7 set: sub_001F9608 gets the container, the first product r16 in r5 and the second
        // product in r6.
        if (!cr39)
        {
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 2338616UL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001F9608(ctx, ram);
            ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(29) + 56));
            goto L145;
        }
        // Bit 7 clear: the command halfword +4, sign-extended, replaces r16 in r5. The result read
        // back is the stored one.
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(22) + 4));
        ctx->SetU64(31, 2338636UL);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_001F9608(ctx, ram);
        ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(29) + 56));
        goto L145;
    L20:
        ctx->SetS32(2, (int)ctx->GetU32(4) << 24);
        if (!(ctx->GetS64(2) < 0))
        {
            // Bit 7 clear: sub_001F9DB8 gets the container and the command halfword +4.
            ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(22) + 4));
        }
        else
        {
            // Bit 7 set: sub_001F9DB8 gets the container and the first product r16. Both branches
            // return the stored result.
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 2338668UL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001F9DB8(ctx, ram);
            ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(29) + 56));
            goto L145;
        }
        ctx->SetU64(31, 2338684UL);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_001F9DB8(ctx, ram);
        ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(29) + 56));
        goto L145;
    L21:
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 2));
        var cr40 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!cr40)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L23;
        }
        var cr41 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr41)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L24;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr42 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr42)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr43 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr43)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr44 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr44)
                    goto L22;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L24;
    L22:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L23:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L24:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(9, ctx->GetS32(29) + 4);
        ctx->SetU64(31, 2338864UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        // The r5 = 1 set here is also the comparison value for the b == 1 tests in the kind-2 and
        // kind-1 ladders below.
        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(5, 1);
        ctx->SetZ32(4, Read8(ctx, ram, ctx->GetU32(22) + 1));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
        ctx->SetU64(3, ctx->GetU64(4) & 7UL);
        var cr45 = ctx->GetU64(3) == ctx->GetU64(5);
        ctx->SetS32(16, ctx->GetS32(2) >> 16);
        if (!cr45)
        {
            ctx->SetU64(2, ctx->GetS64(3) < 2 ? 1UL : 0);
            var cr46 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!cr46)
            {
                // Kind 0 goes to L25; as in L5, r2 already holds the stored result for the exit
                // taken by kinds 4 to 7.
                var cr47 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(29) + 56));
                if (cr47)
                    goto L25;
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 224));
                goto L146;
            }
            var cr48 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 3);
            if (cr48)
                goto L39;
            var cr49 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(29) + 56));
            if (cr49)
                goto L44;
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 224));
            goto L146;
        L25:
            ctx->SetS32(2, (int)ctx->GetU32(4) >>> 7);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                goto L45;
            }
            // Bit 7 clear: bit 5 of byte +1 decides. Example: byte 0x20 gives 1 and takes the
            // lookup below; 0x01 gives 0 and takes the scan at L34.
            ctx->SetU64(2, ctx->GetU64(4) >> 5);
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            var cr50 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 81 * 0x10000);
            if (cr50)
                goto L34;
            // Bit 5 set: r16 is used as a 1-based index into the +0x2088 vector and is replaced by
            // the entry, or by zero when out of range.
            var cr51 = ctx->GetS64(16) <= 0;
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 0xffffa684));
            if (!cr51)
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x2088));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x208c));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(16) ? 1UL : 0);
                var cr52 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(16) + -1);
                if (cr52)
                    goto L26;
            }
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            goto L27;
        L26:
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(2)));
        L27:
            ctx->SetS32(2, 81 * 0x10000);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x4ea4));
            var cr53 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (cr53)
                goto L29;
            goto L30;
        L28:
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            goto L31;
        L29:
            ctx->SetU64(31, 2339068UL);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 1424));
            sub_00250DE8(ctx, ram);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 376));
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(3) + 380));
            var cr54 = ctx->GetU32(5);
            ctx->SetU64(31, 2339088UL);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            CallIndirect(cr54, ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        L30:
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                Write64(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU64(0));
                goto L144;
            }
            // A zero r5 also stores 0, via L32. Otherwise r3 = r5 + 4 is the header of r5's range.
            var cr55 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(5) + 4);
            if (cr55)
                goto L32;
            // The key r18 is the word at +28 of the object found at the entry's word +232. r16
            // walks r5's range from start toward end, r19 keeps the header so the end can be read
            // again, and r17 counts positions from zero.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 232));
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(18, (int)Read32(ctx, ram, ctx->GetU32(2) + 28));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 4));
            // An empty range skips the loop and gives r5 = -1, and so result 0.
            var cr56 = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cr56)
            {
                bool cr57;
                do
                {
                    // Each element's table is its word +4. Slot +24 is called, and a result equal
                    // to r18 goes to L28 with the position still in r17.
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 24));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 28));
                    var cr58 = ctx->GetU32(2);
                    ctx->SetU64(31, 2339160UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    CallIndirect(cr58, ctx, ram);
                    var cr59 = ctx->GetU64(2) == ctx->GetU64(18);
                    // The pointer moves to the next word before the match test, but r17 is
                    // advanced only after it, so L28 receives the 0-based position of the match.
                    // Example: a match on the third element gives 2.
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    if (cr59)
                        goto L28;
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 4));
                    cr57 = ctx->GetU64(16) != ctx->GetU64(2);
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                } while (cr57);
            }
            // The range was exhausted, and -1 marks that there was no match.
            ctx->SetS32(5, -1);
        L31:
            var cr60 = ctx->GetS64(5) >= 0;
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            if (cr60)
                goto L46;
        L32:
            Write64(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU64(0));
            goto L144;
        L33:
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            goto L35;
        L34:
            ctx->SetS32(2, ctx->GetS32(21) + 4);
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(21) + 4));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(19, (int)Read32(ctx, ram, ctx->GetU32(22) + 4));
            var cr61 = ctx->GetU64(16) == ctx->GetU64(3);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cr61)
            {
                bool cr62;
                do
                {
                    // This walk matches the loop above: the element table is at word +4, the
                    // pointer advances before the test and the position after it.
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 24));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 28));
                    var cr63 = ctx->GetU32(2);
                    ctx->SetU64(31, 2339264UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    CallIndirect(cr63, ctx, ram);
                    var cr64 = ctx->GetU64(2) == ctx->GetU64(19);
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    if (cr64)
                        goto L33;
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4));
                    cr62 = ctx->GetU64(16) != ctx->GetU64(2);
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                } while (cr62);
            }
            // No match gives -1.
            ctx->SetS32(5, -1);
        L35:
            ctx->SetS32(2, -1);
            var cr65 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            if (!cr65)
            {
                ctx->SetU64(31, 2339308UL);
                ctx->SetS32(6, 1);
                sub_001FA390(ctx, ram);
            }
            ctx->SetS32(2, 1);
            Write64(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU64(2));
            goto L144;
        }
        // Kind 1: byte +1 shifted left 24 puts bit 7 in the sign. If it is set, control goes to
        // L45 with r4 = container already loaded; if clear, a best-score scan follows.
        ctx->SetS32(2, (int)ctx->GetU32(4) << 24);
        var cr66 = ctx->GetS64(2) < 0;
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        if (cr66)
            goto L45;
        // Byte +3 is encoded to supply the scan's score argument; the b == 1 test uses r5 = 1.
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 3));
        var cr67 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 3);
        if (!cr67)
        {
            ctx->SetS32(3, 11);
            goto L37;
        }
        var cr68 = ctx->GetU64(3) != ctx->GetU64(5);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr68)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L38;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr69 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr69)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr70 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr70)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr71 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr71)
                    goto L36;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L38;
    L36:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L37:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L38:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(9, ctx->GetS32(29) + 4);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2339504UL);
        // r23, the best score so far, is zeroed before the call.
        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        // Scan setup: r19 counts positions, r22 takes the second product (the command pointer is
        // no longer read on this branch), r30 takes the command word +4 as the key, r18 holds the
        // container's range header, r17 walks from the range start, and r20 = -1 means nothing has
        // been picked yet.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(4, ctx->GetS32(21) + 4);
        ctx->SetS32(30, (int)Read32(ctx, ram, ctx->GetU32(22) + 4));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 4));
        // An empty range leaves r20 = -1, and the result is still 1.
        ctx->SetS32(20, -1);
        var cr72 = ctx->GetU64(17) == ctx->GetU64(3);
        ctx->SetS32(22, ctx->GetS32(2) >> 16);
        if (!cr72)
        {
            bool cr73;
            do
            {
                // For each element, the result of slot +24 (table at the element's word +4) is
                // compared with the key.
                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 24));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 28));
                var cr74 = ctx->GetU32(2);
                ctx->SetU64(31, 2339576UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                CallIndirect(cr74, ctx, ram);
                // A non-matching element only reloads the end word into r2 for the loop test.
                if (ctx->GetU64(2) != ctx->GetU64(30))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4));
                }
                else
                {
                    // For a matching element, slot +48 is called with r5 = the second product, and
                    // its result r3 is the element's score.
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 48));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 52));
                    var cr75 = ctx->GetU32(2);
                    ctx->SetU64(31, 2339608UL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    CallIndirect(cr75, ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    // Only a strictly higher signed score replaces the best and records its
                    // position. Because the best starts at 0, scores of 0 or less never pick an
                    // element. Example: scores 3, 7, 7 pick position 1.
                    ctx->SetU64(2, ctx->GetS64(23) < ctx->GetS64(3) ? 1UL : 0);
                    var cr76 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4));
                    if (!cr76)
                    {
                        ctx->SetU64(23, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetU64(20, ctx->GetU64(19) + ctx->GetU64(0));
                    }
                }
                // Next word and next position; the loop stops when the pointer reaches the end
                // word read from the header.
                ctx->SetS32(17, ctx->GetS32(17) + 4);
                cr73 = ctx->GetU64(17) != ctx->GetU64(2);
                ctx->SetS32(19, ctx->GetS32(19) + 1);
            } while (cr73);
        }
        // A picked position calls sub_001FA390 with the container, the position and 1.
        ctx->SetS32(2, -1);
        var cr77 = ctx->GetU64(20) == ctx->GetU64(2);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        if (!cr77)
        {
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 2339668UL);
            ctx->SetS32(6, 1);
            sub_001FA390(ctx, ram);
        }
        // The result is 1 whether or not a position was picked.
        ctx->SetS32(3, 1);
        Write64(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU64(3));
        goto L144;
    L39:
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 3));
        var cr78 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 3);
        if (!cr78)
        {
            ctx->SetS32(3, 11);
            goto L41;
        }
        var cr79 = ctx->GetU64(3) != ctx->GetU64(5);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr79)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L42;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr80 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr80)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr81 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr81)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr82 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr82)
                    goto L40;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L42;
    L40:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L41:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L42:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(9, ctx->GetS32(29) + 4);
        ctx->SetU64(31, 2339848UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        // Bit 7 of byte +1 is taken with a logical shift right by 7.
        ctx->SetZ32(3, Read16(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetZ32(2, Read8(ctx, ram, ctx->GetU32(22) + 1));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 7);
        var cr83 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(23, ctx->GetS32(3) >> 16);
        // Bit 7 set: sub_001FA390 gets the container, the first product r16 and the second product
        // r23, and the stored result is returned.
        if (!cr83)
        {
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2339888UL);
            ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
            sub_001FA390(ctx, ram);
            ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(29) + 56));
            goto L145;
        }
        // Bit 7 clear: the range is scanned with r17 walking from the start, r18 holding the
        // header, r20 the command halfword +4 and r19 the position.
        ctx->SetS32(2, ctx->GetS32(21) + 4);
        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(20, (short)Read16(ctx, ram, ctx->GetU32(22) + 4));
        var cr84 = ctx->GetU64(17) == ctx->GetU64(3);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cr84)
        {
            // The target answer 2 is kept in r22, which no longer holds the command pointer.
            ctx->SetS32(22, 2);
            bool cr85;
            do
            {
                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 32));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 36));
                var cr86 = ctx->GetU32(2);
                ctx->SetU64(31, 2339952UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                CallIndirect(cr86, ctx, ram);
                // An element qualifies only if slot +32 returns 2 and slot +8 returns the halfword
                // in r20. The position of the first such element goes to L43 in r5.
                if (ctx->GetU64(2) != ctx->GetU64(22))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4));
                }
                else
                {
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 12));
                    var cr87 = ctx->GetU32(2);
                    ctx->SetU64(31, 2339980UL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    CallIndirect(cr87, ctx, ram);
                    var cr88 = ctx->GetU64(2) == ctx->GetU64(20);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    if (cr88)
                        goto L43;
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4));
                }
                ctx->SetS32(17, ctx->GetS32(17) + 4);
                cr85 = ctx->GetU64(17) != ctx->GetU64(2);
                ctx->SetS32(19, ctx->GetS32(19) + 1);
            } while (cr85);
        }
        // No qualifying element gives -1.
        ctx->SetS32(5, -1);
    L43:
        ctx->SetS32(2, -1);
        var cr89 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        if (cr89)
            goto L50;
        ctx->SetU64(31, 2340028UL);
        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
        sub_001FA390(ctx, ram);
        // Only for halfword values from 213 to 274 does a further call follow. The value minus 213
        // is compared unsigned with 62, so smaller values wrap high and fail. Example: 220 gives 7
        // and passes; 275 gives 62 and fails; 100 fails.
        ctx->SetS32(2, ctx->GetS32(20) + -213);
        ctx->SetU64(2, ctx->GetU64(2) < 62UL ? 1UL : 0);
        var cr90 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(30) + 0xffffa6ac));
        if (cr90)
            goto L49;
        // The extra call goes to the object at +196 inside the object that the global 0x50A6AC
        // word points to. That embedded object's table is its word +0, the slot is +80, and the
        // arguments are r5 = 2 and r6 = 112.
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 112);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 196));
        ctx->SetS32(4, ctx->GetS32(4) + 196);
        ctx->SetS32(3, (short)Read16(ctx, ram, ctx->GetU32(2) + 80));
        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(2) + 84));
        var cr91 = ctx->GetU32(7);
        ctx->SetU64(31, 2340076UL);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        CallIndirect(cr91, ctx, ram);
        // The result is 1 after the extra call; L49 gives the same 1 when the call is skipped.
        ctx->SetS32(2, 1);
        goto L51;
    L44:
        ctx->SetS32(2, (int)ctx->GetU32(4) << 24);
        var cr92 = ctx->GetS64(2) >= 0;
        ctx->SetS32(2, ctx->GetS32(21) + 4);
        if (cr92)
            goto L47;
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
    L45:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    L46:
        ctx->SetU64(31, 2340112UL);
        ctx->SetS32(6, 1);
        sub_001FA390(ctx, ram);
        ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(29) + 56));
        goto L145;
    L47:
        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(20, (short)Read16(ctx, ram, ctx->GetU32(22) + 4));
        var cr93 = ctx->GetU64(17) == ctx->GetU64(3);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cr93)
        {
            // Here slot +32 must return 3, which is kept in r22.
            ctx->SetS32(22, 3);
            bool cr94;
            do
            {
                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 32));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 36));
                var cr95 = ctx->GetU32(2);
                ctx->SetU64(31, 2340176UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                CallIndirect(cr95, ctx, ram);
                // As in the kind-2 scan, the slot +8 result must also equal r20, and the first
                // such element ends the loop.
                if (ctx->GetU64(2) != ctx->GetU64(22))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4));
                }
                else
                {
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 12));
                    var cr96 = ctx->GetU32(2);
                    ctx->SetU64(31, 2340204UL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    CallIndirect(cr96, ctx, ram);
                    var cr97 = ctx->GetU64(2) == ctx->GetU64(20);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    if (cr97)
                        goto L48;
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4));
                }
                ctx->SetS32(17, ctx->GetS32(17) + 4);
                cr94 = ctx->GetU64(17) != ctx->GetU64(2);
                ctx->SetS32(19, ctx->GetS32(19) + 1);
            } while (cr94);
        }
        // No qualifying element gives -1.
        ctx->SetS32(5, -1);
    L48:
        ctx->SetS32(2, -1);
        // L48: -1 gives result 0 through L50. A valid position calls sub_001FA390 with the
        // container, the position and 1, then falls into L49 for result 1.
        var cr98 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        if (cr98)
            goto L50;
        ctx->SetU64(31, 2340252UL);
        ctx->SetS32(6, 1);
        sub_001FA390(ctx, ram);
    L49:
        ctx->SetS32(2, 1);
        goto L51;
    L50:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    L51:
        Write64(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU64(2));
        goto L144;
    L52:
        ctx->SetZ32(2, Read8(ctx, ram, ctx->GetU32(22) + 1));
        ctx->SetS32(3, 1);
        ctx->SetU64(4, ctx->GetU64(2) & 7UL);
        var cr99 = ctx->GetU64(4) == ctx->GetU64(3);
        ctx->SetU64(2, ctx->GetS64(4) < 2 ? 1UL : 0);
        if (!cr99)
        {
            // Kinds 2 and above: kind 2 goes to L58, kind 3 to L59, and kinds 4 to 7 take position
            // -1 at L62. Kind 0 goes to L54.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 2);
            }
            else
            {
                var cr100 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(29) + 16);
                if (cr100)
                    goto L54;
                ctx->SetS32(16, -1);
                goto L62;
            }
            var cr101 = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetS32(2, 3);
            if (cr101)
                goto L58;
            var cr102 = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetS32(3, ctx->GetS32(29) + 16);
            if (cr102)
                goto L59;
            ctx->SetS32(16, -1);
            goto L62;
        L53:
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            goto L61;
        L54:
            ctx->SetS32(2, ctx->GetS32(21) + 4);
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(21) + 4));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(20, (int)Read32(ctx, ram, ctx->GetU32(22) + 4));
            ctx->SetS32(2, ctx->GetS32(29) + 16);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            var cr103 = ctx->GetU64(16) == ctx->GetU64(3);
            // sp+68 receives sp+16 here, before the empty check, so L63 always finds it set.
            Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(2));
            if (cr103)
                goto L60;
            bool cr104;
            do
            {
                // As in the other scans, the element table is at word +4, the pointer advances
                // before the match test and the position r17 after it.
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 24));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 28));
                var cr105 = ctx->GetU32(2);
                ctx->SetU64(31, 2340408UL);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                CallIndirect(cr105, ctx, ram);
                var cr106 = ctx->GetU64(2) == ctx->GetU64(20);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                if (cr106)
                    goto L53;
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4));
                cr104 = ctx->GetU64(16) != ctx->GetU64(2);
                ctx->SetS32(17, ctx->GetS32(17) + 1);
            } while (cr104);
            // No match gives -1.
            ctx->SetS32(2, -1);
            goto L61;
        }
        // Kind 1: byte +3 is encoded, with r4 (the kind, which is 1) serving the b == 1 test.
        // sub_00235968 is then called with r23 zeroed as the best score.
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 3));
        var cr107 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 3);
        if (!cr107)
        {
            ctx->SetS32(3, 11);
            goto L56;
        }
        var cr108 = ctx->GetU64(3) != ctx->GetU64(4);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr108)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L57;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr109 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr109)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr110 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr110)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr111 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr111)
                    goto L55;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L57;
    L55:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L56:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L57:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(9, ctx->GetS32(29) + 4);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2340608UL);
        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        // r20 counts positions from zero.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(22) + 4));
        ctx->SetS32(4, ctx->GetS32(21) + 4);
        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // The key, command word +4, is kept at sp+64 because every slot call overwrites r3; it is
        // reloaded after each slot +24 call.
        Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(30, ctx->GetS32(2) >> 16);
        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetS32(2, ctx->GetS32(29) + 16);
        // r21 no longer needs to hold the container and becomes the picked position, which stays
        // -1 until a higher score is seen.
        ctx->SetS32(21, -1);
        var cr112 = ctx->GetU64(17) == ctx->GetU64(3);
        Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(2));
        if (!cr112)
        {
            bool cr113;
            do
            {
                // The element's table is at word +4; the slot +24 result is compared with the key
                // read from sp+64.
                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 24));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 28));
                var cr114 = ctx->GetU32(2);
                ctx->SetU64(31, 2340688UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                CallIndirect(cr114, ctx, ram);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 64));
                if (ctx->GetU64(2) != ctx->GetU64(3))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4));
                }
                else
                {
                    // On a match, slot +48 gets r5 = the second product and returns the score.
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                    ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 48));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 52));
                    var cr115 = ctx->GetU32(2);
                    ctx->SetU64(31, 2340724UL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    CallIndirect(cr115, ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    // Strictly higher signed scores win, starting from 0. Example: scores 0, 5, 2
                    // pick position 1; if every score is 0, the position stays -1.
                    ctx->SetU64(2, ctx->GetS64(23) < ctx->GetS64(3) ? 1UL : 0);
                    var cr116 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4));
                    if (!cr116)
                    {
                        ctx->SetU64(23, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetU64(21, ctx->GetU64(20) + ctx->GetU64(0));
                    }
                }
                ctx->SetS32(17, ctx->GetS32(17) + 4);
                cr113 = ctx->GetU64(17) != ctx->GetU64(2);
                ctx->SetS32(20, ctx->GetS32(20) + 1);
            } while (cr113);
        }
        // The picked position is cut to 16 bits and sign-extended into r16, so -1 stays -1.
        ctx->SetS32(2, (int)ctx->GetU32(21) << 16);
        ctx->SetS32(16, ctx->GetS32(2) >> 16);
        goto L63;
    L58:
        ctx->SetS32(2, ctx->GetS32(21) + 4);
        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(21, (short)Read16(ctx, ram, ctx->GetU32(22) + 4));
        ctx->SetS32(2, ctx->GetS32(29) + 16);
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        var cr117 = ctx->GetU64(17) == ctx->GetU64(3);
        Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(2));
        if (cr117)
            goto L60;
        // The target answer 2 is kept in r23.
        ctx->SetS32(23, 2);
        bool cr118;
        do
        {
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 32));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 36));
            var cr119 = ctx->GetU32(2);
            ctx->SetU64(31, 2340840UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            CallIndirect(cr119, ctx, ram);
            // Slot +32 must return 2 and slot +8 must return r21; the position of the first such
            // element goes to L61.
            if (ctx->GetU64(2) != ctx->GetU64(23))
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4));
            }
            else
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 8));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 12));
                var cr120 = ctx->GetU32(2);
                ctx->SetU64(31, 2340868UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                CallIndirect(cr120, ctx, ram);
                // The position is loaded into r2 before the test, so L61 receives it on a match.
                var cr121 = ctx->GetU64(2) == ctx->GetU64(21);
                ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
                if (cr121)
                    goto L61;
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4));
            }
            ctx->SetS32(17, ctx->GetS32(17) + 4);
            cr118 = ctx->GetU64(17) != ctx->GetU64(2);
            ctx->SetS32(20, ctx->GetS32(20) + 1);
        } while (cr118);
        // No match gives -1.
        ctx->SetS32(2, -1);
        goto L61;
    L59:
        ctx->SetS32(2, ctx->GetS32(21) + 4);
        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(21, (short)Read16(ctx, ram, ctx->GetU32(22) + 4));
        ctx->SetS32(2, ctx->GetS32(29) + 16);
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        var cr122 = ctx->GetU64(17) == ctx->GetU64(3);
        Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(2));
        if (!cr122)
        {
            ctx->SetS32(23, 3);
            bool cr123;
            do
            {
                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 32));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 36));
                var cr124 = ctx->GetU32(2);
                ctx->SetU64(31, 2340968UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                CallIndirect(cr124, ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(23))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4));
                }
                else
                {
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 12));
                    var cr125 = ctx->GetU32(2);
                    ctx->SetU64(31, 2340996UL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    CallIndirect(cr125, ctx, ram);
                    var cr126 = ctx->GetU64(2) == ctx->GetU64(21);
                    ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
                    if (cr126)
                        goto L61;
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4));
                }
                ctx->SetS32(17, ctx->GetS32(17) + 4);
                cr123 = ctx->GetU64(17) != ctx->GetU64(2);
                ctx->SetS32(20, ctx->GetS32(20) + 1);
            } while (cr123);
        }
    L60:
        ctx->SetS32(2, -1);
    L61:
        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
        ctx->SetS32(16, ctx->GetS32(2) >> 16);
        goto L63;
    L62:
        Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(3));
    L63:
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 2));
        var cr127 = ctx->GetU64(3) != ctx->GetU64(0);
        // The word at sp+16, which sp+68 points to, is zeroed before the calls.
        Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        if (!cr127)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L65;
        }
        ctx->SetS32(2, 1);
        var cr128 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr128)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L66;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr129 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr129)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr130 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr130)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr131 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr131)
                    goto L64;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L66;
    L64:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L65:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L66:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 68));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2341216UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        // sub_00238860 gets the same pair, the same pointer in r7, and r8 = r16, the position
        // found above.
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 68));
        ctx->SetU64(31, 2341248UL);
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        sub_00238860(ctx, ram);
        // The result is 1 when the 16-bit position is non-negative and 0 otherwise. The two shifts
        // by 48 sign-extend it, NOR with zero inverts it, and the shift right by 63 keeps the
        // inverted sign bit. Example: -1 gives 0; 4 gives 1.
        ctx->SetU64(3, ctx->GetU64(16) << 48);
        ctx->SetS64(3, ctx->GetS64(3) >> 48);
        ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(3)));
        ctx->SetU64(3, ctx->GetU64(3) >> 63);
        // Stored as the result that L144 returns.
        Write64(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU64(3));
        goto L144;
    L67:
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 8));
        ctx->SetZ32(5, Read8(ctx, ram, ctx->GetU32(22) + 2));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
        // Shifting the byte length left 14 and arithmetically right 16 divides it by 4 and keeps
        // 16 signed bits. Example: 12 bytes give 196608 >> 16 = 3 elements, kept in r17. sp+20 was
        // zeroed just above as this case's output word.
        ctx->SetS32(2, (int)ctx->GetU32(2) << 14);
        var cr132 = ctx->GetU64(5) != ctx->GetU64(0);
        ctx->SetS32(17, ctx->GetS32(2) >> 16);
        if (!cr132)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L69;
        }
        ctx->SetS32(2, 1);
        var cr133 = ctx->GetU64(5) != ctx->GetU64(2);
        // In this copy of the ladder, r5 is the byte and r3 the difference, so (code, value) come
        // from r2 and r3.
        ctx->SetS32(3, ctx->GetS32(5) + -2);
        if (!cr133)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L70;
        }
        ctx->SetU64(2, ctx->GetU64(3) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr134 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr134)
        {
            ctx->SetS32(3, ctx->GetS32(5) + -10);
            ctx->SetU64(2, ctx->GetU64(3) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr135 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr135)
            {
                ctx->SetS32(3, ctx->GetS32(5) + -18);
                ctx->SetU64(2, ctx->GetU64(3) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr136 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr136)
                    goto L68;
            }
        }
        // Example: byte +2 = 15 gives (25, 5).
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L70;
    L68:
        ctx->SetS32(3, ctx->GetS32(5) + -126);
        ctx->SetS32(2, 7);
    L69:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L70:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        // r16 = sp+20 is the output-word pointer and r17 the element count for the tail at L128,
        // which reads the code again from sp+0.
        ctx->SetS32(16, ctx->GetS32(29) + 20);
        goto L128;
    L71:
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 2));
        var cr137 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!cr137)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L73;
        }
        var cr138 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr138)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L74;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr139 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr139)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr140 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr140)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr141 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr141)
                    goto L72;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L74;
    L72:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L73:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L74:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(9, ctx->GetS32(29) + 4);
        ctx->SetU64(31, 2341612UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        // The range's count is (end - start) >> 2, and the product, sign-extended, is compared
        // signed with it.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetZ32(3, Read16(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 8));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) >> 16);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // This position counts from 0, unlike the 1-based global lookups. Example: with 3 entries,
        // position 2 reads start + 8 and position 3 gives r16 = 0.
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0);
        var cr142 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        if (!cr142)
        {
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            goto L75;
        }
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(2)));
    L75:
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 3));
        var cr143 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!cr143)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L77;
        }
        var cr144 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr144)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L78;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr145 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr145)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr146 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr146)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr147 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr147)
                    goto L76;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L78;
    L76:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L77:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L78:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(9, ctx->GetS32(29) + 4);
        ctx->SetU64(31, 2341840UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        // Element r16's table is its word +4. Slot +80 is called with the second product,
        // sign-extended, in r5, and the stored result is returned.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetZ32(5, Read16(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 80));
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 84));
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        var cr148 = ctx->GetU32(2);
        ctx->SetU64(31, 2341872UL);
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        CallIndirect(cr148, ctx, ram);
        ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(29) + 56));
        goto L145;
    L79:
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 2));
        var cr149 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(16, (short)Read16(ctx, ram, ctx->GetU32(19) + 114));
        if (!cr149)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L81;
        }
        ctx->SetS32(2, 1);
        var cr150 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr150)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L82;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr151 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr151)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr152 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr152)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr153 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr153)
                    goto L80;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L82;
    L80:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L81:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L82:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(9, ctx->GetS32(29) + 4);
        ctx->SetU64(31, 2342056UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        // The byte +2 product selects element r6 by 0-based position, or zero when out of range.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetZ32(3, Read16(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 8));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) >> 16);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0);
        var cr154 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        if (!cr154)
        {
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            goto L83;
        }
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2)));
    L83:
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6) + 4));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 64));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 68));
        var cr155 = ctx->GetU32(2);
        ctx->SetU64(31, 2342136UL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        CallIndirect(cr155, ctx, ram);
        // Byte +3 is encoded next, and sp+24 is zeroed as this case's output word.
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 3));
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        var cr156 = ctx->GetU64(3) != ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
        if (!cr156)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L85;
        }
        ctx->SetS32(2, 1);
        var cr157 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr157)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L86;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr158 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr158)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr159 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr159)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr160 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr160)
                    goto L84;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L86;
    L84:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L85:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L86:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        // r16 = sp+24 for L128, which reads the pair again from sp+0 and sp+2.
        ctx->SetS32(16, ctx->GetS32(29) + 24);
        goto L128;
    L87:
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 2));
        var cr161 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!cr161)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L89;
        }
        var cr162 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr162)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L90;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr163 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr163)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr164 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr164)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr165 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr165)
                    goto L88;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L90;
    L88:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L89:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L90:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(9, ctx->GetS32(29) + 4);
        ctx->SetU64(31, 2342460UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetZ32(3, Read16(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 8));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) >> 16);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0);
        var cr166 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        if (!cr166)
        {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            goto L91;
        }
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
    L91:
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 4));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 60));
        var cr167 = ctx->GetU32(2);
        ctx->SetU64(31, 2342536UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        CallIndirect(cr167, ctx, ram);
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 3));
        // Its result, cut to 16 bits and sign-extended, becomes r17 for the tail.
        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
        ctx->SetS32(17, ctx->GetS32(2) >> 16);
        var cr168 = ctx->GetU64(3) != ctx->GetU64(0);
        // sp+28 is zeroed as the output word, and byte +3 is encoded next.
        Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(0));
        if (!cr168)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L93;
        }
        ctx->SetS32(2, 1);
        var cr169 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr169)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L94;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr170 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr170)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr171 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr171)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr172 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr172)
                    goto L92;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L94;
    L92:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L93:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L94:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        // r16 = sp+28, then the shared tail runs.
        ctx->SetS32(16, ctx->GetS32(29) + 28);
        goto L128;
    L95:
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 2));
        var cr173 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!cr173)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L97;
        }
        var cr174 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr174)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L98;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr175 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr175)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr176 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr176)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr177 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr177)
                    goto L96;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L98;
    L96:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L97:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L98:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(9, ctx->GetS32(29) + 4);
        ctx->SetU64(31, 2342864UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetZ32(3, Read16(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 8));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) >> 16);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0);
        var cr178 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        if (!cr178)
        {
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            goto L99;
        }
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(2)));
    L99:
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 40));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 44));
        var cr179 = ctx->GetU32(2);
        ctx->SetU64(31, 2342940UL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        CallIndirect(cr179, ctx, ram);
        // A zero element takes the error tail with code 108.
        var cr180 = ctx->GetU64(16) != ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        if (!cr180)
        {
            ctx->SetS32(4, 81 * 0x10000);
            ctx->SetS32(2, 1);
            Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900, ctx->GetU32(2));
            ctx->SetS32(3, 108);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 80));
            ctx->SetS32(5, 108);
            goto L139;
        }
        // sp+32 is zeroed as the output word, and byte +3 is encoded into the pair that L128
        // passes on.
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 3));
        var cr181 = ctx->GetU64(3) != ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
        if (!cr181)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L101;
        }
        ctx->SetS32(2, 1);
        var cr182 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr182)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L102;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr183 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr183)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr184 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr184)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr185 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr185)
                    goto L100;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L102;
    L100:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L101:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L102:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetS32(16, ctx->GetS32(29) + 32);
        goto L128;
    L103:
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 2));
        var cr186 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!cr186)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L105;
        }
        var cr187 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr187)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L106;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr188 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr188)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr189 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr189)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr190 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr190)
                    goto L104;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L106;
    L104:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L105:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L106:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(9, ctx->GetS32(29) + 4);
        ctx->SetU64(31, 2343296UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetZ32(3, Read16(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 8));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) >> 16);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0);
        var cr191 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        if (!cr191)
        {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            goto L107;
        }
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
    L107:
        var cr192 = ctx->GetU64(5) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!cr192)
        {
            ctx->SetS32(4, 81 * 0x10000);
            Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900, ctx->GetU32(2));
            ctx->SetS32(3, 108);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 80));
            ctx->SetS32(5, 108);
            goto L139;
        }
        // Slot +32 of the element gives r17 for the tail.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 4));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 32));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 36));
        var cr193 = ctx->GetU32(2);
        ctx->SetU64(31, 2343404UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        CallIndirect(cr193, ctx, ram);
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 3));
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        var cr194 = ctx->GetU64(3) != ctx->GetU64(0);
        // sp+36 is zeroed as the output word. Byte +3 is encoded next, and r16 = sp+36 goes to
        // L128.
        Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
        if (!cr194)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L109;
        }
        ctx->SetS32(2, 1);
        var cr195 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr195)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L110;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr196 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr196)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr197 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr197)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr198 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr198)
                    goto L108;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L110;
    L108:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L109:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L110:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetS32(16, ctx->GetS32(29) + 36);
        goto L128;
    L111:
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 2));
        var cr199 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!cr199)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L113;
        }
        var cr200 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr200)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L114;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr201 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr201)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr202 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr202)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr203 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr203)
                    goto L112;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L114;
    L112:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L113:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L114:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(9, ctx->GetS32(29) + 4);
        ctx->SetU64(31, 2343728UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetZ32(3, Read16(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 8));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) >> 16);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0);
        var cr204 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        if (!cr204)
        {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            goto L115;
        }
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
    L115:
        var cr205 = ctx->GetU64(5) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!cr205)
        {
            ctx->SetS32(4, 81 * 0x10000);
            Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900, ctx->GetU32(2));
            ctx->SetS32(3, 108);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 80));
            ctx->SetS32(5, 108);
            goto L139;
        }
        // Slot +16 of the element gives r17.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 4));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20));
        var cr206 = ctx->GetU32(2);
        ctx->SetU64(31, 2343836UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        CallIndirect(cr206, ctx, ram);
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 3));
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        var cr207 = ctx->GetU64(3) != ctx->GetU64(0);
        // sp+40 is zeroed as the output word, and byte +3 is encoded next.
        Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
        if (!cr207)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L117;
        }
        ctx->SetS32(2, 1);
        var cr208 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr208)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L118;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr209 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr209)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr210 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr210)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr211 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr211)
                    goto L116;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L118;
    L116:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L117:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L118:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetS32(16, ctx->GetS32(29) + 40);
        goto L128;
    L119:
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 2));
        var cr212 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!cr212)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L121;
        }
        var cr213 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr213)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L122;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr214 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr214)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr215 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr215)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr216 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr216)
                    goto L120;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L122;
    L120:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L121:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L122:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(9, ctx->GetS32(29) + 4);
        ctx->SetU64(31, 2344160UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetZ32(3, Read16(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 8));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) >> 16);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0);
        var cr217 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        if (!cr217)
        {
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            goto L123;
        }
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2)));
    // L123: a zero element gives code 108; r4 carries the base for the flag write.
    L123:
        var cr218 = ctx->GetU64(6) != ctx->GetU64(0);
        ctx->SetS32(4, 81 * 0x10000);
        if (!cr218)
        {
            ctx->SetS32(2, 1);
            Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900, ctx->GetU32(2));
            ctx->SetS32(3, 108);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 80));
            ctx->SetS32(5, 108);
            goto L139;
        }
        // Slot +96 of the element (table at word +4) gets r5 = command byte +4 read as a signed
        // byte, and the stored result is returned.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 4));
        ctx->SetS32(5, (sbyte)Read8(ctx, ram, ctx->GetU32(22) + 4));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 96));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 100));
        var cr219 = ctx->GetU32(3);
        ctx->SetU64(31, 2344272UL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        CallIndirect(cr219, ctx, ram);
        ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(29) + 56));
        goto L145;
    L124:
        ctx->SetZ32(17, Read8(ctx, ram, ctx->GetU32(21)));
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 2));
        var cr220 = ctx->GetU64(3) != ctx->GetU64(0);
        // sp+44 is zeroed as the output word; byte +2 is encoded, and r16 = sp+44 falls into L128.
        Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(0));
        if (!cr220)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L126;
        }
        ctx->SetS32(2, 1);
        var cr221 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr221)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L127;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr222 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr222)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr223 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr223)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr224 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr224)
                    goto L125;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L127;
    L125:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L126:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L127:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetS32(16, ctx->GetS32(29) + 44);
    L128:
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2344464UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        // Then sub_00238860 gets the same pair and pointer plus r8 = r17, the value each case
        // computed; the stored result is returned.
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2344496UL);
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        sub_00238860(ctx, ram);
        ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(29) + 56));
        goto L145;
    L129:
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 2));
        var cr225 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(17, (short)Read16(ctx, ram, ctx->GetU32(19) + 114));
        if (!cr225)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L131;
        }
        ctx->SetS32(2, 1);
        var cr226 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr226)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L132;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr227 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr227)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr228 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr228)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr229 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr229)
                    goto L130;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L132;
    L130:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L131:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L132:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(9, ctx->GetS32(29) + 4);
        ctx->SetU64(31, 2344680UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        // The first product, sign-extended, is kept in r16, and byte +3 is encoded next.
        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 3));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
        var cr230 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(2) >> 16);
        if (!cr230)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L134;
        }
        ctx->SetS32(2, 1);
        var cr231 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr231)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L135;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr232 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr232)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr233 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr233)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr234 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr234)
                    goto L133;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L135;
    L133:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L134:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L135:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(9, ctx->GetS32(29) + 4);
        ctx->SetU64(31, 2344864UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        // r16 selects element r7 by 0-based position, or zero when out of range; the second
        // product is sign-extended into r6.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 8));
        ctx->SetZ32(3, Read16(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0);
        var cr235 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(6, ctx->GetS32(3) >> 16);
        if (!cr235)
        {
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            goto L136;
        }
        ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(2)));
    L136:
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 4));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 72));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 76));
        var cr236 = ctx->GetU32(3);
        ctx->SetU64(31, 2344944UL);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        CallIndirect(cr236, ctx, ram);
        ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(29) + 56));
        goto L145;
    L137:
        ctx->SetZ32(2, Read8(ctx, ram, ctx->GetU32(22) + 1));
        ctx->SetU64(3, ctx->GetU64(2) & 7UL);
        var cr237 = ctx->GetS64(3) < 0;
        ctx->SetS32(4, 81 * 0x10000);
        if (!cr237)
        {
            ctx->SetU64(2, ctx->GetS64(3) < 2 ? 1UL : 0);
            var cr238 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (cr238)
                goto L140;
            // Kinds 2 and 3 load the halfword; r2 = 1 is set beforehand for the flag write at
            // L138.
            ctx->SetU64(2, ctx->GetS64(3) < 4 ? 1UL : 0);
            var cr239 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (cr239)
                goto L138;
            ctx->SetS32(17, (short)Read16(ctx, ram, ctx->GetU32(22) + 4));
            goto L140;
        }
        ctx->SetS32(2, 1);
    L138:
        Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900, ctx->GetU32(2));
        ctx->SetS32(3, 24);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 80));
        ctx->SetS32(5, 24);
    L139:
        Write16(ctx, ram, ctx->GetU32(19) + 72, (ushort)ctx->GetU32(3));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 56));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 60));
        var cr240 = ctx->GetU32(3);
        ctx->SetU64(31, 2345040UL);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        CallIndirect(cr240, ctx, ram);
        // The result is -1, and control enters L145, so sp+56 is not read.
        ctx->SetS32(2, -1);
        goto L145;
    L140:
        ctx->SetZ32(3, Read8(ctx, ram, ctx->GetU32(22) + 2));
        var cr241 = ctx->GetU64(3) != ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
        if (!cr241)
        {
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 11);
            goto L142;
        }
        ctx->SetS32(2, 1);
        var cr242 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(4, ctx->GetS32(3) + -2);
        if (!cr242)
        {
            ctx->SetS32(2, 10);
            Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            goto L143;
        }
        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
        var cr243 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 8);
        if (!cr243)
        {
            ctx->SetS32(4, ctx->GetS32(3) + -10);
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
            var cr244 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 25);
            if (!cr244)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -18);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0);
                var cr245 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 9);
                if (cr245)
                    goto L141;
            }
        }
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(4));
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        goto L143;
    L141:
        ctx->SetS32(3, ctx->GetS32(3) + -126);
        ctx->SetS32(2, 7);
    L142:
        Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(3));
    L143:
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetS32(16, ctx->GetS32(29) + 48);
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2345228UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        // sub_00238860 gets the pair, r7 = sp+48 and r8 = r17; control then falls into L144.
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(29) + 2));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2345260UL);
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        sub_00238860(ctx, ram);
    L144:
        ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(29) + 56));
    L145:
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 224));
    L146:
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 96));
        // The return address comes back from sp+80.
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 80));
        // The 240-byte frame is released before control leaves.
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        // OnReturn receives the restored return address from r31.
        OnReturn(ctx, ctx->GetU32(31));
    }
}
