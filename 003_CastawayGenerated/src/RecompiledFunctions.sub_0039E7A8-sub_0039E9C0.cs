/*
 * Three routines run against the emulated CPU context and RAM. Each skips its body when
 * RuntimeDispatcher.CheckEntry reports true, opens a stack frame through register 29 that saves
 * register 31 and the 128-bit registers it uses, and leaves through OnReturn to the address in
 * register 31. sub_0039E7A8 and sub_0039E8E8 derive a value from a word at a fixed address, take
 * the head node of a shared linked list (or, when the list is empty, get one from sub_003AD6B8 and
 * pass it to sub_003ACB48), store the value at the node's offset 12 and return the node in
 * register 2; the two differ only in how the value is derived. sub_0039E9C0, when register 5 is 1,
 * tests the last element of one array against flag bits and, if the element is absent from a
 * second pointer table, inserts it into a free slot and calls a function found through the
 * element's own table. The list head, counts and cursors live at fixed addresses, so their state
 * persists between calls.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0039E7A8: sub_0039E7A8
    public static void sub_0039E7A8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the whole body is skipped, including the frame setup and
        // the final OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x0039E7A8, ctx, ram)) return;
        ctx->SetS32(2, 5439488);
        // Register 29 is the stack pointer: this opens a 48-byte frame, closed by the matching +48
        // at the end, with register 31 at offset 0, register 17 at 16 and register 16 at 32.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Adding 4294941076u wraps in 32-bit arithmetic, so the address is 5439488 minus 26220;
        // this one word supplies both the 8-bit selector and the value later stored in the node.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941076u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Casting to int and shifting with >>> is a logical shift, so with the mask below register
        // 3 becomes bits 2 to 9 of the word; for example, 164 gives (164 >>> 2) & 255 = 41.
        ctx->SetS32(3, (int)ctx->GetU32(4) >>> 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(3, ctx->GetU64(3) & 255uL);
        bool nonZero = ctx->GetU64(3) != ctx->GetU64(0);
        // Register 17 takes the word's bits from 17 upward and is the default value for the node's
        // offset 12.
        ctx->SetS32(17, (int)ctx->GetU32(4) >>> 17);
        if (nonZero)
        {
            // The table lookup happens only for a nonzero selector together with a value below 20;
            // values of 20 or more keep the shifted value.
            ctx->SetU64(2, ctx->GetS64(17) < 20L ? 1uL : 0uL);
            bool notBelowLimit = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5177344);
            if (notBelowLimit == false)
            {
                // The index is scaled by 4: register 17 = 3 reads the word at 5177344 - 26400 +
                // 12, and that word replaces register 17.
                ctx->SetS32(3, (int)ctx->GetU32(17) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + -26400);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
            }
        }
        ctx->SetS32(7, 4849664);
        // Register 16 receives the list head stored at 4849664 minus 2524; zero means the list is
        // empty, and the else branch supplies a node instead.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772u));
        bool isHeadNull = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(3, 4849664);
        if (isHeadNull == false)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            // While a node is on the list, its offset 12 holds the next link. It must be read
            // here, before offset 12 is overwritten with register 17 further down.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            // Register 5 points to a record whose word 0 serves as the limit, word 4 as the count
            // and word 8 as the base of a word array.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
            ctx->SetU64(6, ctx->GetU64(2) | 4uL);
            // Unlinks the node by making its successor the new head.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772u, ctx->GetU32(4));
            // Bit 2 (value 4) is set in the node's first word; it stays set only if the node is
            // also entered in the array below.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1uL : 0uL);
            // When the count is below the limit (signed comparison), the node goes into the slot
            // at that count and the count grows by one: count 2 with limit 8 writes base + 8 and
            // stores 3.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
            }
            else
            {
                // The value -5 has every bit except bit 2 set, so when the array is full the AND
                // clears the flag set above.
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
            // Register 0 acts as zero here, so adding it copies the node pointer into register 2,
            // which holds the routine's result.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            // When the list is empty, sub_003AD6B8 is called with a word from 5439488 minus 26344
            // in register 4 and 16 in register 5, and its register 2 result becomes the node.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            // Register 31 is loaded with a return address before each call; the caller's value was
            // saved at frame offset 0 and comes back at the end.
            ctx->SetU64(31, 3795116uL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 7);
            ctx->SetU64(31, 3795132uL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5242880);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
            ctx->SetS32(3, ctx->GetS32(3) + -27280);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // A fresh node gets 5242880 minus 27280 at offset 8; unlike a reused node, it is not
            // flagged with bit 2 or entered in the array.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        }
        // Restores registers 16, 17 and 31 from the same frame offsets they were saved to, then
        // frees the 48 bytes and continues at register 31's address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0039E8E8: sub_0039E8E8
    public static void sub_0039E8E8(CpuContext* ctx, byte* ram)
    {
        // Same entry check, frame layout and node handling as sub_0039E7A8; only the value for
        // offset 12 is derived differently.
        if (RuntimeDispatcher.CheckEntry(0x0039E8E8, ctx, ram)) return;
        ctx->SetS32(3, 5439488);
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294941076u));
        ctx->SetS32(7, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 2);
        ctx->SetU64(17, ctx->GetU64(2) & 255uL);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        bool isHeadNull = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 17 is the 8-bit field from bits 2 to 9, minus 2, with no table lookup: 41
        // yields 39, and 0 or 1 yields a negative value at offset 12.
        ctx->SetS32(17, ctx->GetS32(17) + -2);
        if (isHeadNull == false)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
            ctx->SetU64(6, ctx->GetU64(2) | 4uL);
            // The head becomes the node's offset-12 link before that field is overwritten with
            // register 17.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1uL : 0uL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
            }
            else
            {
                // When the array is full, bit 2 is cleared again with the mask -5.
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            // On an empty list the node comes from sub_003AD6B8 and goes through sub_003ACB48
            // exactly as in sub_0039E7A8, with this routine's own return addresses.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 3795336uL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 7);
            ctx->SetU64(31, 3795352uL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5242880);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
            ctx->SetS32(3, ctx->GetS32(3) + -27280);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0039E9C0: sub_0039E9C0
    public static void sub_0039E9C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0039E9C0, ctx, ram)) return;
        // Opens a 32-byte frame holding register 31 at offset 0 and register 16 at offset 16;
        // register 17 is neither used nor saved.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // The main work runs only when register 5 equals 1; any other value just loads the result
        // word.
        bool isModeOne = ctx->GetU64(5) == ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        if (isModeOne == false)
        {
            ctx->SetS32(3, 5439488);
            // On every path, register 2 ends up holding this word from 5439488 minus 21524.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u));
        }
        else
        {
            ctx->SetS32(2, 5439488);
            // The word at 5439488 minus 26280 acts as a count and the word 8 bytes further on as
            // an array base, so register 8 becomes the last element: count 3 reads base + 12 - 4,
            // which is index 2.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016u));
            ctx->SetS32(2, ctx->GetS32(2) + -26280);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0u));
            // Bit 4 of the element's first word gates the rest; when it is clear, nothing is
            // changed.
            ctx->SetS32(2, ctx->GetS32(3) >> 4);
            ctx->SetU64(2, ctx->GetU64(2) & 1uL);
            bool flagSet = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(16, 5439488);
            if (flagSet == false)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294945772u));
            }
            else
            {
                // The top 7 bits minus 12, compared unsigned against 8, accept only 12 through 19:
                // 15 gives 3 and passes, while 11 wraps to a large value and fails.
                ctx->SetS32(2, (int)ctx->GetU32(3) >>> 25);
                ctx->SetS32(2, ctx->GetS32(2) + -12);
                ctx->SetU64(2, ctx->GetU64(2) < 8uL ? 1uL : 0uL);
                bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (inRange)
                {
                    // Bit 4 is already set on this path, so an accepted value copies register 5,
                    // which is 1 here, into register 4.
                    ctx->SetS32(2, ctx->GetS32(3) >> 4);
                    ctx->SetU64(2, ctx->GetU64(2) & 1uL);
                    if (ctx->GetU64(2) != 0uL)
                    {
                        ctx->SetU64(4, ctx->GetU64(5));
                    }
                }
                bool hasCandidate = ctx->GetU64(4) != ctx->GetU64(0);
                ctx->SetS32(2, 5439488);
                bool search = true;
                if (hasCandidate)
                {
                    // With a candidate, bits 18 and 19 of the word at offset 92 decide: any set
                    // bit ends the routine, and both clear lead to the search.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 92u));
                    ctx->SetS32(2, (int)ctx->GetU32(2) >>> 18);
                    ctx->SetU64(2, ctx->GetU64(2) & 3uL);
                    bool maskClear = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294945772u));
                    if (maskClear)
                    {
                        ctx->SetS32(2, 5439488);
                    }
                    else
                    {
                        search = false;
                    }
                }
                if (search)
                {
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    // The word at 5439488 minus 26312 points to a record whose 16-bit field at 26
                    // is the entry count and whose word at 28 is a pointer array; register 6 keeps
                    // 5439488 so the record can be read again.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940984u));
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(3) + 24);
                    ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
                    bool hasEntries = ctx->GetU64(5) != ctx->GetU64(0);
                    ctx->SetS32(16, 5439488);
                    bool found = false;
                    if (hasEntries)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        bool more;
                        do
                        {
                            // A linear scan compares each pointer with register 8; register 4
                            // counts probes, and the loop stops at a match or after count entries,
                            // so count 4 with no match checks 4 slots.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                            bool matches = ctx->GetU64(2) == ctx->GetU64(8);
                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                            if (matches)
                            {
                                found = true;
                                break;
                            }
                            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(5) ? 1uL : 0uL);
                            more = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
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
                    // A match leaves everything unchanged; otherwise the element is inserted.
                    bool alreadyPresent = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294945772u));
                    if (alreadyPresent == false)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294940984u));
                        // The 16-bit cursor at offset 24 is incremented and stored, wrapping at
                        // 65536, and its new value is the first slot tried: cursor 5 becomes 6,
                        // and slot 6 is probed.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                        ctx->SetS32(5, ctx->GetS32(3) + 24);
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 24u, (ushort)ctx->GetU32(2));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->SetU64(4, ctx->GetU64(2) & 65535uL);
                        ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                        // A zero slot is free and is used directly; otherwise the probe loop
                        // advances.
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        }
                        else
                        {
                            ctx->SetZ32(7, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
                            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(7) ? 1uL : 0uL);
                            bool slotTaken;
                            do
                            {
                                // An index not below the 16-bit bound at offset 26 resets to 0
                                // before advancing. With bound 8 and a start of 7, slot 8 is
                                // probed first, then slots 1, 2 and so on; the loop stops at the
                                // first zero slot.
                                if (ctx->GetU64(2) == 0uL)
                                {
                                    ctx->SetU64(4, ctx->GetU64(0));
                                }
                                ctx->SetS32(4, ctx->GetS32(4) + 1);
                                ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                                slotTaken = ctx->GetU64(3) != ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(7) ? 1uL : 0uL);
                            } while (slotTaken);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        }
                        ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                        ctx->SetS32(5, 5177344);
                        ctx->SetS32(6, 5177344);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(5, ctx->GetS32(5) + -27856);
                        // The element pointer is stored in the chosen slot, while the cursor at
                        // offset 24 keeps the value written earlier.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(8));
                        ctx->SetS32(6, ctx->GetS32(6) + -27808);
                        ctx->SetS32(7, 56);
                        // The call goes through the element's own table at offset 8: that table's
                        // signed 16-bit field at 8 adjusts the element pointer passed in register
                        // 4, and its word at 12 is the target. Registers 5, 6 and 7 carry 5177344
                        // minus 27856, 5177344 minus 27808 and 56.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        var target = ctx->GetU32(3);
                        ctx->SetU64(31, 3795764uL);
                        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // The result word is read again after the call, so any change the callee
                        // made to it is what gets returned.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294945772u));
                    }
                }
            }
        }
        // Restores register 16 and register 31, frees the 32 bytes and continues at the restored
        // return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
