/*
 * Two routines that run on a register context (`ctx`) and a byte memory (`ram`). Register 29 is
 * the stack pointer, register 31 the return address, register 2 the result and registers 4 to 7
 * the arguments. sub_0032F248 runs a series of checks on its second argument, most of them through
 * pointers read from tables. It then walks a counted list of items and passes each selected item
 * to sub_0032F390 along with both original arguments. sub_0032F390 gets four bounds from
 * sub_0032EBB8 and turns them into a range of 16-unit rows and columns. In each cell of that range
 * it removes the first matching word from the cell's list.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments are taken from registers 4 and 5, and nothing is returned in a register. Every
        /// path, early exits included, ends in the shared epilogue.
        /// </summary>
        public static void sub_0032F248(CpuContext* ctx, byte* ram)
        {
            // If `CheckEntry` reports true, the method returns at once, before any register or
            // stack change.
            if (RuntimeDispatcher.CheckEntry(3338824u, ctx, ram)) return;
            // Sets up a 144-byte frame. Registers 16 to 23 go into 16-byte slots at offsets 16 to
            // 128 and register 31 at offset 0, matching the restores at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));
            // Adding register 0 acts as a move. The two arguments are kept in registers 16 and 23
            // because later calls overwrite registers 4 and 5.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            // Register 31 is loaded with the resume value before each call, and the callee's
            // `OnReturn` receives it.
            ctx->SetU64(31, 3338880ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002142E8(ctx, ram);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            // Goes on only when sub_002142E8 returns exactly the value it was given, which is kept
            // in register 20. Otherwise the method goes straight to the epilogue.
            if (!(ctx->GetU64(16) == ctx->GetU64(20)))
            {
                // The epilogue does not restore register 16, so each exit branch reloads it from
                // its slot at offset 128.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            }
            else
            {
                ctx->SetU64(31, 3338900ul);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                sub_002535B0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                }
                else
                {
                    // Indirect call pattern. The word at register 20 plus 80 points to a table. In
                    // that table, the signed halfword at +176 is added to register 20 to form the
                    // argument, and the word at +180 is the call target. For example, 4096 with a
                    // halfword of -8 passes 4088.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u));
                    {
                        uint ra = 3338928u;
                        uint callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, ra);
                        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    }
                    // A zero result from the indirect call ends the method.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                    }
                    else
                    {
                        ctx->SetU64(31, 3338944ul);
                        // sub_001DA440 receives the word at register 20 plus 236, and its result
                        // is kept in register 19. Register 22 starts at 0 and is set to 1 once the
                        // selection rule below has used its one-time choice.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 236u));
                        sub_001DA440(ctx, ram);
                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                        if (ctx->GetU64(19) == ctx->GetU64(0))
                        {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                            // Same table pattern on register 19, using entry +112/+116. The
                            // returned value, kept in register 21, is the loop's count.
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
                            {
                                uint ra = 3338980u;
                                uint callTarget = ctx->GetU32(2);
                                ctx->SetU64(31, ra);
                                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                            }
                            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                            // This restore covers a count of zero or less. The loop reuses
                            // register 16, so the register is restored again after the loop.
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                            // The comparison is signed, so a negative count skips the loop just as
                            // zero does.
                            if (ctx->GetS64(21) > 0L)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                                while (true)
                                {
                                    // The current index, register 17, goes in register 5 to the
                                    // +120/+124 entry. The returned item is held in register 16.
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
                                    {
                                        uint ra = 3339024u;
                                        uint callTarget = ctx->GetU32(2);
                                        ctx->SetU64(31, ra);
                                        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                                    }
                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                    // The item's own table is read from the item's first word, and
                                    // entry +544/+548 is called on the adjusted item pointer.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 544u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 548u));
                                    {
                                        uint ra = 3339048u;
                                        uint callTarget = ctx->GetU32(2);
                                        ctx->SetU64(31, ra);
                                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                                    }
                                    // A nonzero answer always selects the item. A zero answer
                                    // selects only the first such item, because register 22 is set
                                    // only once. For answers 0, 5 and 0, items 0 and 1 are
                                    // selected and item 2 is not.
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(18, 1);
                                    }
                                    else if (ctx->GetU64(22) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(22, 1);
                                        ctx->SetS32(18, 1);
                                    }
                                    // sub_0032F390 receives the original first argument from
                                    // register 23, the value from register 20, and the item in
                                    // register 6.
                                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                    if (ctx->GetU64(18) != ctx->GetU64(0))
                                    {
                                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                        ctx->SetU64(31, 3339092ul);
                                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                        sub_0032F390(ctx, ram);
                                    }
                                    // The index is incremented and compared signed against the
                                    // count. A count of 3 visits indices 0, 1 and 2.
                                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(21) ? 1 : 0));
                                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                    // The table pointer at register 19 is reloaded because the
                                    // calls in the loop overwrite register 3.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                                }
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                            }
                        }
                    }
                }
            }
            // Restores registers 17 to 23 and 31 from the slots used in the prologue. It then
            // releases the 144 bytes and passes the return address to `OnReturn`.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Arguments: register 4 is a grid header, register 5 is the value to remove, and register
        /// 6 is passed on unchanged to sub_0032EBB8. Nothing is returned in a register.
        /// </summary>
        public static void sub_0032F390(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3339152u, ctx, ram)) return;
            // Uses a 160-byte frame. Saved registers sit at offsets 32 to 144 and the return
            // address at 16, which leaves offsets 0 to 15 as four local words.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
            // Register 7 holds the stack pointer, so sub_0032EBB8 receives the address of the four
            // local words. Registers 4, 5 and 6 reach it unchanged.
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
            // The grid header stays in register 19: the width is at +4 and the cell array base at
            // +8. The value being searched for stays in register 21.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetU64(31, 3339208ul);
            ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
            sub_0032EBB8(ctx, ram);
            // After the call, reads the local words at offsets 4 and 12.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetS32(4, -1);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
            // `(x < 0 ? x + 15 : x) >> 4` divides by 16, rounding toward zero. The last row is
            // (word4 - 1)/16 and the first row is word12/16. For example, word12 = -20 gives -5 >>
            // 4 = -1, and word4 = 40 gives 39 >> 4 = 2.
            ctx->SetS32(7, ctx->GetS32(2) + -1);
            ctx->SetU64(6, (ulong)(ctx->GetS64(4) < ctx->GetS64(7) ? 1 : 0));
            ctx->SetS32(2, ctx->GetS32(2) + 14);
            ctx->SetS32(3, ctx->GetS32(5) + 15);
            ctx->SetU64(4, (ulong)(ctx->GetS64(4) < ctx->GetS64(5) ? 1 : 0));
            if (ctx->GetU64(6) != 0ul) ctx->SetU64(2, ctx->GetU64(7));
            if (ctx->GetU64(4) != 0ul) ctx->SetU64(3, ctx->GetU64(5));
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            ctx->SetS32(17, ctx->GetS32(3) >> 4);
            // Continues only if the first row is no greater than the last. With word12 = word4 =
            // 32, the first row is 2 and the last is 1, so no cells are touched.
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(17) ? 1 : 0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Register 23 holds -1 for the sign tests in the row loop. Register 22 does the
                // same in the column loop.
                ctx->SetS32(23, -1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                bool loopAgain;
                do
                {
                    // Column bounds come from the words at offsets 8 and 0, rounded the same way.
                    // The first column is word8/16 and the last is (word0 - 1)/16, and both are
                    // recomputed for every row.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->SetS32(7, ctx->GetS32(2) + -1);
                    ctx->SetU64(5, (ulong)(ctx->GetS64(23) < ctx->GetS64(4) ? 1 : 0));
                    ctx->SetS32(2, ctx->GetS32(2) + 14);
                    ctx->SetS32(3, ctx->GetS32(4) + 15);
                    ctx->SetU64(6, (ulong)(ctx->GetS64(23) < ctx->GetS64(7) ? 1 : 0));
                    if (ctx->GetU64(5) != 0ul) ctx->SetU64(3, ctx->GetU64(4));
                    if (ctx->GetU64(6) != 0ul) ctx->SetU64(2, ctx->GetU64(7));
                    ctx->SetS32(5, ctx->GetS32(3) >> 4);
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(5) ? 1 : 0));
                    // The next row index is saved in register 20 so that the row counter survives
                    // the column loop.
                    ctx->SetS32(20, ctx->GetS32(17) + 1);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(22, -1);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                        while (true)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                            {
                                // Signed 32 × 32 multiply, with the sign-extended halves stored in
                                // `LO` and `HI`. Only the low word is used, so an oversized row ×
                                // width product wraps.
                                long hiLo = (long)ctx->GetS32(17) * (long)ctx->GetS32(2);
                                ctx->LO = (ulong)(int)hiLo;
                                ctx->HI = (ulong)(int)(hiLo >> 32);
                                ctx->SetS32(4, (int)hiLo);
                            }
                            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(5));
                            // Cell address is base + (row × width + column) × 16. With a width of
                            // 10, row 2 and column 3, that is 23 × 16 = 368 bytes past the base.
                            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << 4));
                            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(3));
                            // A cell's first two words are the start and end addresses of a list
                            // of 4-byte entries. If they are equal, the list is empty and the
                            // search is skipped.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                            ctx->SetS32(18, ctx->GetS32(5) + 1);
                            if (!(ctx->GetU64(4) == ctx->GetU64(2)))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                while (true)
                                {
                                    // Linear scan for the first entry equal to register 21. The
                                    // end address is reread from the cell after each miss, because
                                    // register 2 also holds the entry being compared.
                                    if (!(ctx->GetU64(2) == ctx->GetU64(21)))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                    }
                                    else
                                    {
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                        ctx->SetS32(5, ctx->GetS32(4) + 4);
                                        // Unsigned address compare. If the match is not the last
                                        // entry, sub_00463750 is called with the match address,
                                        // the next address and the bytes left. With start 1000,
                                        // end 1016 and a match at 1004, the arguments are 1004,
                                        // 1008 and 8.
                                        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
                                        if (ctx->GetU64(2) == ctx->GetU64(0))
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                        }
                                        else
                                        {
                                            ctx->SetU64(31, 3339420ul);
                                            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(5));
                                            sub_00463750(ctx, ram);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                        }
                                        // The end address drops by 4 whether or not the call ran,
                                        // so the list loses exactly one entry. Only the first
                                        // match in each cell is removed.
                                        ctx->SetS32(2, ctx->GetS32(2) + -4);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, (uint)(ctx->GetS32(2)));
                                        break;
                                    }
                                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                                    // Reaching the end address without a match leaves the cell
                                    // unchanged.
                                    if (ctx->GetU64(4) == ctx->GetU64(2)) break;
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                }
                            }
                            // Moves to column + 1, kept in register 18. It recomputes the last
                            // column from word0 and leaves the column loop once the next column is
                            // past it.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(4, ctx->GetS32(2) + -1);
                            ctx->SetS32(2, ctx->GetS32(2) + 14);
                            ctx->SetU64(3, (ulong)(ctx->GetS64(22) < ctx->GetS64(4) ? 1 : 0));
                            if (ctx->GetU64(3) != 0ul) ctx->SetU64(2, ctx->GetU64(4));
                            ctx->SetS32(2, ctx->GetS32(2) >> 4);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(5) ? 1 : 0));
                            if (ctx->GetU64(2) != ctx->GetU64(0)) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                        }
                    }
                    // Moves to the next row and repeats while that row is no greater than (word4 -
                    // 1)/16.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(2) + -1);
                    ctx->SetS32(2, ctx->GetS32(2) + 14);
                    ctx->SetU64(3, (ulong)(ctx->GetS64(23) < ctx->GetS64(4) ? 1 : 0));
                    if (ctx->GetU64(3) != 0ul) ctx->SetU64(2, ctx->GetU64(4));
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(17) ? 1 : 0));
                    loopAgain = ctx->GetU64(2) == ctx->GetU64(0);
                    // Word0 is reloaded for the next row's column bounds.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                } while (loopAgain);
                // Register 16 held the cell address, so it is restored before the epilogue.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            }
            // Restores registers 17 to 23 and 31 from the prologue slots, releases the 160 bytes
            // and hands the return address to `OnReturn`.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
