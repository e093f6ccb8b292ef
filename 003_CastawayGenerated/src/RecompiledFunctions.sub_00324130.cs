/*
 * Runs a small state machine on a structure whose address arrives in register 4, with the
 * requested action in register 5. It works through the CPU context and emulated RAM. The word at
 * offset 8 is the state: action 1 moves it to 8, action 2 to 9, action 0 to 7, and action 10
 * stores 10 directly. From a few starting states it is instead reset to 3, 4, 5 or 6. The branches
 * only set the resetState, refreshState and commitState flags, and shared tails after the branch
 * tree do the writes in that order.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_00324130 @ 0x00324130
    public static unsafe void sub_00324130(CpuContext* ctx, byte* ram)
    {
        // Returns at once when the dispatcher reports the entry as handled; 3293488 is 0x00324130,
        // the address in this function's name.
        if (RuntimeDispatcher.CheckEntry(3293488, ctx, ram)) return;
        // Opens a 48-byte frame: register 16 is saved at sp+32, register 17 at sp+16 and the
        // return address register 31 at sp+0, and all three are restored before the return.
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        // Register 16 keeps the structure pointer for the whole body, since register 4 is reused
        // for the constant 1 and for call arguments.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        // Register 4 holds 1 so that test0 checks for action 1; the action 0 path also compares
        // the state against it.
        ctx->SetS32(4, 1);
        bool test0 = ctx->GetU64(5) == ctx->GetU64(4);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        bool resetState = false;
        bool refreshState = false;
        bool commitState = false;
        if (!test0) {
            // Register 2 becomes 1 when the action is signed-less than 2. Action 1 is already
            // excluded, so this branch covers action 0 and negative actions, and the else branch
            // covers 2 and up.
            ctx->SetU64(2, ((ctx->GetS64(5) < 2L ? 1UL : 0UL)));
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                // Negative actions pass every test and change nothing.
                if (ctx->GetU64(5) == ctx->GetU64(0)) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8)));
                    bool test3 = ctx->GetU64(3) == ctx->GetU64(4);
                    // Register 2 is loaded with the target state before each comparison, so a
                    // taken reset writes it: state 1 gives 5 and state 2 gives 6.
                    ctx->SetS32(2, 5);
                    if (test3) {
                        resetState = true;
                    } else {
                        ctx->SetS32(2, 2);
                        bool test4 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, 6);
                        if (test4) {
                            resetState = true;
                        } else {
                            // State 0 stays unchanged for action 0. test6 compares against 5, the
                            // value register 2 holds at that point, so states 5, 6 and 7 are also
                            // left as they are.
                            bool test5 = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetS32(2, 5);
                            if (!test5) {
                                bool test6 = ctx->GetU64(3) == ctx->GetU64(2);
                                ctx->SetS32(2, 6);
                                if (!test6) {
                                    bool test7 = ctx->GetU64(3) == ctx->GetU64(2);
                                    // Register 17 carries the final state 7 into the commit tail.
                                    ctx->SetS32(17, 7);
                                    if (!test7 && ctx->GetU64(3) != ctx->GetU64(17)) {
                                        // A nonzero word at offset 20 is passed in register 4 to
                                        // sub_004525B8 and then cleared; either way register 2
                                        // ends as the pointer read from offset 24.
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20)));
                                        if (ctx->GetU64(4) == ctx->GetU64(0)) {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24)));
                                        } else {
                                            ctx->SetU64(31, 3293640);
                                            sub_004525B8(ctx, ram);
                                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20), ctx->GetU32(0));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24)));
                                        }
                                        // Follows the pointer at offset 24 and clears the word at
                                        // offset 1880 of that object; the action 2 path stores the
                                        // structure pointer there instead.
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20)));
                                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 1880), ctx->GetU32(0));
                                        commitState = true;
                                    }
                                }
                            }
                        }
                    }
                }
            } else {
                // Register 2 is reused: it holds 2 for the action test, then 10 for the
                // direct-store case below.
                ctx->SetS32(2, 2);
                bool test1 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(2, 10);
                if (test1) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8)));
                    bool test11 = ctx->GetU64(3) != ctx->GetU64(0);
                    // From state 0, action 2 resets to state 4; states 2, 4 and 9 are left
                    // unchanged.
                    ctx->SetS32(2, 4);
                    if (!test11) {
                        resetState = true;
                    } else if (ctx->GetU64(3) != ctx->GetU64(5)) {
                        bool test12 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(17, 9);
                        if (!test12 && ctx->GetU64(3) != ctx->GetU64(17)) {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20)));
                            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24)));
                            } else {
                                ctx->SetU64(31, 3293820);
                                sub_004525B8(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20), ctx->GetU32(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24)));
                            }
                            // Loads the arguments for sub_004127D8 in the refresh tail: register 4
                            // ends as 5832704 − 16576 = 5816128, register 5 as 1341784064 | 64824
                            // = 1341848888, and registers 6 and 7 as zero.
                            ctx->SetS32(4, 5832704);
                            ctx->SetS32(5, 1341784064);
                            ctx->SetS32(4, (ctx->GetS32(4) + -16576));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20)));
                            ctx->SetU64(5, (ctx->GetU64(5) | 64824UL));
                            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 1880), ctx->GetU32(16));
                            refreshState = true;
                            commitState = true;
                        }
                    }
                } else if (ctx->GetU64(5) == ctx->GetU64(2)) {
                    // Action 10 writes 10 to the state word without clearing offset 16 or calling
                    // anything; any other action of 3 or above does nothing.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(5));
                }
            }
        } else {
            // For action 1, state 0 resets to 3; states 1, 3 and 8 are left unchanged.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8)));
            bool test9 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 3);
            if (test9) {
                resetState = true;
            } else if (ctx->GetU64(3) != ctx->GetU64(5)) {
                bool test10 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(17, 8);
                if (!test10 && ctx->GetU64(3) != ctx->GetU64(17)) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20)));
                    if (ctx->GetU64(4) == ctx->GetU64(0)) {
                        // Uses the same argument setup as the action 2 path, but does not touch
                        // the object at offset 24.
                        ctx->SetS32(4, 5832704);
                    } else {
                        ctx->SetU64(31, 3293716);
                        sub_004525B8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20), ctx->GetU32(0));
                        ctx->SetS32(4, 5832704);
                    }
                    ctx->SetS32(5, 1341784064);
                    ctx->SetS32(4, (ctx->GetS32(4) + -16576));
                    ctx->SetU64(5, (ctx->GetU64(5) | 64824UL));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                    refreshState = true;
                    commitState = true;
                }
            }
        }
        // The reset tail clears offset 16 and stores the reset state held in register 2 at offset
        // 8.
        if (resetState) {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(2));
        }
        // The refresh tail calls sub_004127D8 and stores its register 2 result at offset 20; every
        // path that sets it also sets commitState.
        if (refreshState) {
            ctx->SetU64(31, 3293872);
            sub_004127D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20), ctx->GetU32(2));
        }
        // Commit stores register 17 (7, 8 or 9, as set in the branch) as the new state and clears
        // offset 16.
        if (commitState) {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16), ctx->GetU32(0));
        }
        // Restores registers 16, 17 and 31 from the frame and pops 48 bytes before handing the
        // return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
