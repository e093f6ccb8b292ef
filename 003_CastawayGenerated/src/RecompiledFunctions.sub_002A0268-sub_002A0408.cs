/*
 * Three routines that run against a register file (ctx) and a RAM buffer. Each one first asks
 * RuntimeDispatcher.CheckEntry whether to proceed, then reserves a stack frame by lowering
 * register 29 and saves registers 16 to 18 and 31 there. At the end it restores them and passes
 * register 31 to OnReturn. sub_002A0268 lowers a memory counter and, depending on it and on two
 * flag words, calls other routines. sub_002A0318 runs through a chain of flag checks and leaves 1
 * or 0 in register 2. sub_002A0408 calls routines chosen by an object's old state value, stores
 * the new value, then calls routines chosen by that new value.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002A0268(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine exits at once, before the frame is built or any
        // register is changed.
        if (RuntimeDispatcher.CheckEntry(0x002A0268, ctx, ram)) return;
        // The 48-byte frame holds register 31 at offset 0, register 17 at 16 and register 16 at
        // 32, and the epilogue reads back the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, unchecked((int)0x004A0000));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 32u, ctx->GetVec(16));
        // Adding register 0, which is read as zero, copies the value. Register 16 keeps base
        // 0x004A0000 because the next load overwrites register 2.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 16u, ctx->GetVec(17));
        // In 32-bit arithmetic the offset 4294940652u wraps to -26644, so this reads the word at
        // 0x004A0000 - 26644 = 0x004997EC.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940652u)));
        // The counter is lowered only when it is nonzero, so this path never takes it below zero.
        var cond_bne = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        if (cond_bne)
        {
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4294940652u), ctx->GetU32(2));
        }
        // The counter is read again and reduced to 1 when it is 0 or 1, else 0. For example, 1
        // gives 1 and 5 gives 0, and a negative counter becomes a huge unsigned value and gives 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294940652u)));
        ctx->SetU64(2, ctx->GetU64(2) < 2u ? 1UL : 0UL);
        var cond_beq = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 2 is reloaded with the counter itself, so that if the block below is skipped,
        // the later zero test sees the counter.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294940652u)));
        // The block runs only when the counter is below 2 and register 4, as it was on entry, is
        // nonzero.
        if (!(cond_beq) && !(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetS32(17, unchecked((int)0x00510000));
            // The offset 4294944404u wraps to -22892, and the second flag at -22912 sits 20 bytes
            // lower. Both flags must be nonzero before any call is made.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4294944404u)));
            var cond_bne_2 = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)0x00510000));
            if (cond_bne_2)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944384u)));
                var cond_bne_3 = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294940652u)));
                if (cond_bne_3)
                {
                    ctx->SetU64(31, 0x002A02CCUL);
                    ctx->SetS32(5, 1);
                    // sub_00249FB8 receives the first flag's value in register 4 and 1 in register
                    // 5. sub_0024A4D0 then receives that flag read again.
                    sub_00249FB8(ctx, ram);
                    ctx->SetU64(31, 0x002A02D4UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4294944404u)));
                    sub_0024A4D0(ctx, ram);
                    // The counter is read once more after the calls, so the zero test below sees
                    // its current value.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294940652u)));
                }
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294940652u)));
            }
        }
        // When the counter is zero, the same two flags are checked in the other order, and the
        // routine calls sub_001E08F8 only if both are nonzero.
        var cond_bne_4 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        if (!(cond_bne_4))
        {
            ctx->SetS32(2, unchecked((int)0x00510000));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944384u)));
            var cond_bne_5 = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)0x00510000));
            if (cond_bne_5)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944404u)));
                var cond_bne_6 = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
                if (cond_bne_6)
                {
                    ctx->SetU64(31, 0x002A0304UL);
                    sub_001E08F8(ctx, ram);
                    // Register 16 is read from the frame again after the call, which can change
                    // it.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
                }
            }
        }
        // The epilogue restores the saved registers and raises register 29 by the same 48 bytes.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002A0318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002A0318, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(3, unchecked((int)0x00510000));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 16u, ctx->GetVec(17));
        // 19376 is 0x4BB0, so register 4 points at 0x00514BB0. A zero word at its +80 leaves the
        // result at 0 with no further checks.
        ctx->SetS32(4, ctx->GetS32(3) + 19376);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 80u)));
        var cond_bne = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 17 keeps 0x00510000 so the +80 word can be read again near the end.
        ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
        // Once done is set, every later check is skipped and register 2 keeps the value last
        // written to it. That value is 0 on each early exit and 1 on the last one.
        var done = false;
        if (cond_bne)
        {
            ctx->SetS32(2, unchecked((int)0x00510000));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944384u)));
            var cond_bne_2 = ctx->GetU64(3) != ctx->GetU64(0);
            // Register 2 is cleared before each test, so a failing test already holds the result
            // 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (cond_bne_2)
            {
                // The words at +128 and +124 of the 0x00514BB0 block must both be nonzero to go
                // on.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 128u)));
                var cond_bne_3 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (cond_bne_3)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 124u)));
                    var cond_bne_4 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, unchecked((int)0x00510000));
                    if (cond_bne_4)
                    {
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        // 19760 is 0x4D30, so registers 2 and 3 both hold 0x00514D30. Register 3
                        // is the base for the +1156 and +1152 checks.
                        ctx->SetS32(2, ctx->GetS32(2) + 19760);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 464u)));
                        // When the pointer at +464 is zero, the routine goes straight to the +1156
                        // check, with register 3 still 0x00514D30.
                        var cond_bne_5 = ctx->GetU64(4) != ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(16) + 19760);
                        if (cond_bne_5)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 688u)));
                            var cond_bne_6 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                            if (cond_bne_6)
                            {
                                // Register 3 becomes 1 only when the +688 word is nonzero and not
                                // 8, because the XOR is zero only for 8. For example, 8 gives 0, 3
                                // gives 1 and 0 gives 0.
                                ctx->SetU64(2, ctx->GetU64(2) ^ 8UL);
                                ctx->SetU64(3, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
                            }
                            // When register 3 is 1, a nonzero word at +716 ends the routine with
                            // result 0.
                            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 716u)));
                                var cond_bne_7 = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                done = cond_bne_7;
                            }
                            if (!done)
                            {
                                ctx->SetU64(31, 0x002A03A8UL);
                                // sub_00346670 receives the +464 pointer still held in register 4.
                                // A nonzero return ends with 0.
                                sub_00346670(ctx, ram);
                                var cond_bne_8 = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                done = cond_bne_8;
                                if (!done)
                                {
                                    // Register 3 is set back to 0x00514D30 because the call may
                                    // change it.
                                    ctx->SetS32(3, ctx->GetS32(16) + 19760);
                                }
                            }
                        }
                        if (!done)
                        {
                            // A nonzero word at +1156 or at +1152 ends the routine with result 0.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 1156u)));
                            var cond_bne_9 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            done = cond_bne_9;
                        }
                        if (!done)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 1152u)));
                            var cond_bne_10 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            done = cond_bne_10;
                        }
                        if (!done)
                        {
                            ctx->SetS32(2, ctx->GetS32(17) + 19376);
                            // The +80 word, which was found nonzero at the start, is now followed
                            // as a pointer. A nonzero word at its +192 gives result 0.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 80u)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 192u)));
                            var cond_bne_11 = ctx->GetU64(4) != ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            done = cond_bne_11;
                        }
                        if (!done)
                        {
                            ctx->SetU64(31, 0x002A03E8UL);
                            // A zero return from sub_002704F8 sets done with register 2 at 1. The
                            // result is 1 only when every check above passes.
                            sub_002704F8(ctx, ram);
                            var cond_beq_12 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 1);
                            done = cond_beq_12;
                        }
                    }
                }
            }
        }
        if (!done)
        {
            // Every path that leaves done false, including a nonzero return from sub_002704F8,
            // ends with 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002A0408(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002A0408, ctx, ram)) return;
        // The 64-byte frame holds register 31 at 0, 18 at 16, 17 at 32 and 16 at 48.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 16u, ctx->GetVec(18));
        // Register 17 keeps the object pointer from register 4, and register 18 keeps the new
        // value from register 5. Both survive the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 48u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 596u)));
        // When the +596 word already equals the new value, only 6 is stored at +592 and no routine
        // is called.
        var cond_bne = ctx->GetU64(2) != ctx->GetU64(18);
        ctx->SetS32(2, unchecked((int)0x00510000));
        if (!(cond_bne))
        {
            ctx->SetS32(2, 6);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 592u), ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        }
        else
        {
            // The word at 0x00510000 + 20252 is used as a pointer. If its +136 word is nonzero and
            // its +140 word is zero, nothing is called or stored.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20252u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 136u)));
            var cond_bne_2 = ctx->GetU64(3) != ctx->GetU64(0);
            // Register 16 takes object + 564, and this is the first argument of every call that
            // follows.
            ctx->SetS32(4, ctx->GetS32(17) + 564);
            var skip = false;
            if (cond_bne_2)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 140u)));
                var cond_bne_3 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
                skip = !cond_bne_3;
            }
            if (!skip)
            {
                ctx->SetU64(31, 0x002A0460UL);
                ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
                sub_0027D850(ctx, ram);
                // The old value is read again after sub_0027D850. A value of 1, 2 or 3 selects the
                // address 0x004D0000 minus 20680, 20656 or 20632. Any other value, such as 0
                // (which sets register 2 because 0 < 2) or 5, calls nothing.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 596u)));
                ctx->SetS32(2, 1);
                var cond_bne_4 = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1UL : 0UL);
                var leaveFirst = false;
                var leaveThird = false;
                if (!(cond_bne_4))
                {
                    ctx->SetS32(5, unchecked((int)0x004D0000));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(5) + -20680);
                    leaveFirst = true;
                }
                else if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, 2);
                    var cond_beq = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 3);
                    if (cond_beq)
                    {
                        ctx->SetS32(5, unchecked((int)0x004D0000));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(5) + -20656);
                        leaveFirst = true;
                    }
                    else
                    {
                        var cond_beq_2 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(5, unchecked((int)0x004D0000));
                        leaveThird = cond_beq_2;
                    }
                }
                if (leaveFirst)
                {
                    // The chosen address goes to sub_0027DA00, then sub_00276758 receives object +
                    // 564 and 0.
                    ctx->SetU64(31, 0x002A04B8UL);
                    sub_0027DA00(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002A04C4UL);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00276758(ctx, ram);
                }
                else if (leaveThird)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002A04D8UL);
                    ctx->SetS32(5, ctx->GetS32(5) + -20632);
                    sub_0027DA00(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002A04E4UL);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00276758(ctx, ram);
                }
                // The new value is stored after the old value's calls and before the new value's
                // calls.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 596u), ctx->GetU32(18));

                ctx->SetS32(2, 1);
                var cond_bne_5 = ctx->GetU64(18) != ctx->GetU64(2);
                // The new value is checked the same way. For example, a new value of 2 selects
                // 0x004D0000 - 20656, and a value of 0 or 4 selects nothing.
                ctx->SetU64(2, ctx->GetS64(18) < 2L ? 1UL : 0UL);
                var enter = false;
                if (!(cond_bne_5))
                {
                    ctx->SetS32(5, unchecked((int)0x004D0000));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(5) + -20680);
                    enter = true;
                }
                else
                {
                    var cond_bne_6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 2);
                    if (!cond_bne_6)
                    {
                        var cond_beq_6 = ctx->GetU64(18) == ctx->GetU64(2);
                        ctx->SetS32(2, 3);
                        if (cond_beq_6)
                        {
                            ctx->SetS32(5, unchecked((int)0x004D0000));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, ctx->GetS32(5) + -20656);
                            enter = true;
                        }
                        else
                        {
                            var cond_beq_7 = ctx->GetU64(18) == ctx->GetU64(2);
                            ctx->SetS32(5, unchecked((int)0x004D0000));
                            if (cond_beq_7)
                            {
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(5, ctx->GetS32(5) + -20632);
                                enter = true;
                            }
                        }
                    }
                }
                if (enter)
                {
                    ctx->SetU64(31, 0x002A0544UL);
                    sub_0027DA00(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002A0550UL);
                    // This time sub_00276758 receives 1. So 6 is written to +592 on this path only
                    // when the new value is 1, 2 or 3.
                    ctx->SetS32(5, 1);
                    sub_00276758(ctx, ram);
                    ctx->SetS32(2, 6);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 592u), ctx->GetU32(2));
                }
                ctx->SetU64(31, 0x002A0560UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_0027D910 runs on every path that called sub_0027D850, after the stores.
                sub_0027D910(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
