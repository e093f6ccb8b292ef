/*
 * Takes an object pointer in register 4 and a mode in register 5, and returns a node pointer in
 * register 2. The node is popped from a free list whose head sits below 4849664, or, when that
 * list is empty, obtained from sub_003AD6B8 and set up by sub_003ACB48. With a mode other than 1,
 * the code clears the word at object+36 and returns such a node. With mode 1, it bumps a 16-bit
 * counter, calls sub_003A8AC8, then calls a function taken from a table the object points to. If
 * that call returns zero, it returns a node at once; otherwise it walks a list, calls
 * sub_00364F30, sets object+36 to 1 and then returns a node, and the counter is decremented before
 * returning. Registers 16 to 23 and 31 are saved in a 160-byte frame and restored before the
 * return.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0039FCF0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped before any frame is made or
        // register saved, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x0039FCF0u, ctx, ram)) return;
        // Reserves 160 bytes; the saves below use offsets 16 to 159, and the word at offset 0
        // later holds the counter's address.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // Register 2 holds 1 here only so the mode in register 5 can be compared with it.
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        // Register 18 keeps the object pointer for the rest of the call, since register 4 is
        // reused for call arguments.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        bool argIsOne = ctx->GetU64(5) == ctx->GetU64(2);
        // The word at object+36 is cleared on every path past CheckEntry; only the mode-1 path
        // sets it back to 1, after sub_00364F30 returns.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36u, ctx->GetU32(0));
        if (!argIsOne)
        {
            ctx->SetS32(8, 4849664);
            // Head of the free list; adding the large unsigned offset wraps in 32-bit arithmetic,
            // so the address lies below 4849664. A zero head means the list is empty.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294964764u));
            bool poolEmpty = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(3, 4849664);
            if (!poolEmpty)
            {
                // Popping: word 0 of the node holds flags and word +12 the next link; the link
                // becomes the new head and bit 2 (value 4) is set in the flags.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                // Register 6 points to a tracking record: word 0 is a capacity, word +4 a count
                // and word +8 an array of node pointers.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                ctx->SetU64(7, (ctx->GetU64(2) | 4ul));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4294964764u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                // Signed comparison of count against capacity; when the array has room the node is
                // appended, otherwise bit 2 is cleared again.
                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                }
                else
                {
                    // -5 masks out only bit 2, so a node that could not be recorded in the array
                    // does not keep the mark set just above.
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, (ctx->GetU64(7) & ctx->GetU64(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                    goto L0;
                }
                // Appends at index count: with count 3 the node is stored at array+12 and the
                // count becomes 4.
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(4, (ctx->GetS32(4) + 1));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
            // The popped node becomes the return value, and its +12 word, which held the free-list
            // link, is reused and set to 0.
            L0:
                ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
                // Mode other than 1 goes straight to the register restore, skipping the counter
                // decrement at L6, since no counter was bumped.
                goto L7;
            }
            // Empty list: sub_003AD6B8 is called with register 4 loaded from below 5439488 and 16
            // in register 5, and its result is then passed to sub_003ACB48 with 5.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 3800484ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(5, 5);
            ctx->SetU64(31, 3800500ul);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5242880);
            // The new node gets 0 at +12 and a value derived from 5242880 at +8, and is returned
            // in register 2.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
            ctx->SetS32(3, (ctx->GetS32(3) + -32320));
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            goto L7;
        }
        // Mode 1 reads an element count and an array pointer from the record below 5439488 and
        // takes its last element, then increments the 16-bit counter below 4849664.
        ctx->SetS32(2, 5439488);
        ctx->SetS32(7, 4849664);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016u));
        ctx->SetU64(23, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, (ctx->GetS32(2) + -26280));
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4294964776u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        // Scaling by 4 then reading at -4 picks the last word: with 3 elements the read is at
        // array+8, index 2.
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, (ctx->GetS32(7) + -2520));
        ctx->SetS32(6, (ctx->GetS32(6) + 1));
        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
        // The counter address is kept in the frame so L6 can reread it; sub_003A8AC8 receives the
        // frame address in register 5 and the last element in register 4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetU64(31, 3800588ul);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + 4294964776u, (ushort)ctx->GetU32(6));
        sub_003A8AC8(ctx, ram);
        // The object's +8 word points to an entry whose +36 word is the call target and whose +32
        // half is a signed offset added to the object pointer to form register 4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
        uint indirectFunc = ctx->GetU32(2);
        ctx->SetU64(31, 3800608ul);
        ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(indirectFunc, ctx, ram);
        // The indirect result is kept in register 17; zero leads to the node-returning branch
        // below, which ends at L6 so the counter is still dropped.
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        bool hasResult = ctx->GetU64(17) != ctx->GetU64(0);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        if (!hasResult)
        {
            ctx->SetS32(8, 4849664);
            // Same pop-and-record sequence as in the other-mode branch, but the popped node goes
            // to register 17 and control continues at L6.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294964764u));
            bool poolEmpty = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(3, 4849664);
            if (!poolEmpty)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                ctx->SetU64(7, (ctx->GetU64(2) | 4ul));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4294964764u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, (ctx->GetU64(7) & ctx->GetU64(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                    goto L1;
                }
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(4, (ctx->GetS32(4) + 1));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
            L1:
                ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
                goto L6;
            }
            // Empty list: a node is allocated and set up as before; L5 then writes its +8 word and
            // L6 drops the counter.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 3800744ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(5, 5);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 3800764ul);
            ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003ACB48(ctx, ram);
            // Register 3 carries this base into L5, where -32320 is added to form the value stored
            // at node+8.
            ctx->SetS32(3, 5242880);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
            goto L5;
        }
        ctx->SetU64(31, 3800784ul);
        ctx->SetS32(22, 4849664);
        // sub_003A2BD0 receives the indirect result in register 4 and returns the first list link,
        // or zero for none; register 22 keeps 4849664 for the free-list access after the loop.
        sub_003A2BD0(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        bool listEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 19 stays 1 and serves as the match value, and later as the value written at
        // object+36 and node+12.
        ctx->SetS32(19, 1);
        if (!listEmpty)
        {
            ctx->SetS32(20, 5439488);
            ctx->SetS32(21, (ctx->GetS32(20) + -21480));
            // Each link's word 0 points to an entry whose half-word at +2 is compared with that of
            // a reference entry read from below 5439488.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294945816u));
                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2u));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
                // Differing +2 halves mean no match; equal halves match at once when the pointers
                // are equal, otherwise sub_0047C2F0 compares the data at +8 of both entries.
                bool typeDiffers = ctx->GetU64(6) != ctx->GetU64(2);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!typeDiffers)
                {
                    bool entryDiffers = ctx->GetU64(4) != ctx->GetU64(5);
                    ctx->SetS32(4, (ctx->GetS32(4) + 8));
                    if (!entryDiffers)
                    {
                        ctx->SetS32(2, 1);
                        goto L2;
                    }
                    ctx->SetU64(31, 3800852ul);
                    ctx->SetS32(5, (ctx->GetS32(5) + 8));
                    sub_0047C2F0(ctx, ram);
                    // Turns the callee's result into a flag: 1 when it returned 0, else 0. A
                    // result of 7 gives 0, so the second reference is tried.
                    ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (ctx->GetU64(2) == 0ul)
                    {
                        ctx->SetU64(3, ctx->GetU64(19));
                    }
                    ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
                }
            L2:
                bool matched = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                if (!matched)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    // Second reference, 480 bytes above the first, tested the same way only when
                    // the first did not match.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 480u));
                    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2u));
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
                    bool secondTypeDiffers = ctx->GetU64(6) != ctx->GetU64(2);
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!secondTypeDiffers)
                    {
                        bool secondEntryDiffers = ctx->GetU64(4) != ctx->GetU64(5);
                        ctx->SetS32(4, (ctx->GetS32(4) + 8));
                        if (!secondEntryDiffers)
                        {
                            ctx->SetS32(2, 1);
                            goto L3;
                        }
                        ctx->SetU64(31, 3800920ul);
                        ctx->SetS32(5, (ctx->GetS32(5) + 8));
                        sub_0047C2F0(ctx, ram);
                        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) == 0ul)
                        {
                            ctx->SetU64(3, ctx->GetU64(19));
                        }
                        ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
                    }
                L3:
                    bool secondMatched = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    if (!secondMatched)
                    {
                        // A link matching neither reference is passed to sub_003A28B0 together
                        // with the indirect result.
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 3800952ul);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_003A28B0(ctx, ram);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    }
                }
                ctx->SetU64(31, 3800964ul);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                // sub_003A2C38 gets the indirect result and the current link in registers 4 and 5
                // and returns the next link; zero ends the loop.
                sub_003A2C38(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        ctx->SetS32(4, (ctx->GetS32(23) + -26280));
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 3800996ul);
        ctx->SetU64(7, (ctx->GetU64(29) + ctx->GetU64(0)));
        // Called with the record below 5439488, the object, zero and the frame address; afterwards
        // object+36 is set to 1.
        sub_00364F30(ctx, ram);
        ctx->SetS32(19, 1);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294964764u));
        bool freeListEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36u, ctx->GetU32(19));
        if (!freeListEmpty)
        {
            // Same pop as earlier, except the node's +12 word is set to 1 rather than 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
            ctx->SetU64(6, (ctx->GetU64(2) | 4ul));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4294964764u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            }
            else
            {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                goto L4;
            }
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(4, (ctx->GetS32(4) + 1));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
        L4:
            ctx->SetS32(2, 1);
            ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
            goto L6;
        }
        // Empty list: allocation as before, with +12 set to 1 from register 19.
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 3801128ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(5, 5);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3801148ul);
        ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5242880);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(19));
    L5:
        ctx->SetS32(3, (ctx->GetS32(3) + -32320));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
    // Rereads the counter address from frame offset 0 and decrements the counter; only the low 16
    // bits are tested, so 1 drops to 0 and triggers sub_003AD7F8, while 0 wraps to 65535 and does
    // not.
    L6:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, (ctx->GetS32(2) + -1));
        ctx->SetU64(3, (ctx->GetU64(2) & 65535ul));
        bool stillReferenced = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!stillReferenced)
        {
            // sub_003AD7F8 receives a word from below 5439488, the counter address, and the
            // half-word at counter+4 plus 9.
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 3801208ul);
            ctx->SetS32(6, (ctx->GetS32(6) + 9));
            sub_003AD7F8(ctx, ram);
        }
        // The node chosen on the path taken, held in register 17, becomes the return value.
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
    // Restores registers 16 to 23 and 31 from the frame, releases the 160 bytes and hands the
    // saved return address to OnReturn.
    L7:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
