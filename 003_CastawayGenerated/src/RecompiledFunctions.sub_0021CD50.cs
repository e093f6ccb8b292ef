/*
 * Works on the object whose address arrives in register 4, between two calls that both take the
 * same fixed address argument (sub_0040D5F8 at the start, sub_00412400 at the end). It first
 * fetches two handles and stores them at offsets 1736 and 1740 of the object. From those handles
 * it runs a set of lookups and records the results in scratch slots at sp+16 through sp+32. It
 * finds or creates a record for the item at register 19, stores it at offset 1108, and resolves
 * three values into a global word and offsets 1744 and 1748. It then walks an array of 72-byte
 * entries, repeating the find-or-create step for each entry and calling sub_0021CA30 once for
 * every item in that entry's list. Register 29 is the stack pointer for a 208-byte frame, and
 * registers 16–23 and 30 carry state across the calls.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0021CD50(CpuContext* ctx, byte* ram)
        {
            // The entry value 2215248 equals 0x21CD50, matching the method's name. When the
            // dispatcher returns true, the method returns at once, before the frame is reserved or
            // any register is saved.
            if (RuntimeDispatcher.CheckEntry(2215248, ctx, ram)) return;
            // Reserves 208 bytes of stack. Offsets 0–32 hold scratch words, 48 holds register 31,
            // and 64–192 hold the 128-bit saves of registers 16–23 and 30. The epilogue restores
            // these from the same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -208);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(20));
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16));
            ctx->SetS32(4, 5832704);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(30));
            // Register 31 is saved before it is overwritten with the return value given to the
            // first call. The saved copy is reloaded at the end and passed to OnReturn.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
            ctx->SetU64(31, 2215308);
            ctx->SetS32(4, ctx->GetS32(4) + -26744);
            // The first argument is 5832704 - 26744. The closing sub_00412400 call receives the
            // same computed address, so the two calls bracket the whole body.
            sub_0040D5F8(ctx, ram);
            ctx->SetS32(16, 5832704);
            ctx->SetS32(5, 204668928);
            // Register 16 now holds a fixed address that is passed as the first argument to both
            // sub_004127D8 calls. Registers 6 and 7 are cleared for each call, and only the
            // constant in register 5 differs between the two calls.
            ctx->SetS32(16, ctx->GetS32(16) + -9800);
            ctx->SetU64(5, ctx->GetU64(5) | 56129);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2215340);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004127D8(ctx, ram);
            ctx->SetS32(5, 707395584);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(5) | 62569);
            ctx->SetU64(31, 2215368);
            // Stores the result of the first sub_004127D8 call (register 2) at object+1736. The
            // store follows the call because on this path the result is still in register 2 until
            // the next call overwrites it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 1736, ctx->GetU32(2));
            sub_004127D8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1736));
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + -24080);
            ctx->SetU64(31, 2215388);
            // Stores the result of the second sub_004127D8 call at object+1740. From here on, the
            // two handles are reloaded from the object rather than kept in registers.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 1740, ctx->GetU32(2));
            sub_00455030(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + -24072);
            ctx->SetU64(31, 2215408);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1736));
            sub_00455030(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1740));
            ctx->SetS32(5, 4980736);
            // Keeps the second sub_00455030 result in register 16. It is passed as argument 2 to
            // the three sub_00455140 calls that follow.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 2215428);
            ctx->SetS32(5, ctx->GetS32(5) + -24056);
            sub_00455030(ctx, ram);
            // Keeps the third sub_00455030 result, which was looked up with the handle at 1740, at
            // sp+20. The loop later passes it to sub_00455140 for each entry whose word at +56 is
            // nonzero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(2));
            ctx->SetS32(6, 4980736);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) + -24040);
            ctx->SetU64(31, 2215452);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1736));
            sub_00455140(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1736));
            ctx->SetS32(2, 4784128);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2215476);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10384));
            sub_00455140(ctx, ram);
            // The call's result is dereferenced, and the word it points to is kept at sp+24. The
            // loop compares each entry's address against this value to choose the offset 1752
            // target.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(2));
            ctx->SetS32(2, 4784128);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10388));
            ctx->SetU64(31, 2215504);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1736));
            sub_00455140(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            // Register 18 takes object+80, and register 17 takes the item at register 19. Both are
            // passed to sub_00262368 and stay live through the create path, which stores register
            // 17 into the new record at +8.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2215544);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
            sub_00262368(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

            bool skipRelease = false;
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                // sub_00262368 found an existing record. The code goes straight to the release
                // call with register 4 = object+80 and register 5 = the record.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(31, 2215564);
                ctx->SetS32(4, 16);
                // Create path. The call with 16 in register 4 returns a value that sub_001DEB58
                // turns into the new record in register 16. The item from register 17 is written
                // at record+8 before sub_001DFA90 runs with both extra arguments zero.
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2215572);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_001DEB58(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(17));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2215596);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001DFA90(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                // Dispatches through the table at record+12. The 16-bit value at table+96 is
                // sign-extended and added to the record address to form register 4, and the word
                // at table+100 is the call target. For example, an adjustment of -4 would pass
                // record-4.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100));
                { var target = ctx->GetU32(2); ctx->SetU64(31, 2215616); ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(target, ctx, ram); }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                }
                else
                {
                    // The call returned zero. When the record is non-null, the table entry at
                    // +8/+12 is called with register 5 = 3. Either way register 2 becomes 0, so 0
                    // is what gets stored at object+1108.
                    bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!isNull)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                        { var target = ctx->GetU32(3); ctx->SetU64(31, 2215652); ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(target, ctx, ram); }
                    }
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    skipRelease = true;
                }
            }
            if (!skipRelease)
            {
                ctx->SetU64(31, 2215668);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00260080(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 1108, ctx->GetU32(2));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1736));
            ctx->SetU64(31, 2215692);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            sub_00455258(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            else
            {
                // The lookup failed. -65536 | 65535 gives 0xFFFF0000 | 0x0000FFFF, which is all
                // ones in the low 32 bits, so the fallback is -1.
                ctx->SetS32(6, -65536);
                ctx->SetU64(6, ctx->GetU64(6) | 65535);
            }

            ctx->SetS32(2, -65536);
            ctx->SetS32(3, 4784128);
            ctx->SetU64(2, ctx->GetU64(2) | 65535);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1736));
            // This works like a conditional move. Register 2 already holds -1 and is replaced only
            // by a nonzero result, so a found value of 0 is also stored as -1. The store target is
            // global word 4784128+10392.
            if (ctx->GetU64(6) != 0) ctx->SetU64(2, ctx->GetU64(6));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10392, ctx->GetU32(2));
            ctx->SetU64(31, 2215752);
            ctx->SetU64(6, ctx->GetU64(29) | 4);
            sub_00455258(ctx, ram);
            bool foundSecond = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            if (!foundSecond)
            {
                ctx->SetS32(6, -65536);
                ctx->SetU64(6, ctx->GetU64(6) | 65535);
            }

            ctx->SetS32(2, -65536);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
            ctx->SetU64(2, ctx->GetU64(2) | 65535);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1736));
            if (ctx->GetU64(6) != 0) ctx->SetU64(2, ctx->GetU64(6));
            ctx->SetU64(6, ctx->GetU64(29) | 8);
            ctx->SetU64(31, 2215800);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 1744, ctx->GetU32(2));
            sub_00455258(ctx, ram);
            bool foundThird = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            if (!foundThird)
            {
                ctx->SetS32(6, -65536);
                ctx->SetU64(6, ctx->GetU64(6) | 65535);
            }

            ctx->SetS32(2, -65536);
            ctx->SetU64(2, ctx->GetU64(2) | 65535);
            if (ctx->GetU64(6) != 0) ctx->SetU64(2, ctx->GetU64(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 1748, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            // A count of zero at sp+32 skips the entry loop entirely. The loop is a do-while, so
            // without this check it would run once on an empty array.
            bool noEntries = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noEntries)
            {
                ctx->SetS32(2, 72);
                bool more;
                do
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    { long product = (long)ctx->GetS32(18) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32); ctx->SetS32(2, (int)product); }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                    ctx->SetS32(19, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    bool noItems = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                    // The entry's first word points to its item list, and the count is read from
                    // the word just before it. 4294967292 wraps to -4 in 32-bit addressing. A null
                    // list leaves the count in register 22 at zero.
                    if (!noItems) ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    bool noNames = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
                    // When the name table at [sp+16]+8 exists, register 21 gets its element at
                    // index×4. Otherwise register 21 falls back to the fixed address 4980736 -
                    // 29352. Register 21 becomes the default third argument for every sub_0021CA30
                    // call for this entry.
                    if (!noNames)
                    {
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    else
                    {
                        ctx->SetS32(2, 4980736);
                        ctx->SetS32(21, ctx->GetS32(2) + -29352);
                    }

                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    // Register 30 starts each entry at zero and is set only when the entry's word
                    // at +56 is nonzero. It is passed to sub_0021CA30 as argument register 10.
                    ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2215936);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // Same find-or-create sequence as the first item, but the new record stores
                    // the entry address (register 19) at +8. The failed-create path again skips
                    // the release.
                    sub_00262368(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                    bool skipEntryRelease = false;
                    if (ctx->GetU64(16) != ctx->GetU64(0))
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetU64(31, 2215956);
                        ctx->SetS32(4, 16);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2215964);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_001DEB58(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(19));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 2215988);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_001DFA90(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100));
                        { var target = ctx->GetU32(2); ctx->SetU64(31, 2216008); ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(target, ctx, ram); }
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        }
                        else
                        {
                            if (ctx->GetU64(16) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                                ctx->SetS32(5, 3);
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                                { var target = ctx->GetU32(3); ctx->SetU64(31, 2216048); ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(target, ctx, ram); }
                            }
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56));
                            skipEntryRelease = true;
                        }
                    }
                    if (!skipEntryRelease)
                    {
                        ctx->SetU64(31, 2216064);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00260080(ctx, ram);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56));
                    }

                    bool noExtra = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(23, ctx->GetS32(18) + 1);
                    if (!noExtra)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1740));
                        ctx->SetU64(31, 2216088);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                        sub_00455140(ctx, ram);
                        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(23, ctx->GetS32(18) + 1);
                    }

                    // The item count is compared as a signed 64-bit value, so a zero or negative
                    // count skips the item loop.
                    bool noChildren = ctx->GetS64(22) <= 0;
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!noChildren)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        while (true)
                        {
                            ctx->SetS32(3, (int)ctx->GetU32(18) << 2);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1736));
                            ctx->SetS32(6, ctx->GetS32(29) + 12);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetU64(31, 2216144);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00455258(ctx, ram);
                            bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            if (!notFound)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                                bool noTable = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
                                if (!noTable)
                                {
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                }
                            }
                            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetS32(9, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 188));
                            // The third argument is the looked-up value when it is nonzero, and
                            // otherwise the entry's default from register 21. Register 9 carries
                            // the item's sign-extended 16-bit field at +188.
                            if (ctx->GetU64(16) != 0) ctx->SetU64(6, ctx->GetU64(16));
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetU64(8, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(10, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetU64(31, 2216216);
                            // The counter is incremented before the call. The loop test that
                            // follows uses the new value, so a count of 3 gives calls for j = 0,
                            // 1, 2.
                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                            sub_0021CA30(ctx, ram);
                            ctx->SetU64(3, (ulong)(ctx->GetS64(18) < ctx->GetS64(22) ? 1 : 0));
                            if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        }
                    }

                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                    // Compares the entry address against the value saved at sp+24, then against
                    // the one at sp+28. On a match, sub_0025C7B8 is called with object+1752 or
                    // object+1784, respectively, and the first item of the entry's list. At most
                    // one of these calls runs per entry.
                    bool notFirstKind = ctx->GetU64(3) != ctx->GetU64(19);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
                    if (!notFirstKind)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        ctx->SetS32(4, ctx->GetS32(20) + 1752);
                        ctx->SetU64(31, 2216256);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        sub_0025C7B8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                    }
                    else
                    {
                        bool notSecondKind = ctx->GetU64(4) != ctx->GetU64(19);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                        if (!notSecondKind)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                            ctx->SetS32(4, ctx->GetS32(20) + 1784);
                            ctx->SetU64(31, 2216288);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            sub_0025C7B8(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                        }
                    }

                    ctx->SetU64(18, ctx->GetU64(23) + ctx->GetU64(0));
                    // The outer test is an unsigned compare of the restored index against the
                    // count reloaded from sp+32, unlike the signed compare of the item loop.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(3) ? 1 : 0));
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 72);
                } while (more);
            }

            ctx->SetS32(2, 5832704);
            ctx->SetU64(31, 2216320);
            ctx->SetS32(4, ctx->GetS32(2) + -26744);
            sub_00412400(ctx, ram);
            // Restores each saved register from the offset it was saved to in the prologue. The
            // frame is released only after all reads from it are done.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(29, ctx->GetS32(29) + 208);
            // Register 31 now holds the caller's value that was saved at sp+48, and OnReturn
            // receives it as the return target.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
