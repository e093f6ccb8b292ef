/*
 * Compares the argument in register 5, through sub_0047C808, against up to six fixed entries near
 * 0x4C0000 and handles only the first entry it reports equal. Each of the first five matches looks
 * up a value through sub_0034A810 using an address paired with that entry, then passes it with the
 * third argument to sub_003DFCA0. When the words at the first argument's base and at base + 28 are
 * both nonzero, the match also queues one call to sub_0027A1D0 with an entry-specific constant.
 * The sixth entry is tried only after the other five miss, and it picks between two lookup keys
 * from a field reached through base + 136. Arguments 4, 5 and 6 are kept in registers 16, 17 and
 * 18 across the calls, which is why those registers are saved on entry and restored before
 * OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00289A20(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method exits before any stack or register change, so
        // the prologue and epilogue below only ever run as a pair.
        if (RuntimeDispatcher.CheckEntry(0x289A20u, ctx, ram)) return;
        // Reserves a 64-byte frame in register 29: the three 128-bit saves use offsets 48, 32 and
        // 16 and the 64-bit return address uses offset 0, so the slots do not overlap.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        // Adding register 0, which reads as zero, is the copy idiom; register 16 keeps the first
        // argument, a base address read later at offsets 0, 28, 124 and 136, because register 4 is
        // overwritten before every call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18));
        // Register 17 keeps the original register 5 so each later comparison can reload it; the
        // first comparison uses register 5 directly because nothing has changed it yet.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Upper part of the first comparison address; the add below gives 4980736 + 25360 =
        // 5006096.
        ctx->SetS32(4, 4980736);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // Register 18 keeps the third argument, which becomes register 4 for every sub_003DFCA0
        // call.
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));

        bool handled = false;
        bool callHandler = false;

        // Register 31 is loaded with the return point before each call so that the callee comes
        // back to the right place in this sequence.
        ctx->SetU64(31, 2660940u); // 0x289a4c
        ctx->SetS32(4, ctx->GetS32(4) + 25360);
        sub_0047C808(ctx, ram);
        // sub_0047C808 signals equality with a zero result in register 2; any nonzero value counts
        // as a miss and moves on to the next entry.
        bool miss = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Resetting register 4 to the base matters because the next test adds only its own offset,
        // for example 4980736 + 25408. Without the reset, the offsets would pile onto the previous
        // address.
        ctx->SetS32(4, 4980736);
        if (!miss)
        {
            // Once set, handled skips every later comparison, including the sixth, whether or not
            // the handler call is queued.
            handled = true;
            // Arguments for sub_0034A810: register 4 becomes 5308416 + 19760 = 5328176 in every
            // branch, register 5 is an entry-specific address (here 4980736 + 25632) and register
            // 6 is zero.
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + 25632);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            ctx->SetU64(31, 2660972u); // 0x289a6c
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            // A zero result from sub_0034A810 yields zero in register 5; otherwise the word it
            // points to is loaded, so a zero result is never dereferenced.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 2660992u); // 0x289a80
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // sub_003DFCA0 receives the third argument in register 4 and the looked-up word in
            // register 5.
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            // The word at the base address decides whether the handler is queued. Register 5 gets
            // the handler's address argument before that test, so it changes even when no handler
            // follows.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) + 25392);
            if (!noObject)
            {
                // A second nonzero word at base + 28 is also required; it stays in register 4 as
                // the handler's first argument.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    // Register 6 is built in two steps, an upper half and then an OR of the low 16
                    // bits, giving a 32-bit constant specific to this entry; register 7 carries
                    // the word at base + 124.
                    ctx->SetS32(6, -1530200064);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                    ctx->SetU64(6, ctx->GetU64(6) | 37831ul);
                    // The call is deferred until after the chain so that all five entries share
                    // one call site with registers 4 to 7 as set here.
                    callHandler = true;
                }
            }
        }

        if (!handled)
        {
            // Second entry: same steps as the first with offsets 25408 (comparison), 26032
            // (lookup) and 25608 (handler). Register 5 is reloaded from register 17 because it is
            // not preserved across the earlier call.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2661048u); // 0x289ab8
            ctx->SetS32(4, ctx->GetS32(4) + 25408);
            sub_0047C808(ctx, ram);
            miss = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 4980736);
            if (!miss)
            {
                handled = true;
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, 4980736);
                ctx->SetS32(5, ctx->GetS32(5) + 26032);
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                ctx->SetU64(31, 2661080u); // 0x289ad8
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0034A810(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 2661100u); // 0x289aec
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003DFCA0(ctx, ram);
                ctx->SetS32(3, 4980736);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(3) + 25608);
                if (!noObject)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                    bool noState = ctx->GetU64(4) == ctx->GetU64(0);
                    // Unlike the other entries, register 6 gets its upper half before the test on
                    // base + 28, so a zero there still leaves this value in register 6.
                    ctx->SetS32(6, 1065746432);
                    if (!noState)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                        ctx->SetU64(6, ctx->GetU64(6) | 42336ul);
                        callHandler = true;
                    }
                }
            }
        }

        if (!handled)
        {
            // Third entry: offsets 25448 (comparison), 26112 (lookup) and 25656 (handler).
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2661152u); // 0x289b20
            ctx->SetS32(4, ctx->GetS32(4) + 25448);
            sub_0047C808(ctx, ram);
            miss = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 4980736);
            if (!miss)
            {
                handled = true;
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, 4980736);
                ctx->SetS32(5, ctx->GetS32(5) + 26112);
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                ctx->SetU64(31, 2661184u); // 0x289b40
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0034A810(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 2661204u); // 0x289b54
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003DFCA0(ctx, ram);
                ctx->SetS32(3, 4980736);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(3) + 25656);
                if (!noObject)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                    if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(6, -212074496);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                        ctx->SetU64(6, ctx->GetU64(6) | 36131ul);
                        callHandler = true;
                    }
                }
            }
        }

        if (!handled)
        {
            // Fourth entry: offsets 25488 (comparison), 26128 (lookup) and 25704 (handler).
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2661260u); // 0x289b8c
            ctx->SetS32(4, ctx->GetS32(4) + 25488);
            sub_0047C808(ctx, ram);
            miss = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 4980736);
            if (!miss)
            {
                handled = true;
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, 4980736);
                ctx->SetS32(5, ctx->GetS32(5) + 26128);
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                ctx->SetU64(31, 2661292u); // 0x289bac
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0034A810(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 2661312u); // 0x289bc0
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003DFCA0(ctx, ram);
                ctx->SetS32(3, 4980736);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(3) + 25704);
                if (!noObject)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                    if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(6, -247922688);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                        ctx->SetU64(6, ctx->GetU64(6) | 30248ul);
                        callHandler = true;
                    }
                }
            }
        }

        if (!handled)
        {
            // Fifth entry: offsets 25528 (comparison), 26152 (lookup) and 25744 (handler).
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2661368u); // 0x289bf8
            ctx->SetS32(4, ctx->GetS32(4) + 25528);
            sub_0047C808(ctx, ram);
            miss = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 4980736);
            if (!miss)
            {
                handled = true;
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, 4980736);
                ctx->SetS32(5, ctx->GetS32(5) + 26152);
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                ctx->SetU64(31, 2661400u); // 0x289c18
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0034A810(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 2661420u); // 0x289c2c
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003DFCA0(ctx, ram);
                ctx->SetS32(3, 4980736);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(3) + 25744);
                if (!noObject)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                    if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(6, -1408696320);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                        ctx->SetU64(6, ctx->GetU64(6) | 46248ul);
                        callHandler = true;
                    }
                }
            }
        }

        // Runs at most once, only when a matched entry found both words nonzero; register 8 is
        // cleared as an extra zero argument.
        if (callHandler)
        {
            ctx->SetU64(31, 2661468u); // 0x289c5c
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
        }

        // Sixth entry, tried only when none of the five matched. Because callHandler is set only
        // inside a match, the handler call and this block never both run.
        if (!handled)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2661488u); // 0x289c70
            ctx->SetS32(4, ctx->GetS32(4) + 25768);
            sub_0047C808(ctx, ram);
            // If this last comparison also misses, the method ends without any lookup. On a match,
            // the word at offset 44 of the structure pointed to by base + 136 picks the lookup
            // key.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
                // Register 2 is reused to hold the constant 1 for the comparison; a value of 0
                // makes isOne false without comparing.
                bool isZero = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                bool isOne = !isZero && ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetS32(4, 5308416);
                // Only the value 1 selects 4980736 + 26176, while 0 or any other value takes the
                // else branch with 4980736 + 25968. Either way the result goes to sub_003DFCA0
                // with the third argument, and no handler follows.
                if (isOne)
                {
                    ctx->SetS32(5, 4980736);
                    ctx->SetS32(5, ctx->GetS32(5) + 26176);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    ctx->SetU64(31, 2661540u); // 0x289ca4
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0034A810(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 2661560u); // 0x289cb8
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003DFCA0(ctx, ram);
                }
                else
                {
                    ctx->SetS32(5, 4980736);
                    ctx->SetS32(5, ctx->GetS32(5) + 25968);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    ctx->SetU64(31, 2661592u); // 0x289cd8
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0034A810(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 2661612u); // 0x289cec
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003DFCA0(ctx, ram);
                }
            }
        }

        // Restores the saved registers from the same frame offsets used on entry, then releases
        // the 64 bytes. Register 31 must be reloaded before OnReturn because each call overwrote
        // it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
