/*
 * Three routines run machine-level code against an emulated register file (ctx) and memory image
 * (ram), each opening a stack frame through register 29 and saving register 31 and the registers
 * from 16 up that it uses. sub_002D54B8 updates the object in register 4: it switches the flag at
 * offset 140 from the request at 144, mirrors changes of 148 into 152, and adds a global step to
 * the float at 176 with an upper clamp, calling sub_00306610 on each switch. sub_002D5618 works
 * only while that flag is set, counting the float at 172 down by 176 and refiring when it runs
 * out. sub_002D5740 orders two entries and returns a signed value in register 2. Register 0 serves
 * as constant zero, so "x + reg0" is a copy and "reg0 + reg0" a clear.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /* func: sub_002D54B8 */
    public static unsafe void sub_002D54B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the function returns at once, before any frame is
        // built, so nothing below runs and no registers are restored.
        if (RuntimeDispatcher.CheckEntry(0x002D54B8, ctx, ram)) return;
        // Opens a 48-byte frame: register 16 is saved as a full 128-bit value at sp+32 and the
        // return address at sp+16, leaving the area from sp+0 free as a scratch buffer for the
        // calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Register 16 keeps the object pointer for the whole call, because register 4 is reused as
        // an argument for each callee.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 136u));
        // A zero word at offset 136 skips every update; the function only restores register 16 and
        // returns.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 144u));
            // The request test is taken before register 2 is reloaded with the offset-140 flag,
            // because both values pass through register 2.
            bool requestClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 140u));
            // A nonzero request with the flag already set does nothing here; only the change from
            // off to on issues the call and sets offset 140 to 1.
            if (!requestClear)
            {
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 164u));
                    // If offset 164 is still zero, sub_002D58E0 is called with the object still in
                    // register 4, and offset 164 is read again afterwards rather than reused.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // Before each call, register 31 is set to the address just after the call
                        // site; this is the value the callee hands to the dispatcher when it
                        // returns.
                        ctx->SetU64(31, 0x002D54FCul);
                        sub_002D58E0(ctx, ram);
                    }
                    ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16) + 164u));
                    ctx->SetS32(5, 5046272);
                    // An upper half plus a negative offset forms the address argument: 5046272 -
                    // 1008 = 5045264.
                    ctx->SetS32(5, ctx->GetS32(5) + -1008);
                    ctx->SetU64(31, 0x002D5510ul);
                    // The buffer at the frame base is the first argument here and is passed again
                    // in register 9 to sub_00306610 below, which links the two calls.
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003D6990(ctx, ram);
                    ctx->SetS32(2, 5373952);
                    ctx->SetS32(10, 5046272);
                    ctx->SetS32(10, ctx->GetS32(10) + -984);
                    // The first argument is the global word at 5373952 + 22284; register 5 becomes
                    // 5046272 + 7920, registers 6 and 7 zero, register 8 the value 3, and
                    // registers 10 and 11 both 5046272 - 984.
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 22284u));
                    ctx->SetS32(5, 5046272);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(5) + 7920);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(8, 3);
                    ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002D5540ul);
                    ctx->SetU64(11, ctx->GetU64(10) + ctx->GetU64(0));
                    sub_00306610(ctx, ram);
                    ctx->SetS32(2, 1);
                    // The offset-140 flag is set only after the call; sub_002D5618 checks this
                    // same flag before doing any work.
                    Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(2));
                }
            }
            else
            {
                // Reached when the request at 144 is zero; register 2 still holds the offset-140
                // flag, which was read just before the branch.
                bool alreadyClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5373952);
                // The off call and the clearing of offset 140 happen only if the flag was set, so
                // repeated zero requests issue no further calls.
                if (!alreadyClear)
                {
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 22284u));
                    // Uses the same global first argument as the on path, but a different second
                    // argument (5046272 + 7928) and zero in registers 6 through 8.
                    ctx->SetS32(5, ctx->GetS32(5) + 7928);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002D5570ul);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00306610(ctx, ram);
                    Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(0));
                }
            }
            // Offsets 148 and 152 work as a wanted and an applied value; nothing is called when
            // they already match.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 148u));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 152u));
            bool unchanged = ctx->GetU64(3) == ctx->GetU64(2);
            // Register 2 is set to 4849664 before the branch and again after it, because both
            // branches overwrite register 2 with 5373952 and the float read below needs the
            // 4849664 base.
            ctx->SetS32(2, 4849664);
            if (!unchanged)
            {
                bool turnedOff = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 5373952);
                // A nonzero 148 stores 1 into 152 and a zero 148 stores 0, each after its own
                // sub_00306610 call, with second argument 5046272 + 7936 or 5046272 + 7952.
                if (!turnedOff)
                {
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 22284u));
                    ctx->SetS32(5, ctx->GetS32(5) + 7936);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002D55A8ul);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00306610(ctx, ram);
                    ctx->SetS32(2, 1);
                    Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 22284u));
                    ctx->SetS32(5, ctx->GetS32(5) + 7952);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002D55D0ul);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00306610(ctx, ram);
                    Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(0));
                }
                ctx->SetS32(2, 4849664);
            }
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 176u));
            // In 32-bit addition, 4294966724u wraps to -572, so the global step float is read from
            // 4849664 - 572 = 4849092.
            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
            // The limit is a fixed float bit pattern: an upper half in register 1 OR'd with a low
            // half, then moved into float register 2.
            ctx->SetS32(1, 1053556736);
            ctx->SetU64(1, ctx->GetU64(1) | 52430ul);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[0] = Add(ctx->F[0], ctx->F[1]);
            // The sum is stored first and then overwritten with the limit only when the limit is
            // less than it; a sum above limit L leaves L stored, and a sum equal to L is kept.
            ctx->Cop1Condition = CompareLt(ctx->F[2], ctx->F[0]);
            bool exceedsLimit = ctx->Cop1Condition;
            Write32(ctx, ram, ctx->GetU32(16) + 176u, ctx->GetFpuBits(0));
            if (exceedsLimit)
            {
                Write32(ctx, ram, ctx->GetU32(16) + 176u, ctx->GetFpuBits(2));
            }
            // On this path register 16 is restored here, and on the short path at the top;
            // register 31 and the stack pointer are restored on the shared exit below.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // The restored return address is reported to the dispatcher as the function ends.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /* func: sub_002D5618 */
    public static unsafe void sub_002D5618(CpuContext* ctx, byte* ram)
    {
        // The same early exit as the other entry checks; if it returns, no frame has been built
        // yet.
        if (RuntimeDispatcher.CheckEntry(0x002D5618, ctx, ram)) return;
        // A 64-byte frame saves registers 16 and 17 as 128-bit values at sp+48 and sp+32 and the
        // return address at sp+16, again leaving the frame base as a scratch buffer.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 140u));
        // Nothing happens unless the offset-140 flag set by sub_002D54B8 is on.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x002D5640ul);
            // sub_002E6FB8 receives the object, still in register 4; a zero result in register 2
            // ends the work.
            sub_002E6FB8(ctx, ram);
            bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!noResult)
            {
                // Register 17 keeps the global block at 5308416 + 19760 = 5328176; its word at
                // +372 is read here and again for the owner comparison.
                ctx->SetS32(17, ctx->GetS32(2) + 19760);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 372u));
                bool noCurrent = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 5308416);
                if (!noCurrent)
                {
                    // 4294944388u wraps to -22908, so the word comes from 5308416 - 22908 =
                    // 5285508; when it is zero, sub_002554B8 is not called.
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x002D566Cul);
                        // sub_002554B8 takes that global word as its argument, and a zero result
                        // skips the timer work.
                        sub_002554B8(ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 180u));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 372u));
                            // When the word at +372 differs from the one cached at offset 180, the
                            // pending flag at 168 is set to 1 and the new word is cached, so a
                            // change forces the refire below.
                            bool sameOwner = ctx->GetU64(3) == ctx->GetU64(2);
                            // Register 2 becomes 1 on both outcomes, but it decides nothing below
                            // until it is reloaded from offset 168.
                            ctx->SetS32(2, 1);
                            if (!sameOwner)
                            {
                                Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetU32(2));
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 372u));
                                Write32(ctx, ram, ctx->GetU32(16) + 180u, ctx->GetU32(3));
                            }
                            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(16) + 172u));
                            // Float register 2 gets the zero register's bits, which is 0.0, and
                            // serves as the bound for both tests.
                            ctx->SetFpuBits(2, ctx->GetU32(0));
                            ctx->Cop1Condition = CompareLt(ctx->F[2], ctx->F[1]);
                            bool timerRunning = ctx->Cop1Condition;
                            // When the timer at offset 172 is not above zero, work continues only
                            // if the pending flag at 168 is set.
                            if (!timerRunning)
                            {
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 168u));
                            }
                            if (timerRunning || ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 176u));
                                // The step at offset 176 is subtracted, and the remainder is
                                // stored whether or not it ran out; with 1.0 and a step of 0.25,
                                // 0.75 is stored, which has not elapsed, so a refire follows only
                                // if 168 is set.
                                ctx->F[0] = Sub(ctx->F[1], ctx->F[0]);
                                ctx->Cop1Condition = CompareLe(ctx->F[0], ctx->F[2]);
                                bool timerElapsed = ctx->Cop1Condition;
                                Write32(ctx, ram, ctx->GetU32(16) + 172u, ctx->GetFpuBits(0));
                                if (!timerElapsed)
                                {
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 168u));
                                }
                                // A refire happens when the remainder reaches 0.0 or below, or
                                // when 168 is set; a stopped timer with 168 set also goes through
                                // the subtraction and stores its result.
                                if (timerElapsed || ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(1, 1092616192);
                                    ctx->SetFpuBits(0, ctx->GetU32(1));
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    // A refire clears the pending flag and reloads offset 172 with
                                    // a fixed float bit pattern, so the countdown starts over.
                                    Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetU32(0));
                                    ctx->SetU64(31, 0x002D56F4ul);
                                    Write32(ctx, ram, ctx->GetU32(16) + 172u, ctx->GetFpuBits(0));
                                    // sub_002D58E0 runs here unconditionally, unlike in
                                    // sub_002D54B8, where it runs only while offset 164 is zero;
                                    // then sub_003D6990 and sub_00306610 follow with the frame
                                    // buffer, but with second argument 5046272 + 7968 and register
                                    // 8 set to 1.
                                    sub_002D58E0(ctx, ram);
                                    ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16) + 164u));
                                    ctx->SetS32(5, 5046272);
                                    ctx->SetS32(5, ctx->GetS32(5) + -1008);
                                    ctx->SetU64(31, 0x002D5708ul);
                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                    sub_003D6990(ctx, ram);
                                    ctx->SetS32(3, 5373952);
                                    ctx->SetS32(5, 5046272);
                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 22284u));
                                    ctx->SetS32(5, ctx->GetS32(5) + 7968);
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(8, 1);
                                    ctx->SetU64(31, 0x002D572Cul);
                                    ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
                                    sub_00306610(ctx, ram);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Registers 16 and 17 and the return address are restored on every path, including each
        // early skip.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /* func: sub_002D5740 */
    public static unsafe void sub_002D5740(CpuContext* ctx, byte* ram)
    {
        // The same early exit; no frame exists yet if it returns.
        if (RuntimeDispatcher.CheckEntry(0x002D5740, ctx, ram)) return;
        // A 112-byte frame saves registers 16 through 21 as 128-bit values and the return address
        // at the frame base; registers 19 and 20 hold the first and second entry pointers taken
        // from registers 4 and 5.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        // The same pointer passed twice compares equal, and 0 is returned without any calls.
        bool sameEntry = ctx->GetU64(19) == ctx->GetU64(20);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (sameEntry)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Register 18 keeps the global block 5308416 + 19760; its word at +372 points to a
            // record whose word at +1424 is the argument to sub_00250DE8, and the result becomes
            // the base object in register 17.
            ctx->SetS32(18, 5308416);
            ctx->SetS32(18, ctx->GetS32(18) + 19760);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 372u));
            ctx->SetU64(31, 0x002D5788ul);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 1424u));
            sub_00250DE8(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // The entry's word at +4 goes to register 4 for sub_00250DE0; the base object's first
            // word is a table pointer, whose signed 16-bit value at +104 adjusts the object and
            // whose word at +108 is the call target.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(16) + 104u));
            ctx->SetS32(16, ctx->GetS32(16) + 104);
            ctx->SetU64(31, 0x002D57A4ul);
            // The adjustment is added to the object pointer: with the object at 0x1000 and a value
            // of -8, the indirect call receives 0x0FF8.
            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
            sub_00250DE0(ctx, ram);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
            // The result of sub_00250DE0 is the second argument and the adjusted object the first;
            // the indirect call's result is kept in register 21 as the first entry's flag.
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            uint firstTarget = ctx->GetU32(3);
            ctx->SetU64(31, 0x002D57B4ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            // Register 2 was overwritten by the calls, so the record pointer is read again through
            // register 18 before the same lookup runs for the second entry.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 372u));
            ctx->SetU64(31, 0x002D57C4ul);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 1424u));
            sub_00250DE8(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20) + 4u));
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(16) + 104u));
            ctx->SetS32(16, ctx->GetS32(16) + 104);
            ctx->SetU64(31, 0x002D57E0ul);
            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
            sub_00250DE0(ctx, ram);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            uint secondTarget = ctx->GetU32(3);
            ctx->SetU64(31, 0x002D57F0ul);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
            // Register 6 holds the second entry's flag from its indirect call.
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 4u));
            // The words at +24 inside each entry's +4 record decide first: register 5 holds the
            // first entry's word, and register 4 becomes 1 if the second's word is nonzero and 0
            // otherwise.
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 24u));
            bool firstUnset = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(0) < ctx->GetU64(4) ? 1ul : 0ul);
            // If the first is set and the second unset, the result is -1; if both are set, it is
            // the difference of the entries' words at +20, for example 10 - 4 = 6.
            if (!firstUnset)
            {
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, -1);
                }
                else
                {
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + 20u));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 20u));
                    ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
                }
            }
            else
            {
                // If the first is unset and the second set, the result is 1.
                bool secondSet = ctx->GetU64(4) != ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!secondSet)
                {
                    bool firstFlag = ctx->GetU64(21) != ctx->GetU64(0);
                    bool secondFlag = ctx->GetU64(6) != ctx->GetU64(0);
                    // When both +24 words are zero, the indirect-call flags decide: if both are
                    // set, the signed 16-bit values at +4 of each entry's record are subtracted,
                    // for example 3 - 7 = -4; if only the first is set, the result is -1, and if
                    // only the second, 1.
                    if (firstFlag && secondFlag)
                    {
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + 4u));
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        ctx->SetS32(5, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 4u));
                        ctx->SetS32(2, (int)(short)Read16(ctx, ram, ctx->GetU32(4) + 4u));
                        ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(2));
                    }
                    else if (firstFlag)
                    {
                        ctx->SetS32(2, -1);
                    }
                    else if (secondFlag)
                    {
                        ctx->SetS32(2, 1);
                    }
                    else
                    {
                        // With neither flag set, sub_00261C50 is applied to the address of each
                        // entry's +24 field and sub_003DFC70 compares the two results; a nonzero
                        // result is returned as is.
                        ctx->SetU64(31, 0x002D587Cul);
                        ctx->SetS32(4, ctx->GetS32(19) + 24);
                        sub_00261C50(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002D5888ul);
                        ctx->SetS32(4, ctx->GetS32(20) + 24);
                        sub_00261C50(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002D5894ul);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003DFC70(ctx, ram);
                        bool differs = ctx->GetU64(2) != ctx->GetU64(0);
                        // Register 16 was overwritten by the first sub_00261C50 result, so it is
                        // restored here; if the +28 step runs it is overwritten again, and it is
                        // put back on the shared exit.
                        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96u));
                        if (!differs)
                        {
                            // A zero result from the +24 comparison falls back to the same
                            // comparison on the +28 fields, whose result is returned.
                            ctx->SetU64(31, 0x002D58A4ul);
                            ctx->SetS32(4, ctx->GetS32(19) + 28);
                            sub_00261C50(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002D58B0ul);
                            ctx->SetS32(4, ctx->GetS32(20) + 28);
                            sub_00261C50(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002D58BCul);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003DFC70(ctx, ram);
                        }
                    }
                }
            }
        }
        // All six saved registers and the return address are restored on every path, and register
        // 2 carries the order value out.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
