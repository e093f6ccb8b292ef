/*
 * Both functions work on emulated CPU registers and RAM through CpuContext and Ps2Memory,
 * following MIPS conventions: register 29 is the stack pointer, 31 the return address, 2 the
 * result, and 4 upward carry arguments, while register 0 reads as zero. Each keeps its first three
 * arguments in 17, 16 and 18 and calls sub_0047C808 with a series of fixed first arguments, three
 * in the first function and four in the second. Which of those results is zero decides the path.
 * One path forwards to sub_00290B28 through the word at offset 920. The others look up an entry
 * with sub_0034A810, pass it to sub_003DFCA0, and may then call sub_0027A1D0 with fields at
 * offsets 28 and 124. Both end by restoring the saved registers and handing the return address to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled PS2 functions.
/// Each function corresponds to a MIPS function from the original executable.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled: sub_0028A348 @ 0x0028A348</summary>
    public static unsafe void sub_0028A348(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped before any stack or register change
        // made by this function.
        if (RuntimeDispatcher.CheckEntry(0x0028A348, ctx, ram))
            return;
        // Opens a 64-byte frame. Bytes 0 to 7 hold the return address, and offsets 16, 32 and 48
        // hold 128-bit copies of registers 18, 17 and 16; the epilogue reads the same offsets
        // back.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
        // Adding register 0 is a plain copy. The first argument moves to 17 so it survives the
        // calls, and this must happen before register 4 is overwritten just below.
        ctx->SetU64(17, ((ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(16, ((ctx->GetU64(5) + ctx->GetU64(0))));
        // Upper part of the first probe argument; the later addition gives 4980736 + 25360 =
        // 5006096. Every (short) cast in these functions holds a value below 32768, so sign
        // extension leaves it positive.
        ctx->SetS32(4, (int)4980736);
        // Saved because every call below overwrites register 31; it is read back from the frame
        // base just before OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ((ctx->GetU64(6) + ctx->GetU64(0))));
        // Before each call, register 31 is loaded with a fixed address just past the call site,
        // the return address the callee finds in that register.
        ctx->SetU64(31, 0x0028A374UL);
        ctx->SetS32(4, (int)(ctx->GetS32( 4) + (short)25360));
        // Register 5 still holds the caller's second argument here. Only a zero result in register
        // 2 enters the first block.
        sub_0047C808(ctx, ram);
        bool notFirst = ctx->GetU64(2) != ctx->GetU64(0);
        // Reloaded because a call can leave any value in register 4. The else branch adds 25408 to
        // it, while the other branch overwrites it.
        ctx->SetS32(4, (int)4980736);
        bool checkObject = false;
        bool thirdCheck = false;
        if (!notFirst)
        {
            // Word at offset 920 of the first-argument object. When non-zero, it becomes
            // sub_00290B28's first argument, with the second and third arguments passed through
            // and 4096 in register 7.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (int)920)));
            bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
            // Set before the branch so register 6 holds the third argument on the sub_00290B28
            // path; the lookup path replaces it with zero.
            ctx->SetU64(6, ((ctx->GetU64(18) + ctx->GetU64(0))));
            if (!isNull)
            {
                ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
                ctx->SetU64(31, 0x0028A394UL);
                ctx->SetS32(7, (int)4096);
                sub_00290B28(ctx, ram);
                // Restores the caller's register 16 from the frame. Every path reloads 16 itself,
                // because the shared epilogue restores only 17, 18 and 31.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            }
            else
            {
                // Arguments for sub_0034A810 are 5308416 + 19760 and 4980736 + 26336, with zero in
                // register 6.
                ctx->SetS32(4, (int)5308416);
                ctx->SetS32(5, (int)4980736);
                ctx->SetS32(5, (int)(ctx->GetS32( 5) + (short)26336));
                ctx->SetS32(4, (int)(ctx->GetS32( 4) + (short)19760));
                ctx->SetU64(31, 0x0028A3B4UL);
                ctx->SetU64(6, ((ctx->GetU64(0) + ctx->GetU64(0))));
                sub_0034A810(ctx, ram);
                bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 5 defaults to 0, and the returned pointer is dereferenced only when it
                // is non-zero.
                ctx->SetU64(5, ((ctx->GetU64(0) + ctx->GetU64(0))));
                if (!noEntry)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(31, 0x0028A3C8UL);
                ctx->SetU64(4, ((ctx->GetU64(18) + ctx->GetU64(0))));
                // Takes the third argument in register 4 and the looked-up word, or 0, in register
                // 5.
                sub_003DFCA0(ctx, ram);
                // Register 3 supplies the upper part of the value later passed in register 5 to
                // sub_0027A1D0 (4980736 + 25392). Register 2 gets the word at offset 0 of the
                // object for the object test.
                ctx->SetS32(3, (int)4980736);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(5, (int)(ctx->GetS32( 3) + (short)25392));
                // Both lookup paths share one tail that tests register 2. This path and the one
                // below differ only in the lookup offset and the register 5 value.
                checkObject = true;
            }
        }
        else
        {
            // Second probe passes the same register 5 value, with first argument 4980736 + 25408.
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x0028A3E4UL);
            ctx->SetS32(4, (int)(ctx->GetS32( 4) + (short)25408));
            sub_0047C808(ctx, ram);
            bool notSecond = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, (int)4980736);
            // A non-zero second result defers to the third probe after the branches. A zero result
            // takes the lookup path with offset 26352.
            if (notSecond)
                thirdCheck = true;
            else
            {
                ctx->SetS32(4, (int)5308416);
                ctx->SetS32(5, (int)4980736);
                ctx->SetS32(5, (int)(ctx->GetS32( 5) + (short)26352));
                ctx->SetS32(4, (int)(ctx->GetS32( 4) + (short)19760));
                ctx->SetU64(31, 0x0028A404UL);
                ctx->SetU64(6, ((ctx->GetU64(0) + ctx->GetU64(0))));
                sub_0034A810(ctx, ram);
                bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ((ctx->GetU64(0) + ctx->GetU64(0))));
                if (!noEntry)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(31, 0x0028A418UL);
                ctx->SetU64(4, ((ctx->GetU64(18) + ctx->GetU64(0))));
                sub_003DFCA0(ctx, ram);
                ctx->SetS32(3, (int)4980736);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(5, (int)(ctx->GetS32( 3) + (short)25608));
                checkObject = true;
            }
        }
        // Reached with register 2 holding the object word and register 5 already set. Nothing
        // further happens when that word or the field at offset 28 is zero.
        if (checkObject)
        {
            bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            if (!noObject)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (int)28)));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    // Register 6 is built from a high constant with low bits ORed in. Register 7
                    // takes the field at offset 124 and register 8 is zero, while registers 4 and
                    // 5 keep the offset-28 field and the value chosen in the branch.
                    ctx->SetS32(6, (int)-212074496);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (int)124)));
                    ctx->SetU64(6, (ctx->GetU64(6) | 36131UL));
                    ctx->SetU64(31, 0x0028A44CUL);
                    ctx->SetU64(8, ((ctx->GetU64(0) + ctx->GetU64(0))));
                    sub_0027A1D0(ctx, ram);
                    // Register 16 is reloaded again after the call, as on every path before the
                    // epilogue.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                }
            }
        }
        else if (thirdCheck)
        {
            // Third probe with first argument 4980736 + 25448; register 4 still holds 4980736 from
            // the reload after the second probe.
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x0028A460UL);
            ctx->SetS32(4, (int)(ctx->GetS32( 4) + (short)25448));
            sub_0047C808(ctx, ram);
            bool notThird = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            // Only a zero third result triggers a lookup, using offset 25968. A non-zero result
            // goes straight to the epilogue.
            if (!notThird)
            {
                ctx->SetS32(4, (int)5308416);
                ctx->SetS32(5, (int)4980736);
                ctx->SetS32(5, (int)(ctx->GetS32( 5) + (short)25968));
                ctx->SetS32(4, (int)(ctx->GetS32( 4) + (short)19760));
                ctx->SetU64(31, 0x0028A480UL);
                ctx->SetU64(6, ((ctx->GetU64(0) + ctx->GetU64(0))));
                sub_0034A810(ctx, ram);
                bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ((ctx->GetU64(0) + ctx->GetU64(0))));
                if (!noEntry)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(31, 0x0028A494UL);
                ctx->SetU64(4, ((ctx->GetU64(18) + ctx->GetU64(0))));
                sub_003DFCA0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            }
        }
        // Restores 17, 18 and the return address, then drops the 64-byte frame so register 29 is
        // back at its entry value.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32( 29) + (short)64));
        // Passes the restored return address to the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled: sub_0028A4B0 @ 0x0028A4B0</summary>
    public static unsafe void sub_0028A4B0(CpuContext* ctx, byte* ram)
    {
        // Same entry check and frame layout as sub_0028A348, and the first probe and offset-920
        // path match it. The rest adds a query step and a fourth probe.
        if (RuntimeDispatcher.CheckEntry(0x0028A4B0, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetU64(17, ((ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(16, ((ctx->GetU64(5) + ctx->GetU64(0))));
        ctx->SetS32(4, (int)4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ((ctx->GetU64(6) + ctx->GetU64(0))));
        ctx->SetU64(31, 0x0028A4DCUL);
        ctx->SetS32(4, (int)(ctx->GetS32( 4) + (short)25360));
        sub_0047C808(ctx, ram);
        bool notFirst = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, (int)4980736);
        // callHandler gathers the three paths that end in sub_0027A1D0 so the call is made once.
        // fourthCheck marks a non-zero third probe.
        bool callHandler = false;
        bool fourthCheck = false;
        if (!notFirst)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (int)920)));
            bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(6, ((ctx->GetU64(18) + ctx->GetU64(0))));
            if (!isNull)
            {
                ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
                ctx->SetU64(31, 0x0028A4FCUL);
                ctx->SetS32(7, (int)4096);
                sub_00290B28(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            }
            else
            {
                ctx->SetS32(4, (int)5308416);
                ctx->SetS32(5, (int)4980736);
                // Lookup offset 26128 replaces the first function's 26336 on this path.
                ctx->SetS32(5, (int)(ctx->GetS32( 5) + (short)26128));
                ctx->SetS32(4, (int)(ctx->GetS32( 4) + (short)19760));
                ctx->SetU64(31, 0x0028A51CUL);
                ctx->SetU64(6, ((ctx->GetU64(0) + ctx->GetU64(0))));
                sub_0034A810(ctx, ram);
                bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ((ctx->GetU64(0) + ctx->GetU64(0))));
                if (!noEntry)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(31, 0x0028A530UL);
                ctx->SetU64(4, ((ctx->GetU64(18) + ctx->GetU64(0))));
                sub_003DFCA0(ctx, ram);
                ctx->SetS32(3, (int)4980736);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                // Unlike the first function, the object test happens inline. The handler arguments
                // are staged here and the call itself comes after the branches.
                bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, (int)(ctx->GetS32( 3) + (short)25392));
                if (noObject)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (int)28)));
                    bool noHandler = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                    if (!noHandler)
                    {
                        // Same high-and-OR construction as before but with different constants;
                        // register 5 already holds 4980736 + 25392.
                        ctx->SetS32(6, (int)-247922688);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (int)124)));
                        ctx->SetU64(6, (ctx->GetU64(6) | 30248UL));
                        callHandler = true;
                    }
                }
            }
        }
        else
        {
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x0028A568UL);
            ctx->SetS32(4, (int)(ctx->GetS32( 4) + (short)25408));
            sub_0047C808(ctx, ram);
            bool notSecond = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, (int)4980736);
            if (!notSecond)
            {
                // On a zero second probe, the pointer at offset 188 is read, then the word it
                // points to becomes sub_00145410's argument. That call's result plus 136, with a
                // zero, become sub_001249A0's arguments.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (int)188)));
                ctx->SetU64(31, 0x0028A57CUL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_00145410(ctx, ram);
                ctx->SetS32(4, (int)(ctx->GetS32( 2) + (short)136));
                ctx->SetU64(31, 0x0028A588UL);
                ctx->SetU64(5, ((ctx->GetU64(0) + ctx->GetU64(0))));
                sub_001249A0(ctx, ram);
                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, (int)5308416);
                // A non-zero sub_001249A0 result selects lookup offset 26368 and zero selects
                // 26384. Either way register 2 ends as 4980736.
                if (!notFound)
                {
                    ctx->SetS32(5, (int)4980736);
                    ctx->SetS32(5, (int)(ctx->GetS32( 5) + (short)26368));
                    ctx->SetS32(4, (int)(ctx->GetS32( 4) + (short)19760));
                    ctx->SetU64(31, 0x0028A5A4UL);
                    ctx->SetU64(6, ((ctx->GetU64(0) + ctx->GetU64(0))));
                    sub_0034A810(ctx, ram);
                    bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ((ctx->GetU64(0) + ctx->GetU64(0))));
                    if (!noEntry)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(31, 0x0028A5B8UL);
                    ctx->SetU64(4, ((ctx->GetU64(18) + ctx->GetU64(0))));
                    sub_003DFCA0(ctx, ram);
                    // Register 2 carries the upper part here because this path loads the object
                    // word into register 3.
                    ctx->SetS32(2, (int)4980736);
                }
                else
                {
                    ctx->SetS32(5, (int)4980736);
                    ctx->SetS32(5, (int)(ctx->GetS32( 5) + (short)26384));
                    ctx->SetS32(4, (int)(ctx->GetS32( 4) + (short)19760));
                    ctx->SetU64(31, 0x0028A5D4UL);
                    ctx->SetU64(6, ((ctx->GetU64(0) + ctx->GetU64(0))));
                    sub_0034A810(ctx, ram);
                    bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ((ctx->GetU64(0) + ctx->GetU64(0))));
                    if (!noEntry)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(31, 0x0028A5E8UL);
                    ctx->SetU64(4, ((ctx->GetU64(18) + ctx->GetU64(0))));
                    sub_003DFCA0(ctx, ram);
                    ctx->SetS32(2, (int)4980736);
                }
                // The object word goes into register 3, so the test compares register 3; register
                // 5 becomes 4980736 + 25608.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                bool noObject = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(5, (int)(ctx->GetS32( 2) + (short)25608));
                if (noObject)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (int)28)));
                    bool noHandler = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                    if (!noHandler)
                    {
                        ctx->SetS32(6, (int)-247922688);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (int)124)));
                        ctx->SetU64(6, (ctx->GetU64(6) | 30248UL));
                        callHandler = true;
                    }
                }
            }
            else
            {
                ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
                ctx->SetU64(31, 0x0028A620UL);
                ctx->SetS32(4, (int)(ctx->GetS32( 4) + (short)25448));
                sub_0047C808(ctx, ram);
                bool notThird = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(4, (int)4980736);
                // A non-zero third result sets fourthCheck. A zero result looks up offset 26408
                // and stages a handler call with register 5 at 4980736 + 25656 and a third
                // constant pair in register 6.
                if (notThird)
                    fourthCheck = true;
                else
                {
                    ctx->SetS32(4, (int)5308416);
                    ctx->SetS32(5, (int)4980736);
                    ctx->SetS32(5, (int)(ctx->GetS32( 5) + (short)26408));
                    ctx->SetS32(4, (int)(ctx->GetS32( 4) + (short)19760));
                    ctx->SetU64(31, 0x0028A640UL);
                    ctx->SetU64(6, ((ctx->GetU64(0) + ctx->GetU64(0))));
                    sub_0034A810(ctx, ram);
                    bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ((ctx->GetU64(0) + ctx->GetU64(0))));
                    if (!noEntry)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(31, 0x0028A654UL);
                    ctx->SetU64(4, ((ctx->GetU64(18) + ctx->GetU64(0))));
                    sub_003DFCA0(ctx, ram);
                    ctx->SetS32(3, (int)4980736);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)(ctx->GetS32( 3) + (short)25656));
                    if (noObject)
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                    else
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (int)28)));
                        bool noHandler = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                        if (!noHandler)
                        {
                            ctx->SetS32(6, (int)-476381184);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (int)124)));
                            ctx->SetU64(6, (ctx->GetU64(6) | 17191UL));
                            callHandler = true;
                        }
                    }
                }
            }
        }
        // Registers 4 to 7 were staged by whichever path set callHandler; only register 8 is
        // zeroed here.
        if (callHandler)
        {
            ctx->SetU64(31, 0x0028A684UL);
            ctx->SetU64(8, ((ctx->GetU64(0) + ctx->GetU64(0))));
            sub_0027A1D0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        }
        else if (fourthCheck)
        {
            // Fourth probe with 4980736 + 25488; register 4 holds 4980736 from the reload after
            // the third probe.
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x0028A698UL);
            ctx->SetS32(4, (int)(ctx->GetS32( 4) + (short)25488));
            sub_0047C808(ctx, ram);
            bool notFourth = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            // As with the first function's third probe, a zero result looks up offset 25968 and
            // passes the entry to sub_003DFCA0 together with the third argument.
            if (!notFourth)
            {
                ctx->SetS32(4, (int)5308416);
                ctx->SetS32(5, (int)4980736);
                ctx->SetS32(5, (int)(ctx->GetS32( 5) + (short)25968));
                ctx->SetS32(4, (int)(ctx->GetS32( 4) + (short)19760));
                ctx->SetU64(31, 0x0028A6B8UL);
                ctx->SetU64(6, ((ctx->GetU64(0) + ctx->GetU64(0))));
                sub_0034A810(ctx, ram);
                bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ((ctx->GetU64(0) + ctx->GetU64(0))));
                if (!noEntry)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(31, 0x0028A6CCUL);
                ctx->SetU64(4, ((ctx->GetU64(18) + ctx->GetU64(0))));
                sub_003DFCA0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            }
        }
        // Shared epilogue, identical to the first function's: restore 17, 18 and 31, drop the
        // frame, then call OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32( 29) + (short)64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
