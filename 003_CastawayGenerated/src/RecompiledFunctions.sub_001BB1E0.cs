/*
 * Looks up a 44-byte record by the index in register 5, inside the object addressed by register 4,
 * and returns in register 2 the word at the record's offset 8, filling that word in first when it
 * holds -1. The record address is the word at object+80 plus index*44. A negative index, or one
 * not below the bound derived from the words at object+80 and +84, gives no record and a result of
 * 0. When offset 8 holds -1 it is reset to 0 and used as a counter: each word appended to the
 * array whose begin, end and limit words sit at object+64, +68 and +72 adds one, and that array's
 * length before any append is stored at record+12. Index 0 gathers every non -1 word of the array
 * at object+48, index 1 gathers nothing, and any other index first calls sub_001BBF60 and then
 * gathers matches found through the arrays at object+32 and +48.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Everything passes through ctx registers and ram: register 4 brings the object address,
    /// register 5 the signed index, and register 2 carries the result back, while the C# method
    /// itself returns nothing.
    /// </summary>
    public static unsafe void sub_001BB1E0(CpuContext* ctx, byte* ram)
    {
        // Entry: 1815008
        if (RuntimeDispatcher.CheckEntry(1815008u, ctx, ram)) return;
        // Builds a 176-byte frame below register 29; the slots from +16 up hold saved registers,
        // and the word at +0 is later used as scratch for the value 1.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Registers 16 to 23 and 30 are reused below as working values, so their full 128-bit
        // contents are spilled here and reloaded before returning.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        // Adding register 0, which this code treats as zero, copies a value: register 16 keeps the
        // index and register 17 keeps the object.
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        // The sign test uses the full 64-bit register, so a negative index skips the lookup, tmp_1
        // stays false and the record pointer becomes 0.
        bool tmp_0 = ctx->GetS64(16) < 0L;
        // Register 31 is overwritten before each call below, so its incoming value is kept at
        // frame+16 for OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        bool tmp_1 = false;
        if (!tmp_0) {
            // Words at object+84 and object+80 bound the record table; the word from +80 stays in
            // register 4 and becomes the base added to index*44.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84u));
            ctx->SetS32(3, unchecked((int)0xba2e0000));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
            // Joins the two halves of a 32-bit multiplier; the low 32 bits of span times
            // multiplier, shifted right by 2, give the bound that the index is compared with.
            ctx->SetU64(3, (ctx->GetU64(3) | 35747UL));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            {long __prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = unchecked((ulong)(int)__prod); ctx->HI = unchecked((ulong)(int)(__prod >> 32));}
            ctx->SetS32(2, (int)ctx->LO);
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // The index is known to be non-negative here, so this unsigned compare acts as a range
            // check, and an index at or above the bound leaves tmp_1 false.
            ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(2) ? 1UL : 0UL));
            tmp_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 44);
        }
        if (tmp_1) {
            {long __prod = (long)ctx->GetS32(16) * (long)ctx->GetS32(2); ctx->LO = unchecked((ulong)(int)__prod); ctx->HI = unchecked((ulong)(int)(__prod >> 32));}
            ctx->SetS32(3, (int)ctx->LO);
            ctx->SetS32(19, ctx->GetS32(3) + ctx->GetS32(4));
        } else {
            ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // With no record the method returns 0 without reading or writing any record memory.
        if (ctx->GetU64(19) == ctx->GetU64(0)) {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        } else {
            // A value of -1 at record+8 marks a count not yet built, and any other value is simply
            // read back into register 2 and returned.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            ctx->SetS32(2, -1);
            if (ctx->GetU64(3) != ctx->GetU64(2)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            } else {
                // Resetting to 0 turns record+8 into the counter that every append below
                // increments.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(0));
                // Register 21 keeps object+64 for the rest of the method as the header of the
                // array that receives appended words.
                ctx->SetS32(2, ctx->GetS32(17) + 64);
                ctx->SetU64(21, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
                // Example: words 0x2000 at +64 and 0x2010 at +68 give 16 >> 2 = 4, which is stored
                // at record+12.
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                ctx->SetS32(3, ctx->GetS32(3) >> 2);
                bool tmp_2 = !(ctx->GetU64(16) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(3));
                if (!tmp_2) {
                    ctx->SetS32(2, ctx->GetS32(17) + 48);
                    // Register 16 stops holding the index and becomes a cursor over the array at
                    // object+48; register 20 keeps object+48 so that +4 gives its end.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    bool tmp_3 = ctx->GetU64(16) == ctx->GetU64(3);
                    ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
                    // When begin equals end the loop is skipped and the counter stays 0, which
                    // also keeps the bottom-tested loop from running on an empty array.
                    if (!tmp_3) {
                        ctx->SetS32(22, -1);
                        ctx->SetU64(18, (ctx->GetU64(21) + ctx->GetU64(0)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        while (true) {
                            // Entries equal to -1, held in register 22, are skipped; only the end
                            // is reloaded for the exit test.
                            if (ctx->GetU64(2) == ctx->GetU64(22)) {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                            } else {
                                // An append fits only while the end word at +68 is below the limit
                                // word at +72, compared unsigned.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL));
                                bool tmp_4 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                                if (!tmp_4) {
                                    // With room left, the cursor's word is written at the old end
                                    // and the end word is advanced by 4.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68u));
                                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                                    ctx->SetS32(2, ctx->GetS32(2) + 4);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68u, ctx->GetU32(2));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
                                } else {
                                    // When the array is full the append is handed to sub_0011CBC0
                                    // with register 4 at object+64, register 5 at the current end
                                    // and register 6 at the cursor's address.
                                    ctx->SetU64(31, 1815280UL);
                                    ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    RecompiledFunctions.sub_0011CBC0(ctx, ram);
                                }
                                // The counter grows by one for each appended word, on either the
                                // direct path or the call path.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(2));
                                // Register 2 has been overwritten, so the end of the source array
                                // is read again for the exit test.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                            }
                            // The cursor steps one word, and the loop ends when it reaches the
                            // source array's end.
                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                            if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        }
                    }
                } else {
                    // For index 1 nothing is gathered and the result stays at the 0 just written
                    // to record+8.
                    ctx->SetS32(2, 1);
                    bool tmp_5 = ctx->GetU64(16) == ctx->GetU64(2);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    if (!tmp_5) {
                        // Calls sub_001BBF60 with register 4 holding the object and register 5
                        // holding the index.
                        ctx->SetU64(31, 1815336UL);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        RecompiledFunctions.sub_001BBF60(ctx, ram);
                        // The record is looked up again from the current words at +80 and +84
                        // after the call; register 19 is cleared first, so an index out of range
                        // leaves it 0.
                        bool tmp_6 = ctx->GetS64(16) < 0L;
                        ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!tmp_6) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84u));
                            ctx->SetS32(3, unchecked((int)0xba2e0000));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                            ctx->SetU64(3, (ctx->GetU64(3) | 35747UL));
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                            {long __prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = unchecked((ulong)(int)__prod); ctx->HI = unchecked((ulong)(int)(__prod >> 32));}
                            ctx->SetS32(2, (int)ctx->LO);
                            ctx->SetS32(2, ctx->GetS32(2) >> 2);
                            ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(2) ? 1UL : 0UL));
                            bool tmp_7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, 44);
                            if (tmp_7) {
                                {long __prod = (long)ctx->GetS32(16) * (long)ctx->GetS32(2); ctx->LO = unchecked((ulong)(int)__prod); ctx->HI = unchecked((ulong)(int)(__prod >> 32));}
                                ctx->SetS32(3, (int)ctx->LO);
                                ctx->SetS32(19, ctx->GetS32(3) + ctx->GetS32(4));
                            }
                        }
                        // Register 22 keeps object+32, whose words at +0 and +4 bound an array
                        // that is searched for the index.
                        ctx->SetS32(2, ctx->GetS32(17) + 32);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                        ctx->SetU64(22, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        bool tmp_8 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(20, ctx->GetS32(17) + 48);
                        bool tmp_foundFirst = false;
                        if (!tmp_8) {
                            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            while (true) {
                                // The compare happens before the pointer steps, so on a hit the
                                // pointer has still moved past the matching word.
                                bool tmp_9 = ctx->GetU64(16) == ctx->GetU64(2);
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                if (tmp_9) { tmp_foundFirst = true; break; }
                                if (ctx->GetU64(3) == ctx->GetU64(4)) break;
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            }
                        }
                        // Register 2 becomes a 1 or 0 flag for whether the index was found in the
                        // array at object+32.
                        if (tmp_foundFirst) {
                            ctx->SetS32(2, 1);
                        } else {
                            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                        }
                        bool tmp_10 = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 4 holds the value 1, which is appended when the first search
                        // succeeds.
                        ctx->SetS32(4, 1);
                        if (!tmp_10) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                            ctx->SetS32(2, ctx->GetS32(2) + 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(2));
                            // The 1 is stored at frame+0 so that, on the call path, register 6 can
                            // pass its address.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
                            ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL));
                            // When the destination array is full, sub_0011CBC0 receives object+64,
                            // the current end and the frame address; otherwise 1 is written at the
                            // end and the end advances by 4.
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                                ctx->SetU64(31, 1815552UL);
                                ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
                                RecompiledFunctions.sub_0011CBC0(ctx, ram);
                            } else {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68u));
                                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetS32(2, ctx->GetS32(2) + 4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68u, ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                            }
                        }
                        // The same linear search is repeated over the array at object+48.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                        bool tmp_foundSecond = false;
                        if (ctx->GetU64(3) != ctx->GetU64(2)) {
                            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            while (true) {
                                bool tmp_11 = ctx->GetU64(16) == ctx->GetU64(2);
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                if (tmp_11) { tmp_foundSecond = true; break; }
                                if (ctx->GetU64(3) == ctx->GetU64(4)) break;
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            }
                        }
                        if (tmp_foundSecond) {
                            ctx->SetS32(2, 1);
                        } else {
                            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                        }
                        // When the index is also in the object+48 array, register 16 becomes a
                        // cursor over the object+32 array, and the index now survives only through
                        // the record in register 19.
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                            bool tmp_12 = ctx->GetU64(16) == ctx->GetU64(2);
                            // Register 23 is object+80, so +4 reaches the table's end word for the
                            // per-entry bound.
                            ctx->SetS32(23, ctx->GetS32(17) + 80);
                            if (!tmp_12) {
                                // The multiplier and the stride 44 are kept in registers 20 and 30
                                // for every pass; register 20 no longer holds object+48.
                                ctx->SetS32(20, unchecked((int)0xba2e0000));
                                ctx->SetU64(20, (ctx->GetU64(20) | 35747UL));
                                ctx->SetS32(30, 44);
                                ctx->SetU64(18, (ctx->GetU64(21) + ctx->GetU64(0)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                while (true) {
                                    // Entries equal to -1 are skipped, and only the end of the
                                    // object+32 array is reloaded.
                                    ctx->SetS32(2, -1);
                                    if (ctx->GetU64(3) == ctx->GetU64(2)) {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                                    } else {
                                        // A negative entry has no record, so register 4 stays 0.
                                        bool tmp_13 = ctx->GetS64(3) < 0L;
                                        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                                        if (!tmp_13) {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                                            // The table base is read again because register 4 was
                                            // cleared just above.
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                                            {long __prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(20); ctx->LO = unchecked((ulong)(int)__prod); ctx->HI = unchecked((ulong)(int)(__prod >> 32));}
                                            ctx->SetS32(2, (int)ctx->LO);
                                            ctx->SetS32(2, ctx->GetS32(2) >> 2);
                                            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(2) ? 1UL : 0UL));
                                            bool tmp_14 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            {long __prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(30); ctx->LO = unchecked((ulong)(int)__prod); ctx->HI = unchecked((ulong)(int)(__prod >> 32));}
                                            ctx->SetS32(2, (int)ctx->LO);
                                            if (!tmp_14) {
                                                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                                            } else {
                                                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                            }
                                        }
                                        // An entry without a record is skipped.
                                        if (ctx->GetU64(4) == ctx->GetU64(0)) {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                                        } else {
                                            // An entry matches only when both the word at +4 and
                                            // the word at +0 of its record equal those of the
                                            // record in register 19.
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                                            if (ctx->GetU64(3) != ctx->GetU64(2)) {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                                            } else {
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                                                if (ctx->GetU64(3) != ctx->GetU64(2)) {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                                                } else {
                                                    // On a match the counter grows by one and the entry
                                                    // is appended to the object+64 array.
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                                                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(2));
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL));
                                                    bool tmp_15 = ctx->GetU64(2) == ctx->GetU64(0);
                                                    ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                                                    if (!tmp_15) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68u));
                                                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                                                        ctx->SetS32(2, ctx->GetS32(2) + 4);
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68u, ctx->GetU32(2));
                                                        // The word under the cursor is the value appended on
                                                        // the direct path.
                                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
                                                    } else {
                                                        // On the call path register 6 points at the cursor,
                                                        // so the callee receives the entry's address.
                                                        ctx->SetU64(31, 1815820UL);
                                                        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                                                        RecompiledFunctions.sub_0011CBC0(ctx, ram);
                                                    }
                                                    // The end of the object+32 array is reloaded into
                                                    // register 2 for the exit test.
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                                                }
                                            }
                                        }
                                    }
                                    // The cursor steps one word, and the walk stops when it
                                    // reaches that array's end.
                                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                                    if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                }
                            }
                        }
                    }
                }
                // Every path that reset record+8 returns the counter as it now stands, which is 0
                // when nothing was appended.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            }
        }
        // Registers 16 to 23 and 30 are reloaded in the same slots they were spilled to.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // Register 31 is reloaded before OnReturn, because the calls above overwrote it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // Releasing the 176 bytes gives register 29 back its value from entry.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
