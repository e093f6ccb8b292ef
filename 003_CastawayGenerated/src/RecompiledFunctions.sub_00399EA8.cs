/*
 * Appends an entry, derived from an owner object, to a global array of 8-byte elements unless a
 * matching entry already exists. All work is done through a guest register context and guest RAM.
 * The word addressed by register 4 on entry (the owner) is read and handed to sub_00399D88 first,
 * and to sub_00399D98 and possibly sub_00399DA8 last. In between, it is passed with a frame slot
 * to sub_00398C80. When a second global word is nonzero, the array is scanned with sub_003643B8; a
 * match either changes its second word from 1 to 3 or just ends the scan, and no match inserts a
 * new element, growing the buffer when needed. The array header holds count, capacity and data
 * pointer at offsets 0, 4 and 8, and the slot just past the last element is also kept written.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its only input in register 4, the address of the owner word, and finishes by handing
    /// the saved return address to RuntimeDispatcher.OnReturn instead of returning a C# value.
    /// </summary>
    public static unsafe void sub_00399EA8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the body is skipped
        // entirely, so no frame is built and no register is saved or changed here.
        if (RuntimeDispatcher.CheckEntry(0x399EA8, ctx, ram)) return;
        // Register 29 serves as the frame base: it is lowered by 416 bytes here and raised by the
        // same 416 at the end, and every frame offset used below (0 up to 415) lies inside that
        // block.
        ctx->SetS32(29, ctx->GetS32(29) + -416);
        // Registers 16 to 23 and 30 are all overwritten in the body, so their full 128-bit values
        // are stored at frame offsets 272 to 400 and restored before returning, leaving them
        // unchanged for the caller.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(30));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(16));
        // Register 30 keeps the address of the owner word for the whole call; the owner is read
        // from memory through it at each use rather than kept in a register, so every use sees the
        // current word.
        ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(23));
        // The 64-bit return address in register 31 is saved because each call below loads register
        // 31 with its own resume address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetU64(31));
        // Frame offset 0 receives the owner word; the address of this slot (register 29 itself) is
        // later passed to sub_00398C80 as its second argument.
        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        // The opening call happens only for a nonzero owner word, which it receives in register 4.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            // Each call below is preceded by loading register 31 with a fixed resume address, the
            // value the callee receives as its return address.
            ctx->SetU64(31, 0x399EEC);
            sub_00399D88(ctx, ram);
        }
        // Register 2 is loaded with the same fixed base before each global read; the large
        // unsigned offsets added to it wrap in 32-bit arithmetic, so each read lands on a word
        // below that base.
        ctx->SetS32(2, 5439488);
        // The callee gets a pointer to the frame slot holding the owner word, not the word itself.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x399EFC);
        // First argument for sub_00398C80: a global word read from the fixed base.
        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940996u));
        sub_00398C80(ctx, ram);
        ctx->SetS32(2, 5439488);
        // The whole scan-and-insert block runs only when this second global word is nonzero;
        // otherwise control goes straight to the owner reload and the closing calls.
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940960u));
        ctx->SetS32(2, 5439488);
        // leftSearch marks that a match ended the scan, which skips insertion; ownerReloaded marks
        // that register 4 already holds a freshly read owner word, so the reload after the block
        // is skipped.
        bool leftSearch = false;
        bool ownerReloaded = false;
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            // The owner word is used as an address here: the field at its offset 4 becomes both
            // the key passed to sub_003643B8 and the source of any new element.
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
            // Register 20 keeps the array header address for the rest of the block: word 0 is the
            // element count, word 4 the capacity, word 8 the data pointer, and elements are 8
            // bytes wide.
            ctx->SetS32(20, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941000u));
            // Registers 18 and 17 hold the value tested and the value stored on a match: a matched
            // element whose second word is 1 has 3 written there.
            ctx->SetS32(18, 1);
            ctx->SetS32(16, (int)ctx->GetS32(3) + 4);
            ctx->SetS32(17, 3);
            // End address = data + count * 8; for example count 3 with data 0x1000 gives 0x1018.
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
            ctx->SetS32(2, (int)ctx->GetS32(2) + ctx->GetS32(3));
            // Frame offsets 16, 32, 48 and 64 hold small records (a position word followed by
            // begin and end words); offset 16 is the scan cursor, advanced by one element per
            // pass.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
            // Register 4 starts at the first element, the cursor argument for the first
            // comparison.
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
            // Count and data are read from the header again and the records at 32 and 48 refilled
            // with the current begin and end.
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
            ctx->SetS32(2, (int)ctx->GetS32(2) + ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(2));
            // An empty array, with begin equal to end, skips the scan and goes straight to
            // insertion.
            if (ctx->GetU64(4) != ctx->GetU64(2))
            {
                uint code;
                do
                {
                    // Each pass compares the element under the cursor (register 4) with the key at
                    // owner+4 (register 5); a nonzero result in register 2 counts as a match.
                    ctx->SetU64(31, 0x399F78);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003643B8(ctx, ram);
                    bool matched = ctx->GetU64(2) != ctx->GetU64(0);
                    // Register 3 takes the current element's address from the cursor slot at frame
                    // offset 16, for use if it matched.
                    ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    if (matched)
                    {
                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        // Only a matched element whose second word equals 1 is changed, to 3; this
                        // ends the scan and skips insertion.
                        if (ctx->GetU64(2) == ctx->GetU64(18))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(17));
                            leftSearch = true;
                            break;
                        }
                        // A matched element with any other second word is left untouched; the
                        // owner word is loaded into register 4 here, so the later reload is
                        // skipped, and insertion is skipped as well.
                        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
                        leftSearch = true;
                        ownerReloaded = true;
                        break;
                    }
                    // No match: the cursor at frame offset 16 moves forward by one 8-byte element
                    // and becomes the next comparison argument.
                    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetS32(2, (int)ctx->GetS32(2) + 8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // The end address is recomputed from the header on every pass instead of being
                    // kept, so the loop bound follows the count word as it is in memory.
                    ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
                    ctx->SetS32(3, (int)ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
                    // The loop stops when the advanced cursor reaches the end address; for
                    // example, with count 2 the cursor visits data+0 and data+8 and stops at
                    // data+16.
                    code = (ctx->GetU64(4) != ctx->GetU64(3)) ? 1u : 0u;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
                } while (code != 0u);
            }
            // Reached only when no element matched, including the empty-array case.
            if (!leftSearch)
            {
                // sub_003642B0 builds a temporary element at frame offset 32 from the key at
                // owner+4; that temporary is released by the sub_003642D0 call with argument 2 at
                // the end of this branch.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x399FD8);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                sub_003642B0(ctx, ram);
                // Frame offsets 224 and 228 hold the begin (frame+32) and end (frame+40) of a
                // one-element source range, and offsets 232 and 236 hold pointers to those two
                // slots for the insertion code below.
                ctx->SetS32(2, ctx->GetS32(29) + 224);
                ctx->SetS32(16, (int)ctx->GetS32(29) + 32);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232u, ctx->GetU32(2));
                ctx->SetS32(3, (int)ctx->GetS32(29) + 228);
                ctx->SetS32(2, 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 236u, ctx->GetU32(3));
                // The temporary's second word is set to 2, so the element that gets inserted
                // carries 2 there.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
                ctx->SetS32(6, (int)ctx->GetS32(29) + 40);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetU32(16));
                // Elements to insert = (source end − source begin) >> 3; with begin at frame+32
                // and end at frame+40 this is 8 >> 3 = 1.
                ctx->SetS32(4, (int)ctx->GetS32(6) - ctx->GetS32(16));
                ctx->SetS32(8, (int)ctx->GetS32(4) >> 3);
                // Register 21 points at the record at frame offset 64, whose position word is set
                // to the current end, so the new element goes after the last one.
                ctx->SetS32(21, (int)ctx->GetS32(29) + 64);
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228u, ctx->GetU32(6));
                ctx->SetS32(4, (int)ctx->GetS32(2) + ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(4));
                // Skipped only for an empty source range; with the one-element range built above,
                // this branch runs.
                if (ctx->GetU64(8) != ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                    // Register 22 is the new count. It must be strictly below the capacity for an
                    // in-place insert, because the slot at index new count is also written. For
                    // example, with count 4 and capacity 5, 5 < 5 fails, so the buffer grows.
                    ctx->SetS32(22, (int)ctx->GetS32(5) + ctx->GetS32(8));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(22) < ctx->GetS64(3) ? 1 : 0));
                    bool fits = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, (int)ctx->GetU32(5) << 3);
                    if (fits)
                    {
                        // The records at 96 and 112 take the current data and end; register 3 ends
                        // up as the end address compared with the insertion position next.
                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                        ctx->SetS32(3, (int)ctx->GetU32(5) << 3);
                        ctx->SetS32(3, (int)ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(3));
                        // When the insertion position equals the end, the source elements are
                        // copied straight into the free slots after the last element; otherwise
                        // the existing tail is shifted up first.
                        if (ctx->GetU64(4) == ctx->GetU64(3))
                        {
                            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                            // Copy setup: register 19 walks the source from frame+32 to frame+40
                            // (register 21), register 18 walks destination slots from the old end,
                            // and register 23 is the new count times 8.
                            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                            ctx->SetS32(23, (int)ctx->GetU32(22) << 3);
                            ctx->SetS32(18, (int)ctx->GetS32(3) + ctx->GetS32(2));
                            if (ctx->GetU64(19) != ctx->GetU64(21))
                            {
                                uint code1;
                                do
                                {
                                    ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x39A0A4);
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    // sub_00364340 gets the destination in register 4 and the
                                    // source in register 5, and the word at offset 4 is then
                                    // copied directly, so each 8-byte element is transferred in
                                    // these two steps.
                                    sub_00364340(ctx, ram);
                                    ctx->SetS32(19, (int)ctx->GetS32(19) + 8);
                                    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                    ctx->SetS32(18, (int)ctx->GetS32(18) + 8);
                                    code1 = (ctx->GetU64(19) != ctx->GetU64(21)) ? 1u : 0u;
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                                } while (code1 != 0u);
                            }
                            ctx->SetU64(31, 0x39A0C0);
                            ctx->SetS32(4, (int)ctx->GetS32(29) + 112);
                            // A fresh element is made at frame offset 112 by sub_00364268 and its
                            // second word zeroed. It is copied into the slot at data + new count *
                            // 8, one past the last element, and the temporary is then released
                            // with sub_003642D0 and 2.
                            sub_00364268(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(0));
                            ctx->SetS32(5, (int)ctx->GetS32(29) + 112);
                            ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            ctx->SetS32(16, (int)ctx->GetS32(23) + ctx->GetS32(16));
                            ctx->SetU64(31, 0x39A0D8);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00364340(ctx, ram);
                            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
                            ctx->SetS32(4, (int)ctx->GetS32(29) + 112);
                            ctx->SetS32(5, 2);
                            ctx->SetU64(31, 0x39A0EC);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                            sub_003642D0(ctx, ram);
                            // The count word is written last, after the elements and the trailing
                            // slot are in place.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(22));
                        }
                        else
                        {
                            // The LoadDouble pair at +7 and +0 reads 8 possibly unaligned bytes
                            // into a register, and the StoreDouble pair writes them back. Together
                            // with the following word, each such group copies a 12-byte record,
                            // here from frame offset 64 to 112.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 71u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 64u);
                            ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 119u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 112u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(5));
                            // Middle insertion: register 8 becomes the inserted byte count, and
                            // register 9 is the −1 stop value for the shifting loop.
                            ctx->SetS32(8, (int)ctx->GetU32(8) << 3);
                            ctx->SetS32(9, -1);
                            ctx->SetS32(23, (int)ctx->GetU32(22) << 3);
                            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                            ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
                            ctx->SetS32(2, (int)ctx->GetS32(2) + ctx->GetS32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(2));
                            ctx->SetS32(7, (int)ctx->GetS32(2) + -8);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(3));
                            ctx->SetS32(2, (int)ctx->GetS32(2) - ctx->GetS32(6));
                            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                            // Tail length = (end − position) >> 3; for example, end data+32 and
                            // position data+16 give 2 elements to shift.
                            ctx->SetS32(18, (int)ctx->GetS32(2) >> 3);
                            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                            ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
                            ctx->SetS32(3, (int)ctx->GetS32(3) + ctx->GetS32(5));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(5));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(3));
                            ctx->SetS32(4, (int)ctx->GetS32(4) - ctx->GetS32(5));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(3));
                            ctx->SetS32(4, (int)ctx->GetS32(4) >> 3);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(5));
                            ctx->SetS32(4, (int)ctx->GetU32(4) << 3);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(5));
                            ctx->SetS32(3, (int)ctx->GetU32(18) << 3);
                            ctx->SetS32(18, (int)ctx->GetS32(18) + -1);
                            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(7));
                            ctx->SetS32(4, (int)ctx->GetS32(4) + ctx->GetS32(2));
                            // Register 17 starts at the slot that receives the last tail element:
                            // position + tail bytes + inserted bytes − 8. With position data+16, a
                            // tail of 2 and one inserted element, this is data+32.
                            ctx->SetS32(17, (int)ctx->GetS32(8) + ctx->GetS32(4));
                            ctx->SetS32(17, (int)ctx->GetS32(17) + ctx->GetS32(3));
                            ctx->SetS32(17, (int)ctx->GetS32(17) + -8);
                            // Register 18 was already decremented once, so the loop runs
                            // tail-length times and stops at −1; an empty tail skips it. Elements
                            // move from the last one backwards, so none is overwritten before it
                            // has been copied to its higher slot.
                            if (ctx->GetU64(18) != ctx->GetU64(9))
                            {
                                ctx->SetS32(19, -1);
                                uint code2;
                                do
                                {
                                    ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetS32(18, (int)ctx->GetS32(18) + -1);
                                    ctx->SetU64(31, 0x39A1BC);
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_00364340(ctx, ram);
                                    ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(3));
                                    ctx->SetS32(17, (int)ctx->GetS32(17) + -8);
                                    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                                    ctx->SetS32(2, (int)ctx->GetS32(2) + -8);
                                    code2 = (ctx->GetU64(18) != ctx->GetU64(19)) ? 1u : 0u;
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(2));
                                } while (code2 != 0u);
                            }
                            // The source range is read back through the pointers kept at frame 232
                            // and 236: begin into register 18 and end into register 19.
                            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232u));
                            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 236u));
                            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(19, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(21) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(21));
                            ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
                            // The destination record at frame 128 is set from the record at 64, so
                            // copying starts at the insertion position.
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 135u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 128u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(6));
                            // Forward copy into the gap: each pass keeps the destination position
                            // before advancing it by 8, advances the source by 8, and copies the
                            // source element to the kept position.
                            if (ctx->GetU64(18) != ctx->GetU64(19))
                            {
                                uint code3;
                                do
                                {
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 135u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 128u);
                                    ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 215u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 208u);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetU32(5));
                                    ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetS32(18, (int)ctx->GetS32(18) + 8);
                                    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                                    ctx->SetS32(2, (int)ctx->GetS32(2) + 8);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(2));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 215u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 208u);
                                    ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 216u));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 199u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 192u);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetU32(4));
                                    ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u));
                                    ctx->SetU64(31, 0x39A264);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_00364340(ctx, ram);
                                    // The second word of each source element is copied by hand
                                    // after sub_00364340, as in the append loop.
                                    ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                                    code3 = (ctx->GetU64(18) != ctx->GetU64(19)) ? 1u : 0u;
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                                } while (code3 != 0u);
                            }
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 135u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 128u);
                            ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 119u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 112u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(5));
                            // As in the append path, the slot at index new count receives a zeroed
                            // temporary element, the temporary is released, and the count word is
                            // then set to register 22.
                            ctx->SetU64(31, 0x39A290);
                            ctx->SetS32(4, (int)ctx->GetS32(29) + 112);
                            sub_00364268(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(0));
                            ctx->SetS32(5, (int)ctx->GetS32(29) + 112);
                            ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            ctx->SetS32(16, (int)ctx->GetS32(23) + ctx->GetS32(16));
                            ctx->SetU64(31, 0x39A2A8);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00364340(ctx, ram);
                            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
                            ctx->SetS32(4, (int)ctx->GetS32(29) + 112);
                            ctx->SetS32(5, 2);
                            ctx->SetU64(31, 0x39A2BC);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                            sub_003642D0(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(22));
                        }
                    }
                    else
                    {
                        // Growth path: the candidate capacity is twice the old one, computed in
                        // single-precision floating point (convert to float, add to itself,
                        // convert back).
                        ctx->SetFpuBits(0, ctx->GetU32(3));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                        // Register 4 becomes the insertion index (position − data) >> 3, kept at
                        // frame offset 240 because the data pointer may be replaced below.
                        ctx->SetS32(4, (int)ctx->GetS32(4) - ctx->GetS32(3));
                        ctx->SetS32(4, (int)ctx->GetS32(4) >> 3);
                        ctx->SetS32(2, (int)ctx->GetS32(2) + ctx->GetS32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetU32(4));
                        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                        ctx->SetS32(18, (int)ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(2));
                        // If doubling falls short of the new count, the new count is used instead;
                        // for example, capacity 0 with one insert doubles to 0, which is below 1,
                        // so the target becomes 1.
                        ctx->SetU64(3, (ulong)(ctx->GetS64(18) < ctx->GetS64(22) ? 1 : 0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(2));
                        if (ctx->GetU64(3) != 0UL)
                        {
                            ctx->SetU64(18, ctx->GetU64(22));
                        }
                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(18) ? 1 : 0));
                        // Growth happens only when the target exceeds the current capacity; for
                        // example, capacity 4, count 4 and one insert give a doubled value of 8 ≥
                        // 5, so the target is 8, and 4 < 8 triggers growth.
                        bool mustGrow = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 2L ? 1 : 0));
                        if (mustGrow)
                        {
                            bool belowTwo = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(16, (int)ctx->GetS32(18) + 1);
                            // A target below 2 only stores the target into the capacity word, with
                            // no allocation or copy; for example, capacity 0 becomes 1.
                            if (belowTwo)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(18));
                            }
                            else
                            {
                                // Allocation size = (target + 1) * 8 + 16, covering one extra slot
                                // for the trailing element plus a 16-byte header whose first word
                                // receives target + 1; for example, target 8 asks sub_003C0418 for
                                // 88 bytes.
                                ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetS32(4, (int)ctx->GetU32(16) << 3);
                                // Register 23 = header address + 12; an old data pointer equal to
                                // this value is not released further down.
                                ctx->SetS32(23, (int)ctx->GetS32(20) + 12);
                                ctx->SetU64(31, 0x39A33C);
                                ctx->SetS32(4, (int)ctx->GetS32(4) + 16);
                                sub_003C0418(ctx, ram);
                                // New element storage begins 16 bytes into the block returned in
                                // register 2, after the header.
                                ctx->SetS32(21, (int)ctx->GetS32(2) + 16);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                                ctx->SetS32(22, (int)ctx->GetS32(29) + 96);
                                ctx->SetS32(2, -1);
                                ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
                                // Each of the target + 1 new slots is set up with sub_00364268 and
                                // its second word zeroed; register 17 counts down from the target
                                // to −1, so target 8 runs 9 passes.
                                if (ctx->GetU64(18) != ctx->GetU64(2))
                                {
                                    ctx->SetS32(19, -1);
                                    uint code4;
                                    do
                                    {
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x39A364);
                                        ctx->SetS32(17, (int)ctx->GetS32(17) + -1);
                                        sub_00364268(ctx, ram);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
                                        code4 = (ctx->GetU64(17) != ctx->GetU64(19)) ? 1u : 0u;
                                        ctx->SetS32(16, (int)ctx->GetS32(16) + 8);
                                    } while (code4 != 0u);
                                }
                                // Existing elements are then copied in order from the old buffer
                                // (cursor at frame 96, end at frame 112) to the new one (register
                                // 19), using the same two-step transfer as the append path.
                                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                                ctx->SetU64(19, ctx->GetU64(21) + ctx->GetU64(0));
                                ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                                ctx->SetS32(2, (int)ctx->GetS32(2) + ctx->GetS32(4));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(4));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(4));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(4));
                                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                                ctx->SetS32(2, (int)ctx->GetS32(2) + ctx->GetS32(3));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(3));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(3));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(2));
                                if (ctx->GetU64(4) != ctx->GetU64(2))
                                {
                                    uint code5;
                                    do
                                    {
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96u);
                                        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 199u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 192u);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetU32(3));
                                        ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetS32(19, (int)ctx->GetS32(19) + 8);
                                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                                        ctx->SetS32(2, (int)ctx->GetS32(2) + 8);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(2));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 199u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 192u);
                                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 183u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 176u);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184u, ctx->GetU32(2));
                                        ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
                                        ctx->SetU64(31, 0x39A414);
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_00364340(ctx, ram);
                                        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
                                        code5 = (ctx->GetU64(4) != ctx->GetU64(2)) ? 1u : 0u;
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(3));
                                    } while (code5 != 0u);
                                }
                                // The capacity word takes the target before the old buffer is
                                // dropped.
                                ctx->SetS32(17, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(18));
                                // The old buffer is dropped only when its data pointer differs
                                // from header + 12.
                                if (ctx->GetU64(17) != ctx->GetU64(23))
                                {
                                    if (ctx->GetU64(17) != ctx->GetU64(0))
                                    {
                                        // The old element count is read from the word 16 bytes
                                        // before the data, and register 16 is set to one past the
                                        // last old element.
                                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294967280u));
                                        ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                                        ctx->SetS32(16, (int)ctx->GetS32(17) + ctx->GetS32(2));
                                        ctx->SetS32(18, (int)ctx->GetS32(17) + -16);
                                        if (ctx->GetU64(17) != ctx->GetU64(16))
                                        {
                                            // Old elements are released from last to first with
                                            // sub_003642D0 and 2; the loop stops after handling
                                            // the element at the data start.
                                            ctx->SetS32(16, (int)ctx->GetS32(16) + -8);
                                            uint code6;
                                            do
                                            {
                                                ctx->SetS32(5, 2);
                                                ctx->SetU64(31, 0x39A474);
                                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                sub_003642D0(ctx, ram);
                                                code6 = (ctx->GetU64(17) != ctx->GetU64(16)) ? 1u : 0u;
                                                ctx->SetS32(16, (int)ctx->GetS32(16) + -8);
                                            } while (code6 != 0u);
                                        }
                                        ctx->SetU64(31, 0x39A484);
                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                        // sub_003C0540 receives the block start, 16 bytes before
                                        // the old data pointer.
                                        sub_003C0540(ctx, ram);
                                    }
                                    else
                                    {
                                        // With a zero old data pointer, a 16-byte block is
                                        // requested from sub_003C0418 and its first word set to
                                        // zero.
                                        ctx->SetU64(31, 0x39A444);
                                        ctx->SetS32(4, 16);
                                        sub_003C0418(ctx, ram);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                                    }
                                }
                                // The header's data pointer now refers to the new storage; a
                                // zeroed temporary at frame offset 96 is then copied into the slot
                                // at index count, the trailing slot.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetU32(21));
                                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x39A494);
                                ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                                sub_00364268(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(0));
                                ctx->SetS32(16, (int)ctx->GetU32(16) << 3);
                                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                                ctx->SetS32(16, (int)ctx->GetS32(16) + ctx->GetS32(2));
                                ctx->SetU64(31, 0x39A4B0);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00364340(ctx, ram);
                                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
                                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                ctx->SetS32(5, 2);
                                ctx->SetU64(31, 0x39A4C4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                                sub_003642D0(ctx, ram);
                            }
                        }
                        // Whether or not the buffer grew, the insertion itself is delegated here.
                        // sub_00363D48 receives the header (register 4), the pointers to the
                        // source begin and end slots (registers 5 and 6), and a record at frame
                        // 96. That record's position is data + insertion index * 8, taken from the
                        // current data pointer.
                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
                        ctx->SetS32(7, (int)ctx->GetS32(29) + 96);
                        ctx->SetS32(8, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                        ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
                        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232u));
                        ctx->SetS32(2, (int)ctx->GetS32(2) + ctx->GetS32(8));
                        ctx->SetS32(3, (int)ctx->GetS32(3) + ctx->GetS32(8));
                        ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 236u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(8));
                        ctx->SetU64(31, 0x39A514);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(2));
                        sub_00363D48(ctx, ram);
                    }
                }
                // Releases the temporary element built at frame offset 32; every path through the
                // insert branch reaches this call.
                ctx->SetS32(4, (int)ctx->GetS32(29) + 32);
                ctx->SetU64(31, 0x39A520);
                ctx->SetS32(5, 2);
                sub_003642D0(ctx, ram);
            }
        }
        // The closing calls need the current owner word in register 4; only the second match
        // outcome has already loaded it.
        if (!ownerReloaded)
        {
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
        }
        // Register 16 is restored from its save slot here and again after each closing call, so it
        // holds the caller's value whichever branch returns.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
        // A zero owner word skips both closing calls.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x39A534);
            sub_00399D98(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
            // sub_00399DA8 runs only when sub_00399D98 leaves zero in register 2, and it receives
            // a freshly read owner word.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x39A544);
                ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
                sub_00399DA8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
            }
        }
        // The remaining saved registers and the return address are read back from the same frame
        // offsets they were stored at.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256u));
        // The frame is released only after every restore, since all restores read relative to
        // register 29.
        ctx->SetS32(29, ctx->GetS32(29) + 416);
        // Control continues in the caller through the dispatcher, using the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
