/*
 * Both methods work on a table of 16-byte entries that starts 136 bytes into the structure passed
 * in register 4, using guest RAM through Ps2Memory. In the CPU register context, register 29 is
 * the stack pointer, 31 the return address, 2 the result, and 0 reads as zero. sub_00277568
 * increments a global counter, then for each of the 24 entries whose word at +4 is 1 and whose
 * word at +0 appears in a list passed in register 5, it sets +4 to 2, stamps +8 with the counter
 * and calls sub_0027EF90 and sub_00306610. sub_00277398 picks one entry via sub_0027EF40 and marks
 * it 3; for each entry whose +8 equals the chosen entry's +12, it clears +8 and, unless +4 is
 * already 3, runs the same two calls and sets +4 to 1. When that processing does not happen, it
 * calls sub_0027F110 and may call sub_0027F238 for a matching slot in an 8-word array at +520.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the structure pointer in register 4 and a value in register 5, and keeps them in
    /// registers 18 and 20 across calls. The stack word at +128 is a flag that starts at 1 and is
    /// cleared only once the chosen entry has been processed; it decides whether the sub_0027F110
    /// path runs at the end.
    /// </summary>
    public static void sub_00277398(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, the method returns at once, before the frame is built or any
        // register is changed.
        if (RuntimeDispatcher.CheckEntry(0x00277398, ctx, ram)) return;
        // Opens a 304-byte frame; registers 16-23, 30 and 31 are saved at offsets 144 to 288 and
        // restored in the epilogue from the same offsets, so the two lists must stay paired.
        ctx->SetS32(29, ctx->GetS32(29) + (-304));
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
        ctx->SetU64(31, 0x002773D8ul);
        // Stores the initial flag value 1 that register 2 was given above.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(2));
        sub_0027EDB8(ctx, ram);
        // A zero result from sub_0027EDB8 skips all entry processing, so the flag is still 1 and
        // the sub_0027F110 path runs.
        bool resultIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        bool reloadResult = true;
        if (!resultIsZero)
        {
            ctx->SetU64(31, 0x002773E8ul);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            sub_0027EF40(ctx, ram);
            // Turns the index returned by sub_0027EF40 into an entry address: for index 5, 5 << 4
            // = 80, plus 136 gives the entry at base + 216.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
            ctx->SetS32(2, ctx->GetS32(2) + 136);
            ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(2));
            // A zero address skips processing with the flag left at 1. Register 2 is reloaded from
            // the flag on the next line, so both exits of this test carry the same value.
            bool entryIsNull = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            if (entryIsNull)
            {
                reloadResult = false;
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetS32(19, 3);
                // State 3 means the entry was already processed; nothing is called and the flag
                // keeps its value of 1.
                bool alreadyThree = ctx->GetU64(2) == ctx->GetU64(19);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                if (!alreadyThree)
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0027741Cul);
                    ctx->SetS32(16, 0x520000);
                    // sub_0027EF90 receives the base, the frame address in register 5 and the
                    // entry's first word in register 6. The same frame address is passed again in
                    // register 10 to sub_00306610.
                    sub_0027EF90(ctx, ram);
                    ctx->SetS32(5, 0x4C0000);
                    ctx->SetS32(9, 0x4C0000);
                    // Register 30 keeps the 0x4C0000 base for the loop below, where register 5 is
                    // rebuilt from it as base + 1104.
                    ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 22284u));
                    ctx->SetS32(9, ctx->GetS32(9) + 2160);
                    ctx->SetS32(5, ctx->GetS32(5) + 1104);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(8, 2);
                    ctx->SetU64(31, 0x00277448ul);
                    ctx->SetU64(10, ctx->GetU64(29) + ctx->GetU64(0));
                    // Register 4 holds the word at 0x520000 + 22284, register 5 holds 0x4C0000 +
                    // 1104, registers 6 and 7 are zero, register 8 is 2, and register 9 is
                    // 0x4C0000 + 2160. The loop below repeats this call with register 9 at offset
                    // 2176.
                    sub_00306610(ctx, ram);
                    // Clearing the flag here is what makes the method skip the sub_0027F110 path
                    // at the end.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(0));
                    // Marks the chosen entry as state 3, so a later call takes the
                    // already-processed branch.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(19));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    // A zero word at +12 means there is nothing to match, and the method goes
                    // straight to the end with the flag already cleared.
                    bool noPending = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                    if (noPending)
                    {
                        reloadResult = false;
                    }
                    else
                    {
                        ctx->SetS32(23, 3);
                        ctx->SetS32(22, 0x4C0000);
                        ctx->SetS32(21, 1);
                        ctx->SetS32(16, ctx->GetS32(18) + 136);
                        // Register 19 counts down from 23 while register 16 walks entries from
                        // base + 136 in steps of 16, so 24 entries are visited, the chosen one
                        // included.
                        ctx->SetS32(19, 23);
                        bool continueLoop;
                        do
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                            // Entries whose +8 differs from the chosen entry's +12 are only
                            // counted; +12 is reread on each pass.
                            if (ctx->GetU64(3) != ctx->GetU64(2))
                            {
                                ctx->SetS32(19, ctx->GetS32(19) + -1);
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                bool slotIsThree = ctx->GetU64(2) == ctx->GetU64(23);
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                // Matching entries already in state 3 skip both calls but still
                                // have +8 cleared below.
                                if (!slotIsThree)
                                {
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    ctx->SetU64(31, 0x00277498ul);
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    sub_0027EF90(ctx, ram);
                                    ctx->SetS32(2, 0x520000);
                                    ctx->SetS32(5, ctx->GetS32(30) + 1104);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22284u));
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(8, 2);
                                    ctx->SetS32(9, ctx->GetS32(22) + 2176);
                                    ctx->SetU64(31, 0x002774BCul);
                                    ctx->SetU64(10, ctx->GetU64(29) + ctx->GetU64(0));
                                    sub_00306610(ctx, ram);
                                    // Matching entries processed here move to state 1.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(21));
                                }
                                // After +8 is cleared, a later pass comparing against the same
                                // nonzero +12 no longer matches this entry.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
                                ctx->SetS32(19, ctx->GetS32(19) + -1);
                            }
                            // The test uses the already decremented counter, so the body runs for
                            // counts 23 down to 0 and stops at -1.
                            continueLoop = ctx->GetS64(19) >= 0L;
                            ctx->SetS32(16, ctx->GetS32(16) + 16);
                        } while (continueLoop);
                        // Clears the chosen entry's +12 once every entry has been checked.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
                    }
                }
            }
        }
        // On the paths that skipped this reload, register 2 already holds the flag read from +128.
        if (reloadResult)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        bool flagIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        bool restoreS0 = true;
        if (!flagIsZero)
        {
            ctx->SetU64(31, 0x002774E8ul);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            // Receives the base and the register 5 value, and runs only while the flag is still 1;
            // a nonzero result ends the method.
            sub_0027F110(ctx, ram);
            bool handled = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
            if (handled)
            {
                restoreS0 = false;
            }
            else
            {
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                // Scans up to 8 words from base + 520 for one equal to the register 5 value. On
                // the first match, sub_0027F238 gets the base and that word's index (a match in
                // the third word passes 2), and setting register 19 to 1 stops the scan.
                ctx->SetS32(16, ctx->GetS32(18) + 520);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true)
                {
                    if (ctx->GetU64(2) != ctx->GetU64(20))
                    {
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                    }
                    else
                    {
                        ctx->SetS32(19, 1);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00277518ul);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0027F238(ctx, ram);
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                    }
                    // Register 2 is 1 while the next index is below 8, so reaching 8 ends the scan
                    // without reading base + 552.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 8L ? 1 : 0));
                    bool indexDone = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    if (indexDone || ctx->GetU64(19) != ctx->GetU64(0))
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
        }
        if (restoreS0)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        // The result is 0 whichever path ran.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        // Pops the 304-byte frame before control goes to the address restored into register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 304);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the structure pointer in register 4 and a pointer to a word list in register 5.
    /// Returns in register 2 either 0, when no entry matched, or the counter value reread after the
    /// last match.
    /// </summary>
    public static void sub_00277568(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00277568, ctx, ram)) return;
        ctx->SetS32(3, 0x490000);
        ctx->SetS32(29, ctx->GetS32(29) + (-192));
        // Reads the global counter at 0x490000 + 12084; it is incremented and written back on
        // every call, even when nothing matches.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12084u));
        ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        // Registers 18, 21 and 22 point at fields +4, +8 and +0 of the first entry at base + 136;
        // adding index << 4 reaches the same field of any entry.
        ctx->SetS32(18, ctx->GetS32(16) + 140);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
        ctx->SetS32(21, ctx->GetS32(16) + 144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));
        ctx->SetS32(22, ctx->GetS32(16) + 136);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(30));
        ctx->SetS32(23, 0x4C0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        ctx->SetS32(30, 0x4C0000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // The counter is written back before any entry is examined.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12084u, ctx->GetU32(2));
        ctx->SetS32(3, (int)ctx->GetU32(4) << 4);
        bool continueLoop;
        do
        {
            ctx->SetU64(9, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
            // For index 3, offset 48 gives the state word at base + 188.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(3, 1);
            // Only entries in state 1 are checked against the list.
            bool slotNotActive = ctx->GetU64(2) != ctx->GetU64(3);
            ctx->SetS32(17, ctx->GetS32(4) + 1);
            if (!slotNotActive)
            {
                ctx->SetS32(6, ctx->GetS32(22) + ctx->GetS32(9));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(8, 1);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // The inner scan starts at the list's first word; register 4 advances by 4 before
                // each further read.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                bool matched = false;
                while (true)
                {
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                    // Register 7 becomes 1 when the current word equals the entry's first word.
                    // Register 5 becomes 1 when the word is a signed value of 84 or more, which
                    // ends the list.
                    ctx->SetU64(3, ctx->GetU64(2) ^ ctx->GetU64(10));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 84L ? 1 : 0));
                    if (ctx->GetU64(3) == 0ul)
                        ctx->SetU64(7, ctx->GetU64(8));
                    bool found = ctx->GetU64(7) != ctx->GetU64(0);
                    if (ctx->GetU64(2) == 0ul)
                        ctx->SetU64(5, ctx->GetU64(8));
                    // The match test comes first, so an end word of 84 or more that equals the
                    // entry's first word still counts as a match.
                    if (found)
                    {
                        matched = true;
                        break;
                    }
                    if (ctx->GetU64(5) != ctx->GetU64(0))
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                }
                if (matched)
                {
                    // The counter is reread from memory and becomes the stamp written to +8, which
                    // sub_00277398 compares with a chosen entry's +12.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12084u));
                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(9));
                    ctx->SetS32(3, 2);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    // State 2 marks the entry as matched by this call.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                    ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(9));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00277658ul);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    // Same argument shape as in sub_00277398: base, frame address and the entry's
                    // first word. The following sub_00306610 call differs only in register 9,
                    // which is 0x4C0000 + 2192.
                    sub_0027EF90(ctx, ram);
                    ctx->SetS32(2, 0x520000);
                    ctx->SetS32(5, ctx->GetS32(30) + 1104);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22284u));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(8, 2);
                    ctx->SetS32(9, ctx->GetS32(23) + 2192);
                    ctx->SetU64(31, 0x0027767Cul);
                    ctx->SetU64(10, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00306610(ctx, ram);
                    // Register 11 carries the return value and is overwritten at each match.
                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12084u));
                }
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // The loop covers indices 0 to 23; the advanced index in register 17 decides whether
            // to continue, and the next offset is recomputed from it.
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 24L ? 1 : 0));
            continueLoop = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(3, (int)ctx->GetU32(4) << 4);
        } while (continueLoop);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(2, ctx->GetU64(11) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        // Pops the 192-byte frame reserved at entry.
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
