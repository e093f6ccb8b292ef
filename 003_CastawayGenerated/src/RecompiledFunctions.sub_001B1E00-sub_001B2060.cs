/*
 * These three routines each work on an object pointer passed in $a0, using the CpuContext register
 * file and emulated RAM. Each is entered through RuntimeDispatcher.CheckEntry and returns its
 * result in $v0 through RuntimeDispatcher.OnReturn. sub_001B1E00 and sub_001B1F30 share one shape:
 * they return a cached nonzero word if one is present, otherwise they branch on a kind halfword to
 * probe a handler, look up a record through sub_00254590, or fall back to a fixed default value.
 * sub_001B2060 returns 0 or 1 after two passes over a halfword list: first it checks every entry
 * with sub_0024E2C0, and only if all pass does it apply each entry through sub_0024E200 and
 * sub_001FA390. Before each call, the return address is stored in $ra and arguments are placed in
 * $a0 to $a2.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Generated functions for RecompiledFunctions.
///
/// sub_001B1E00
/// sub_001B1F30
/// sub_001B2060
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled function sub_001B1E00.
    /// </summary>
    public static void sub_001B1E00(CpuContext* ctx, byte* ram)
    {
        // Runtime dispatch: check if we need to switch to interpreter
        if (RuntimeDispatcher.CheckEntry(0x001B1E00U, ctx, ram)) return;

        // Prologue: reserve the frame and save $s1, $s0 and $ra
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // $s1 and $s0 are saved as full 128-bit values at frame offsets 16 and 32, and $ra as 64
        // bits at offset 0; every restore below reads these same offsets, so the layout must
        // change together.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // Adding register 0, the zero register, is a plain copy: $s1 keeps the object pointer for
        // the whole function because later calls overwrite $a0.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));

        // This is the shortcut: the word at object+12 is a record pointer, and if both it and the
        // word at record+16 are nonzero, that second word is already in $v0 and is returned
        // unchanged.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        bool finished = false;
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
            finished = ctx->GetU64(2) != ctx->GetU64(0);
            // $s0 is reloaded here and on every other exit path (the lookup, callAgain and
            // useDefault branches), because the shared epilogue restores only $s1 and $ra.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }

        if (!finished)
        {
            // The sign-extended kind halfword at object+2 picks the path: 6 probes a handler and
            // falls back to the lookup, 1 goes straight to the lookup, 2 probes a handler and
            // falls back to the default, and any other value takes the default.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 2));
            bool lookup = false;
            bool callAgain = false;
            bool useDefault = false;

            // Each constant is loaded into $v0 just before its comparison and replaced right
            // after, so isSix is taken before $v0 becomes 1 for the next test; reordering these
            // lines would compare against the wrong constant.
            ctx->SetS32(2, 6);
            bool isSix = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 1);
            if (isSix)
            {
                // $a0 still holds the object pointer here; a zero result from sub_0024DE38 skips
                // the handler probe and goes to the lookup with $v0 preset to its base.
                ctx->SetU64(31, 0x001B1E44UL);
                sub_0024DE38(ctx, ram);
                bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5308416);
                lookup = true;
                if (!noObject)
                {
                    ctx->SetU64(31, 0x001B1E54UL);
                    // The signed halfword at object+8 goes to sub_0024DF50 in $a0; a nonzero
                    // result is kept in $s0 as the handler and also passed on in $a0.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 8));
                    sub_0024DF50(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    bool noHandler = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!noHandler)
                    {
                        ctx->SetU64(31, 0x001B1E68UL);
                        // sub_001FC0C0 is first called with $a1 = 0 as a probe; a nonzero result
                        // switches to callAgain, which repeats the call with the same arguments
                        // and returns that second result.
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_001FC0C0(ctx, ram);
                        bool handled = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (handled)
                        {
                            lookup = false;
                            callAgain = true;
                        }
                    }
                    // The calls above overwrote $v0, so the base 5308416 is reloaded before the
                    // lookup uses $v0 to form its address.
                    if (lookup) ctx->SetS32(2, 5308416);
                }
            }
            else
            {
                // This compares against the 1 loaded before the branch; $v0 then becomes 2 for the
                // following comparison.
                bool isOne = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 2);
                if (isOne)
                {
                    ctx->SetS32(2, 5308416);
                    lookup = true;
                }
                else
                {
                    bool isTwo = ctx->GetU64(3) == ctx->GetU64(2);
                    // The default path is selected in advance and cleared only if the handler
                    // accepts; $v0 is preset to the high part of the default value.
                    ctx->SetS32(2, 1964310528);
                    useDefault = true;
                    if (isTwo)
                    {
                        // This is the same probe as for kind 6, but a missing object, a zero
                        // handler or a zero first result all leave useDefault set instead of
                        // leading to the lookup.
                        ctx->SetU64(31, 0x001B1ED8UL);
                        sub_0024DE38(ctx, ram);
                        bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 1964310528);
                        if (!noObject)
                        {
                            ctx->SetU64(31, 0x001B1EE8UL);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 8));
                            sub_0024DF50(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            bool noHandler = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            if (!noHandler)
                            {
                                ctx->SetU64(31, 0x001B1EFCUL);
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_001FC0C0(ctx, ram);
                                bool handled = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                if (handled)
                                {
                                    useDefault = false;
                                    callAgain = true;
                                }
                            }
                        }
                    }
                }
            }

            if (lookup)
            {
                // $a1 gets the word at object+4, and $a0 the word at $v0 + 0xFFFFA69C; with 32-bit
                // wraparound that address is 5308416 - 22884 = 5285532.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetU64(31, 0x001B1E90UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA69CU));
                sub_00254590(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    useDefault = true;
                }
                else
                {
                    // A nonzero record from sub_00254590 is followed through two pointers: first
                    // the word at record+56, then the word at that address +192. The result is the
                    // nonzero word at +28 of the latter.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));
                    ctx->SetS32(2, 1964310528);
                    bool noEntry = ctx->GetU64(3) == ctx->GetU64(0);
                    // 1964310528 OR 64755 forms the default return value; it is built the same
                    // two-step way at every place it is used.
                    ctx->SetU64(2, ctx->GetU64(2) | 64755UL);
                    if (noEntry)
                    {
                        useDefault = true;
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192));
                        // When the pointer at +192 is zero, useDefault is not set, but the default
                        // is still returned because $v0 was loaded with it just above.
                        bool noNext = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                        if (!noNext)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                            ctx->SetS32(2, 1964310528);
                            ctx->SetU64(2, ctx->GetU64(2) | 64755UL);
                            // Only a nonzero word at +28 replaces the default; a zero keeps it.
                            if (ctx->GetU64(3) != 0UL) ctx->SetU64(2, ctx->GetU64(3));
                        }
                    }
                }
            }

            if (callAgain)
            {
                // $a0 already holds the handler, restored from $s0 after the probe; this second
                // call's $v0 becomes the function's result.
                ctx->SetU64(31, 0x001B1F0CUL);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001FC0C0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }

            if (useDefault)
            {
                // This rebuilds the default in $v0, overwriting whatever the lookup or probe left
                // there.
                ctx->SetS32(2, 1964310528);
                ctx->SetU64(2, ctx->GetU64(2) | 64755UL);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
        }

        // Epilogue: restore $s1 and $ra, release the frame
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // Releasing 48 bytes matches the reservation at entry; OnReturn then continues at the
        // address restored into $ra.
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // jr $ra is a function return, dispatch to caller
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled function sub_001B1F30.
    /// </summary>
    public static void sub_001B1F30(CpuContext* ctx, byte* ram)
    {
        // Runtime dispatch: check if we need to switch to interpreter
        if (RuntimeDispatcher.CheckEntry(0x001B1F30U, ctx, ram)) return;

        // Prologue: reserve the frame and save $s1, $s0 and $ra
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // The frame layout and register roles match sub_001B1E00: $s1 holds the object and $s0 the
        // handler, and every exit path reloads $s0 because the epilogue does not.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        bool finished = false;
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // This is where it differs from sub_001B1E00: the cached word is read at offset 12 of
            // the pointed-to record instead of 16.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            finished = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }

        if (!finished)
        {
            // Dispatch on the kind halfword follows sub_001B1E00 (6, 1, 2, other), including the
            // same order of $v0 preloads before each comparison.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 2));
            bool lookup = false;
            bool callAgain = false;
            bool useDefault = false;

            ctx->SetS32(2, 6);
            bool isSix = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 1);
            if (isSix)
            {
                ctx->SetU64(31, 0x001B1F74UL);
                sub_0024DE38(ctx, ram);
                bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5308416);
                lookup = true;
                if (!noObject)
                {
                    ctx->SetU64(31, 0x001B1F84UL);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 8));
                    sub_0024DF50(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    bool noHandler = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!noHandler)
                    {
                        ctx->SetU64(31, 0x001B1F98UL);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        // The handler probe here calls sub_001FC1A0 with $a1 = 0; a nonzero result
                        // leads to a second identical call whose result is returned.
                        sub_001FC1A0(ctx, ram);
                        bool handled = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (handled)
                        {
                            lookup = false;
                            callAgain = true;
                        }
                    }
                    // The lookup base is reloaded because the calls above replaced $v0.
                    if (lookup) ctx->SetS32(2, 5308416);
                }
            }
            else
            {
                bool isOne = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 2);
                if (isOne)
                {
                    ctx->SetS32(2, 5308416);
                    lookup = true;
                }
                else
                {
                    bool isTwo = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 1964310528);
                    // For kind 2 the default is selected in advance and cleared only when the
                    // handler's probe returns nonzero.
                    useDefault = true;
                    if (isTwo)
                    {
                        ctx->SetU64(31, 0x001B2008UL);
                        sub_0024DE38(ctx, ram);
                        bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 1964310528);
                        if (!noObject)
                        {
                            ctx->SetU64(31, 0x001B2018UL);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 8));
                            sub_0024DF50(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            bool noHandler = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            if (!noHandler)
                            {
                                ctx->SetU64(31, 0x001B202CUL);
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_001FC1A0(ctx, ram);
                                bool handled = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                if (handled)
                                {
                                    useDefault = false;
                                    callAgain = true;
                                }
                            }
                        }
                    }
                }
            }

            if (lookup)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetU64(31, 0x001B1FC0UL);
                // The lookup address is the same, 5285532 after 32-bit wraparound of 5308416 +
                // 0xFFFFA69C, with the word at object+4 as the second argument.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA69CU));
                sub_00254590(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    useDefault = true;
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));
                    ctx->SetS32(2, 1964310528);
                    bool noEntry = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(2) | 64755UL);
                    if (noEntry)
                    {
                        useDefault = true;
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192));
                        bool noNext = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                        if (!noNext)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                            ctx->SetS32(2, 1964310528);
                            ctx->SetU64(2, ctx->GetU64(2) | 64755UL);
                            // The result is the nonzero word at +28, otherwise the default already
                            // in $v0.
                            if (ctx->GetU64(3) != 0UL) ctx->SetU64(2, ctx->GetU64(3));
                        }
                    }
                }
            }

            if (callAgain)
            {
                ctx->SetU64(31, 0x001B203CUL);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // This repeat call with handler in $a0 and $a1 = 0 supplies the return value.
                sub_001FC1A0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }

            if (useDefault)
            {
                ctx->SetS32(2, 1964310528);
                // The default overwrites $v0 on every path that set useDefault, including a failed
                // lookup.
                ctx->SetU64(2, ctx->GetU64(2) | 64755UL);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
        }

        // Epilogue: restore $s1 and $ra, release the frame
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // jr $ra is a function return, dispatch to caller
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled function sub_001B2060.
    /// </summary>
    public static void sub_001B2060(CpuContext* ctx, byte* ram)
    {
        // Runtime dispatch: check if we need to switch to interpreter
        if (RuntimeDispatcher.CheckEntry(0x001B2060U, ctx, ram)) return;

        // Prologue: reserve the frame and save $s0, $s2, $s1 and $ra
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // $s0, $s2, $s1 and $ra are saved in a 64-byte frame at offsets 48, 16, 32 and 0; the
        // epilogue reads the same offsets.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));

        ctx->SetU64(31, 0x001B207CUL);
        // $s0 keeps the object pointer for the whole function; $a0 still holds it when
        // sub_0024DE38 is called.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0024DE38(ctx, ram);
        // The result of sub_0024DE38 is kept in $s2 and passed in $a0 to every later per-entry
        // call; if it is zero, the function returns 0 at once.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        bool hasObject = ctx->GetU64(18) != ctx->GetU64(0);
        // $s1 first serves as the base of the global word at 4784128 + 9128 = 4793256, and is
        // later reused as the loop index.
        ctx->SetS32(17, 4784128);

        if (!hasObject)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // When that global word is zero, it is filled from sub_003C03B0 (called with 24156)
            // followed by sub_001B3138 on that result, so later calls reuse the stored value.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 9128));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x001B20A4UL);
                ctx->SetS32(4, 24156);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x001B20ACUL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_001B3138(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 9128, ctx->GetU32(2));
            }

            ctx->SetU64(31, 0x001B20B8UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 9128));
            // sub_001DE2F8 receives the stored word; a nonzero result returns 1 at once, because
            // $v0 is set to 1 before the branch.
            sub_001DE2F8(ctx, ram);
            bool ready = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 1);

            if (!ready)
            {
                // First pass over the entry list
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                bool aborted = false;
                while (true)
                {
                    // The word at object+40 points to a halfword array, and the count is the word
                    // stored 4 bytes before it; a null pointer counts as 0, so a missing or empty
                    // list ends both passes at once and the function returns 1.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                    bool noList = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!noList)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCU));
                    else
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;

                    bool noArray = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!noArray)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCU));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? 1 : 0));
                    bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
                    // Only indexes 0 to 4 go through the jump table; at 5 or above, $v1 stays 0
                    // and that 0 becomes the slot pointer.
                    ctx->SetU64(2, (ulong)((ctx->GetU64(17) < 5UL) ? 1 : 0));
                    if (!inRange)
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        bool noSlot = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!noSlot)
                        {
                            // Jump table indexed by $s1
                            ctx->SetS32(2, 4915200);
                            // The table address is 4915200 + 24448 + 4 * $s1, so for $s1 = 3 it is
                            // 4939660. The word stored there selects which of the object's words
                            // at +20, +24, +28, +32 or +36 is loaded as the slot pointer.
                            ctx->SetS32(3, (int)ctx->GetU32(17) << 2);
                            ctx->SetS32(2, ctx->GetS32(2) + 24448);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            uint target = ctx->GetU32(4);
                            switch (target)
                            {
                                case 0x001B210CU:
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                                    break;
                                case 0x001B2114U:
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                                    break;
                                case 0x001B211CU:
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                                    break;
                                case 0x001B2124U:
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                                    break;
                                case 0x001B212CU:
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
                                    break;
                                // Any other table value hands control to
                                // RuntimeDispatcher.JumpIndirect, and this method returns at once
                                // without running the epilogue.
                                default:
                                    RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                                    return;
                            }
                        }
                        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    }

                    // The signed halfword at slot+12 goes in $a1, with $s2 in $a0, to
                    // sub_0024E2C0.
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 12));
                    ctx->SetU64(31, 0x001B2140UL);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0024E2C0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                    // The array element for $s1 sits at list + 2 * $s1 (list+4 for $s1 = 2); it is
                    // read zero-extended and compared signed against the call's result.
                    ctx->SetS32(4, (int)ctx->GetU32(17) << 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                    ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(5)) ? 1 : 0));
                    bool below = ctx->GetU64(2) != ctx->GetU64(0);
                    // The index advances before the branch, so it is already incremented whether
                    // the loop continues or stops.
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    if (below)
                    {
                        // One result below its entry's limit fails the whole check: the function
                        // returns 0 and pass two never runs.
                        aborted = true;
                        break;
                    }
                }

                if (aborted)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    // Second pass over the entry list
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    while (true)
                    {
                        // The count is read from object+40 again at both checks on each turn; the
                        // first check decides whether the loop ends.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        else
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCU));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        else
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCU));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? 1 : 0));
                        bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(2, (ulong)((ctx->GetU64(17) < 5UL) ? 1 : 0));
                        if (!inRange)
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            bool noSlot = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!noSlot)
                            {
                                // Jump table indexed by $s1
                                ctx->SetS32(2, 4915200);
                                ctx->SetS32(3, (int)ctx->GetU32(17) << 2);
                                ctx->SetS32(2, ctx->GetS32(2) + 24480);
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                uint target = ctx->GetU32(4);
                                switch (target)
                                {
                                    case 0x001B21CCU:
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                                        break;
                                    case 0x001B21D4U:
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                                        break;
                                    case 0x001B21DCU:
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                                        break;
                                    case 0x001B21E4U:
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                                        break;
                                    case 0x001B21ECU:
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
                                        break;
                                    default:
                                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                                        return;
                                }
                            }
                            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                        }

                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 12));
                        ctx->SetU64(31, 0x001B2200UL);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        // sub_0024E200 takes $s2 and the signed halfword at slot+12, and its
                        // result goes to sub_001FA390 as $a1, with $s2 in $a0 and the array
                        // element, read sign-extended, in $a2.
                        sub_0024E200(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                        ctx->SetS32(6, (int)ctx->GetU32(17) << 1);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                        // $s1 is incremented after its old value has formed the element address in
                        // $v1 but before the call.
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                        ctx->SetU64(31, 0x001B2220UL);
                        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                        sub_001FA390(ctx, ram);
                    }
                    // Finishing pass two returns 1; the results of sub_001FA390 are not used.
                    ctx->SetS32(2, 1);
                }
            }
        }

        // Epilogue: restore $s0, $s1, $s2 and $ra, release the frame
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // Releasing the 64 bytes reserved at entry must come before OnReturn resumes at $ra.
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // jr $ra is a function return, dispatch to caller
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
