/*
 * Runs one guest routine against the CPU context and RAM. It builds a 224-byte stack frame and
 * calls a chain of helper routines that each receive the address of the bottom of that frame in
 * register 4. Depending on what those helpers return, it adds to 32-bit counters at offsets 84,
 * 88, 124 and 128 from the pointer passed in register 4. One branch classifies a single code from
 * sub_001E2E40; another walks items from sub_001E2FC8 and sub_001E3030 and classifies each one the
 * same way, counting the codes 1, 3, 5, 6, 7, 8, 9, 15, 22 and 23. Registers 16–23 and 30 serve as
 * working variables and are saved on entry and restored at the end. Every path past the entry
 * check calls sub_001E2B20 before returning, except the one taken when sub_001BA7E8 returns
 * nonzero.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
    {
        public static unsafe void sub_001BA238(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher reports that it handled this entry address, return at once, before
            // any frame is built or any register is changed.
            if (RuntimeDispatcher.CheckEntry(0x001BA238, ctx, ram)) return;
            // Reserve 224 bytes of stack in register 29. Offsets 64 and up hold saved registers,
            // and the address of offset 0 is what register 4 carries to the helper calls below.
            ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)-224)));
            // Save the full 128-bit values, because the body overwrites these registers. The
            // restore block must read back from the same offsets.
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)176)), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)208)), ctx->GetVec(16));
            // Register 18 keeps the first argument for the whole routine, and every counter below
            // is addressed from it. Adding register 0, which reads as zero, is a plain copy.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)192)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)160)), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)144)), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)128)), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)112)), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)96)), ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)80)), ctx->GetVec(30));
            // Only 64 bits of the return-address register are saved. They are read back from
            // offset 64 just before control is handed back.
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + unchecked((uint)64)), ctx->GetU64(31));
            // Before each call, register 31 gets the guest return address for that call site.
            ctx->SetU64(31, 1811056ul);
            // Register 16 keeps the second argument, which is later passed on as register 5.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            sub_001BA7E8(ctx, ram);
            // Register 17 holds an upper address value. The loads below add the unsigned offset
            // 4294944416, which wraps the 32-bit sum and so acts as subtracting 22880.
            ctx->SetS32(17, unchecked((int)5308416));
            // A nonzero result from sub_001BA7E8 adds 2 to the word at offset 84 and jumps
            // straight to the frame restore, skipping sub_001E2B20.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)84))));
                ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)84), ctx->GetU32(2));
                goto RestoreFrame;
            }
            // The arguments are the frame buffer, the word loaded from the fixed address, and the
            // routine's second argument.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)4294944416))));
            ctx->SetU64(31, 1811096ul);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001C5470(ctx, ram);
            ctx->SetU64(31, 1811104ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E2B90(ctx, ram);
            // A zero result from sub_001E2B90 leads to the short path after this block. A nonzero
            // result goes on to sub_001E2C70, whose result picks between the single-code branch
            // and the item loop.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // The path after this block adds 2 to this value and stores it back at offset 84.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)84))));
            }
            else
            {
                ctx->SetU64(31, 1811120ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001E2C70(ctx, ram);
                // Register 3 holds a second upper address value. The table at that value plus 9184
                // is addressed through register 16.
                ctx->SetS32(3, unchecked((int)4784128));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // On this branch the counter at offset 84 grows by 1, not by 2 as on the other
                    // paths.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)84))));
                    ctx->SetS32(16, (ctx->GetS32(3) + unchecked((int)9184)));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)1)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)84), ctx->GetU32(2));
                    ctx->SetU64(31, 1811156ul);
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)9184))));
                    sub_001E2B78(ctx, ram);
                    ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
                    // If sub_001E2B78 returns zero, register 21 moves 20 bytes further into the
                    // table, so every later read in this branch uses the second group of words.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(21, (ctx->GetS32(16) + unchecked((int)20)));
                    }
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21))));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // Registers 22 and 23 start at zero and act as flags that the loop below may
                    // set.
                    ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1811188ul);
                    ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                    // The code returned by sub_001E2E40 goes into register 17 for the
                    // classification after the loop. The address value held there before is not
                    // read again on this branch.
                    sub_001E2E40(ctx, ram);
                    ctx->SetS32(20, unchecked((int)1));
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(16, (ctx->GetS32(21) + unchecked((int)4)));
                    ctx->SetS32(19, unchecked((int)1));
                    // Register 19 counts down from 1 before each test, going 1 to 0 and then 0 to
                    // -1, so the body runs twice. Register 16 advances by 4, so the passes read
                    // the words at register 21 plus 4 and then plus 8.
                    do
                    {
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21))));
                        ctx->SetU64(31, 1811228ul);
                        ctx->SetS32(19, (ctx->GetS32(19) + unchecked((int)-1)));
                        // sub_001E2C90 receives the frame, the word at register 21 and the current
                        // word at register 16. A nonzero result sets the register 22 flag to 1 by
                        // copying it from register 20.
                        sub_001E2C90(ctx, ram);
                        // Register 5 is loaded again before the test, because register 2 now holds
                        // the result. Register 16 is advanced only after this load, so
                        // sub_001E3090 gets the same word.
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        if (ctx->GetU64(2) != 0ul)
                        {
                            ctx->SetU64(22, ctx->GetU64(20));
                        }
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 1811248ul);
                        ctx->SetS32(16, (ctx->GetS32(16) + unchecked((int)4)));
                        // A nonzero result sets register 23. Neither flag is ever cleared, so one
                        // nonzero result in either pass is enough.
                        sub_001E3090(ctx, ram);
                        if (ctx->GetU64(2) != 0ul)
                        {
                            ctx->SetU64(23, ctx->GetU64(20));
                        }
                    } while (ctx->GetS64(19) >= 0L);
                    // Register 4 becomes 1 when the code is one of the listed values. Register 3
                    // marks a hit within the current group, and register 2 holds the value being
                    // compared.
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)1));
                    // The first group is 1, 7, 8 and 9. A miss on all four jumps past the line
                    // that sets register 3, leaving it at 0.
                    bool firstMatch = ctx->GetU64(17) == ctx->GetU64(2);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!firstMatch)
                    {
                        ctx->SetS32(2, unchecked((int)7));
                        bool seventhMatch = ctx->GetU64(17) == ctx->GetU64(2);
                        ctx->SetS32(2, unchecked((int)8));
                        if (!seventhMatch)
                        {
                            bool eighthMatch = ctx->GetU64(17) == ctx->GetU64(2);
                            ctx->SetS32(2, unchecked((int)9));
                            if (!eighthMatch && ctx->GetU64(17) != ctx->GetU64(2))
                            {
                                goto FirstClassDone;
                            }
                        }
                    }
                    ctx->SetS32(3, unchecked((int)1));
                    FirstClassDone:
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        ctx->SetS32(4, unchecked((int)1));
                    }
                    else
                    {
                        // The second group is 3, 5, 6, 15 and 23, chained the same way. For
                        // example, code 15 misses the first group, sets register 3 here, and so
                        // sets register 4.
                        ctx->SetS32(2, unchecked((int)3));
                        bool thirdMatch = ctx->GetU64(17) == ctx->GetU64(2);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!thirdMatch)
                        {
                            ctx->SetS32(2, unchecked((int)5));
                            bool fifthMatch = ctx->GetU64(17) == ctx->GetU64(2);
                            ctx->SetS32(2, unchecked((int)6));
                            if (!fifthMatch)
                            {
                                bool sixthMatch = ctx->GetU64(17) == ctx->GetU64(2);
                                ctx->SetS32(2, unchecked((int)15));
                                if (!sixthMatch)
                                {
                                    bool fifteenthMatch = ctx->GetU64(17) == ctx->GetU64(2);
                                    ctx->SetS32(2, unchecked((int)23));
                                    if (!fifteenthMatch && ctx->GetU64(17) != ctx->GetU64(2))
                                    {
                                        goto SecondClassDone;
                                    }
                                }
                            }
                        }
                        ctx->SetS32(3, unchecked((int)1));
                        SecondClassDone:
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            ctx->SetS32(4, unchecked((int)1));
                        }
                        else
                        {
                            // XOR with 22 is zero only for code 22. Code 4 gives 18, which is
                            // nonzero, so register 4 stays 0 and no counter changes.
                            ctx->SetU64(2, ctx->GetU64(17) ^ 22ul);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(4, unchecked((int)1));
                            }
                        }
                    }
                    // A matched code adds 1 at offset 124. It also adds 1 at offset 128 when the
                    // loop set register 22.
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)124))));
                        ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)1)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)124), ctx->GetU32(2));
                        if (ctx->GetU64(22) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)128))));
                            ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)1)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)128), ctx->GetU32(2));
                        }
                    }
                    // Register 4 is reset to the frame address for sub_001E2B20. When register 23
                    // was never set, the offset-88 update is skipped.
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    if (ctx->GetU64(23) == ctx->GetU64(0))
                    {
                        goto CallEpilogue;
                    }
                    // Otherwise the word at offset 88 grows by 1, written through the shared store
                    // below.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)88))));
                    ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)1)));
                    goto StoreCount88;
                }
                // Item-loop branch: add 2 at offset 84, then call sub_001E4390 with the
                // fixed-address word and the second argument. A nonzero result adds 2 at offset
                // 88.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)84))));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // Register 17 still holds the upper address value set after the first call, since
                // only the other branch replaced it.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)4294944416))));
                ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)2)));
                ctx->SetU64(31, 1811464ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)84), ctx->GetU32(2));
                sub_001E4390(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)88))));
                    ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)88), ctx->GetU32(2));
                }
                ctx->SetU64(31, 1811492ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001E2FC8(ctx, ram);
                // sub_001E2FC8 supplies the first item. If it returns zero there are no items, and
                // control goes on to call sub_001E2B20.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // Register 17 becomes the constant 1. It is compared as the first code and also
                // supplies the value for the code-22 test.
                ctx->SetS32(17, unchecked((int)1));
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    goto ResetArgument;
                }
                // The remaining codes are held in saved registers so each pass compares against
                // registers. The values 7 and 8 are loaded into register 5 on every pass instead.
                ctx->SetS32(30, unchecked((int)9));
                ctx->SetS32(23, unchecked((int)3));
                ctx->SetS32(22, unchecked((int)5));
                ctx->SetS32(21, unchecked((int)6));
                ctx->SetS32(20, unchecked((int)15));
                ctx->SetS32(19, unchecked((int)23));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                do
                {
                    ctx->SetU64(31, 1811544ul);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // The current item's code comes back in register 2 and is sorted into the same
                    // groups as the single-code branch. Registers 3 and 4 are cleared first on
                    // each pass.
                    sub_001E2E40(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (ctx->GetU64(2) != ctx->GetU64(17))
                    {
                        ctx->SetS32(5, unchecked((int)7));
                        bool seventhItem = ctx->GetU64(2) == ctx->GetU64(5);
                        ctx->SetS32(5, unchecked((int)8));
                        if (!seventhItem)
                        {
                            if (ctx->GetU64(2) == ctx->GetU64(5))
                            {
                                ctx->SetS32(3, unchecked((int)1));
                                goto ItemFirstClassDone;
                            }
                            if (ctx->GetU64(2) != ctx->GetU64(30))
                            {
                                goto ItemFirstClassDone;
                            }
                        }
                    }
                    ctx->SetS32(3, unchecked((int)1));
                    ItemFirstClassDone:
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        ctx->SetS32(4, unchecked((int)1));
                    }
                    else
                    {
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (ctx->GetU64(2) != ctx->GetU64(23))
                        {
                            if (ctx->GetU64(2) == ctx->GetU64(22))
                            {
                                ctx->SetS32(3, unchecked((int)1));
                                goto ItemSecondClassDone;
                            }
                            if (ctx->GetU64(2) == ctx->GetU64(21))
                            {
                                ctx->SetS32(3, unchecked((int)1));
                                goto ItemSecondClassDone;
                            }
                            if (ctx->GetU64(2) == ctx->GetU64(20))
                            {
                                ctx->SetS32(3, unchecked((int)1));
                                goto ItemSecondClassDone;
                            }
                            if (ctx->GetU64(2) != ctx->GetU64(19))
                            {
                                goto ItemSecondClassDone;
                            }
                        }
                        ctx->SetS32(3, unchecked((int)1));
                        ItemSecondClassDone:
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            ctx->SetS32(4, unchecked((int)1));
                        }
                        else
                        {
                            // Register 2 takes the value 1 from register 17 and is cleared when
                            // the XOR is nonzero, so register 4 is set only for code 22.
                            ctx->SetU64(3, ctx->GetU64(2) ^ 22ul);
                            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                            if (ctx->GetU64(3) != 0ul)
                            {
                                ctx->SetU64(2, ctx->GetU64(0));
                            }
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(4, unchecked((int)1));
                            }
                        }
                    }
                    // The decision is captured before register 4 is overwritten with the frame
                    // address for the next call.
                    bool countItem = ctx->GetU64(4) != ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    if (countItem)
                    {
                        // A matched item adds 1 at offset 124. sub_001E2C90 is then called with
                        // the item and a zero third argument, and a nonzero result adds 1 at
                        // offset 128.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)124))));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)1)));
                        ctx->SetU64(31, 1811700ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)124), ctx->GetU32(2));
                        sub_001E2C90(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            goto NextItem;
                        }
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)128))));
                        ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)1)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)128), ctx->GetU32(2));
                    }
                    // Both paths reach the next-item call with register 5 holding the current
                    // item.
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    NextItem:
                    ctx->SetU64(31, 1811732ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // sub_001E3030 returns the item after the one in register 5. The loop stops
                    // when it returns zero.
                    sub_001E3030(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                } while (ctx->GetU64(16) != ctx->GetU64(0));
                goto CallEpilogue;
            }
            // This is the path for a zero result from sub_001E2B90. Register 2 still holds the
            // offset-84 word read on that path.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)4294944416))));
            ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)2)));
            ctx->SetU64(31, 1811772ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)84), ctx->GetU32(2));
            sub_001E4390(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // A zero result skips the offset-88 update; a nonzero result adds 2 to it.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                goto CallEpilogue;
            }
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)88))));
            ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)2)));
            // This is the shared store for offset 88. It is reached with register 2 holding the
            // old value plus 1 or plus 2.
            StoreCount88:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)88), ctx->GetU32(2));
            // Register 4 is set to the frame address again, so every path arrives at the final
            // call with the same first argument.
            ResetArgument:
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            CallEpilogue:
            ctx->SetU64(31, 1811804ul);
            // sub_001E2B20 receives the frame buffer and the value 2.
            ctx->SetS32(5, unchecked((int)2));
            sub_001E2B20(ctx, ram);
            // Restore from the same offsets used on entry. Register 29 is raised only after all
            // reads, since they use it as their base.
            RestoreFrame:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)208)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)192)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)176)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)160)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)144)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)128)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)112)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)96)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)80)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + unchecked((uint)64)));
            ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)224)));
            // Control is handed back through the dispatcher using the restored return address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
