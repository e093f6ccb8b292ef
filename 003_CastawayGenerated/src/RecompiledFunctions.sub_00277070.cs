/*
 * Looks up the key in register 5 for the object in register 4, after a first call to sub_0027EDB8
 * picks one of two paths. One path stores the key in an eight-word slot array inside the object.
 * The other walks a fixed table of 20-byte records; a matched record's kind word decides how a
 * list of 32-bit values is prepared on the stack for sub_00277568, and its word at offset 12 picks
 * which helper calls follow, before sub_002776C8 and sub_0027EED8 run. All values travel through
 * ctx registers and ram, and registers 16 to 19 and 31 are saved in the frame on entry and
 * restored before OnReturn. Register 2 ends as 1 after a table match and 0 on every other path.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_00277070(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the whole body is skipped, including frame setup and
            // OnReturn.
            if (RuntimeDispatcher.CheckEntry(2584688u, ctx, ram))
            {
                return;
            }

            // Reserves a 464-byte frame: offsets 384 to 463 hold the saved registers 31 and 16 to
            // 19, which leaves offsets 0 to 383 as scratch space for the lists built below.
            ctx->SetS32(29, ctx->GetS32(29) - 464);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 448u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetVec(17));
            // Register 16 keeps the object pointer and register 17 keeps the key across calls.
            // Register 18 (the list-call result) and register 19 (the matched record, later the
            // return value) start at zero.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            // Register 31 is saved here because every call below overwrites it; it is restored
            // from offset 384 before OnReturn.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetU64(31));
            ctx->SetU64(31, 2584732ul);
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027EDB8(ctx, ram);
            // The branch follows register 2 from sub_0027EDB8. Register 4 is set to object+520
            // before the branch, but only the slot scan reads it.
            bool hasResult = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(16) + 520);

            if (!hasResult)
            {
                // The table scan starts at the base in register 2 plus 10584. Records are 20 bytes
                // apart, the first word of each is compared with the key, and a record whose first
                // word is 84 ends the scan.
                ctx->SetS32(2, 4784128);
                ctx->SetS32(4, 84);
                ctx->SetS32(3, ctx->GetS32(2) + 10584);
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    if (ctx->GetU64(2) == ctx->GetU64(17))
                    {
                        // On a match, register 19 takes the record's address, not its key.
                        ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
                    }
                    bool found = ctx->GetU64(19) != ctx->GetU64(0);
                    // The pointer advances even on a match, but register 19 already holds the
                    // matched address, so the result is unaffected.
                    ctx->SetS32(3, ctx->GetS32(3) + 20);
                    if (found)
                    {
                        break;
                    }
                    // This word is the next record's key, used both for the next comparison and
                    // for the terminator test. For example, with keys 10, 20, 84, the scan
                    // compares 10 and 20 and then stops.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                } while (ctx->GetU64(2) != ctx->GetU64(4));

                if (ctx->GetU64(19) == ctx->GetU64(0))
                {
                    // With no match, the function returns 0 and makes no further calls.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    // Offset 4 of the matched record holds its kind.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));

                    // Register 2 is reloaded with the next kind constant before each test, so
                    // kinds are tried in the order 1, 3, 6, 4, 5, 7.
                    ctx->SetS32(2, 1);
                    bool notKind1 = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetS32(2, 3);
                    if (!notKind1)
                    {
                        // Kind 1 builds no list: sub_0027EDE0 gets the object, and its register 2
                        // result is kept in register 18.
                        ctx->SetU64(31, 2584820ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0027EDE0(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                    else
                    {
                        bool buildList = true;
                        bool notKind3 = ctx->GetU64(3) != ctx->GetU64(2);
                        ctx->SetS32(2, 6);
                        if (!notKind3)
                        {
                            // Kind 3 copies 40 bytes from a fixed block (register 2 plus 2056) to
                            // frame offset 0. It uses 8-byte left/right pairs, which accept either
                            // address at any alignment. Register 5 is then pointed at the frame.
                            ctx->SetS32(2, 4980736);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(8, ctx->GetS32(2) + 2056);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(8) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(8));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(8) + 15u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(8) + 8u);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(8) + 23u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(8) + 16u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16u);
                            // This copies the remaining 16 bytes, offsets 24 to 39.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(8) + 31u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(8) + 24u);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(8) + 39u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(8) + 32u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 31u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 24u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 39u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 32u);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        }
                        else
                        {
                            bool notKind6 = ctx->GetU64(3) != ctx->GetU64(2);
                            ctx->SetS32(2, 4);
                            if (!notKind6)
                            {
                                // Kind 6 is the same copy, 16 bytes from register 2 plus 2096.
                                ctx->SetS32(2, 4980736);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(8, ctx->GetS32(2) + 2096);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(8) + 7u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(8));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(8) + 15u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(8) + 8u);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8u);
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            }
                            else
                            {
                                bool notKind4 = ctx->GetU64(3) != ctx->GetU64(2);
                                ctx->SetS32(2, 5);
                                if (!notKind4)
                                {
                                    // Kind 4 writes the values 1 to 83, except 67, as words
                                    // starting at frame offset 48, then a terminating 84. Register
                                    // 6 counts the stored words and register 4 is the write
                                    // pointer.
                                    ctx->SetS32(5, ctx->GetS32(29) + 48);
                                    ctx->SetS32(3, 1);
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(7, 67);
                                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                                    bool more;
                                    do
                                    {
                                        // Value 67 is skipped without advancing the write pointer
                                        // or the count.
                                        if (ctx->GetU64(3) == ctx->GetU64(7))
                                        {
                                            ctx->SetS32(3, ctx->GetS32(3) + 1);
                                        }
                                        else
                                        {
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
                                            ctx->SetS32(6, ctx->GetS32(6) + 1);
                                            ctx->SetS32(4, ctx->GetS32(4) + 4);
                                            ctx->SetS32(3, ctx->GetS32(3) + 1);
                                        }
                                        // The loop ends once register 3 reaches 84; register 2 is
                                        // then reused to hold count*4.
                                        ctx->SetU64(2, ctx->GetU64(3) < 84ul ? 1ul : 0ul);
                                        more = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetS32(2, ctx->GetS32(6) << 2);
                                    } while (more);
                                    ctx->SetS32(3, 84);
                                    // With 82 stored words, the terminator lands at offset 48 +
                                    // 328 = 376, just below the saved register 31 at 384. Register
                                    // 5 still points at offset 48 for the call.
                                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                                }
                                else
                                {
                                    bool notKind5 = ctx->GetU64(3) != ctx->GetU64(2);
                                    ctx->SetS32(2, 7);
                                    if (!notKind5)
                                    {
                                        // Kind 5 follows the same pattern from frame offset 0,
                                        // storing every value from 1 to 83 except 35, 36 and 71.
                                        ctx->SetS32(3, 1);
                                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetS32(6, 71);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(2, ctx->GetU64(3) < 35ul ? 1ul : 0ul);
                                        bool more;
                                        do
                                        {
                                            bool store;
                                            // Values below 35 are stored at once. Any other value
                                            // is stored only if it is at least 37 and not 71, so
                                            // 35 and 36 fail the first test and 71 fails the
                                            // second.
                                            if (ctx->GetU64(2) != ctx->GetU64(0))
                                            {
                                                store = true;
                                            }
                                            else
                                            {
                                                ctx->SetU64(2, ctx->GetU64(3) < 37ul ? 1ul : 0ul);
                                                store = ctx->GetU64(2) == ctx->GetU64(0) && ctx->GetU64(3) != ctx->GetU64(6);
                                            }
                                            if (store)
                                            {
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
                                                ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                ctx->SetS32(4, ctx->GetS32(4) + 4);
                                                ctx->SetS32(3, ctx->GetS32(3) + 1);
                                            }
                                            else
                                            {
                                                ctx->SetS32(3, ctx->GetS32(3) + 1);
                                            }
                                            // Register 2 is recomputed as the below-35 test so the
                                            // next pass can use it right away.
                                            ctx->SetU64(2, ctx->GetU64(3) < 84ul ? 1ul : 0ul);
                                            more = ctx->GetU64(2) != ctx->GetU64(0);
                                            ctx->SetU64(2, ctx->GetU64(3) < 35ul ? 1ul : 0ul);
                                        } while (more);
                                        // Here 80 values are stored, so the terminator 84 goes at
                                        // offset 320 and register 5 is reset to the frame start.
                                        ctx->SetS32(2, ctx->GetS32(5) << 2);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetS32(5, 84);
                                        ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
                                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                    }
                                    else if (ctx->GetU64(3) != ctx->GetU64(2))
                                    {
                                        // Any kind other than 1, 3, 6, 4, 5 or 7 skips
                                        // sub_00277568, which leaves register 18 at zero for
                                        // sub_0027EED8.
                                        buildList = false;
                                    }
                                    else
                                    {
                                        // Kind 7 copies 12 bytes from register 2 plus 2112: eight
                                        // through a left/right pair and four through a word load.
                                        ctx->SetS32(2, 4980736);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetS32(8, ctx->GetS32(2) + 2112);
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(8) + 7u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(8));
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
                                    }
                                }
                            }
                        }

                        if (buildList)
                        {
                            // sub_00277568 receives the object in register 4 and the list address
                            // in register 5, as set by the kind branch. Its register 2 result is
                            // kept in register 18.
                            ctx->SetU64(31, 2585252ul);
                            sub_00277568(ctx, ram);
                            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        }
                    }

                    // Record offset 12 decides the follow-up: zero leads to one call to
                    // sub_00306610, and nonzero leads to three calls on the frame buffer.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));

                    bool hasHandler = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 5373952);
                    if (!hasHandler)
                    {
                        // Registers 4 to 11 are loaded before sub_00306610. Register 4 comes from
                        // the word at 5373952+22284 and register 10 from record offset 16;
                        // registers 5, 9 and 11 are fixed offsets from 4980736, registers 6 and 7
                        // are zero, and register 8 is 3.
                        ctx->SetS32(5, 4980736);
                        ctx->SetS32(9, 4980736);
                        ctx->SetS32(11, 4980736);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22284u));
                        ctx->SetS32(5, ctx->GetS32(5) + 1104);
                        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
                        ctx->SetS32(9, ctx->GetS32(9) + 2128);
                        ctx->SetS32(11, ctx->GetS32(11) + 2152);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 2585316ul);
                        ctx->SetS32(8, 3);
                        sub_00306610(ctx, ram);
                        // Both branches load record offset 8 into register 6, and it becomes the
                        // third value passed to sub_002776C8.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                    }
                    else
                    {
                        // Frame offset 0, the same area that held the list, is passed in register
                        // 4 to all three calls. Record offset 12 goes to sub_00280E28 and the
                        // value 2 goes to sub_00280DC8.
                        ctx->SetU64(31, 2585332ul);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00280DB0(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
                        ctx->SetU64(31, 2585344ul);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00280E28(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 2585356ul);
                        ctx->SetS32(5, 2);
                        sub_00280DC8(ctx, ram);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                    }

                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 2585376ul);
                    // Register 19 is no longer needed as the record pointer once offset 8 is read,
                    // so it now holds the return value 1.
                    ctx->SetS32(19, 1);
                    sub_002776C8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 2585392ul);
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    // sub_0027EED8 gets the object, the key and register 18, which is zero if the
                    // kind was not recognized.
                    sub_0027EED8(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                }
            }
            else
            {
                // The slot path scans eight words starting at object+520. The first zero word
                // receives the key and ends the scan, and a word equal to the key ends it with
                // nothing written. If all eight words are nonzero and differ from the key, nothing
                // is stored.
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                while (true)
                {
                    bool occupied = ctx->GetU64(2) != ctx->GetU64(0);
                    // The XOR is zero only when an occupied slot already holds the key, which is
                    // what the next-but-one test checks.
                    ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(17));
                    if (!occupied)
                    {
                        ctx->SetS32(3, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(17));
                    }
                    else if (ctx->GetU64(2) == 0ul)
                    {
                        ctx->SetU64(3, ctx->GetU64(6));
                    }
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    // The signed counter compare stops the scan after the eighth slot, whether or
                    // not register 3 was set.
                    ctx->SetU64(2, ctx->GetS64(5) < 8L ? 1ul : 0ul);
                    bool exhausted = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                    if (exhausted || ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                }
                // Register 19 is still zero on this path, so it always returns 0.
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            }

            // Restores registers 16 to 19 and 31, pops the 464-byte frame, and passes the restored
            // register 31 to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 448u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 384u));
            ctx->SetS32(29, ctx->GetS32(29) + 464);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
