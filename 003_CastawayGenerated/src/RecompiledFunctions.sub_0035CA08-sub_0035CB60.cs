/*
 * Two routines drive a PS2 CPU context: every register lives in ctx, guest memory is reached
 * through Ps2Memory and ram, and each call to another sub_ sets ra first. sub_0035CB60 resets a
 * block of words between 0x49C3E4 and 0x49C41C and polls sub_00485A38 until the word at 0x5297CC
 * is nonzero. It then makes two more calls and reads three words to return 1 or 2, or 0 on
 * failure. sub_0035CA08 compares the word at 0x49C3EC with sub_004825B0's result and, on a match,
 * may wait in a similar polling loop on 0x49DF64. They share state through these 0x4A0000-based
 * words: sub_0035CB60 sets 0x49C414 to -1, which sends sub_0035CA08 into its wait, and
 * sub_0035CA08 clears it afterwards.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// 0x0035CA08
    /// </summary>
    public static unsafe void sub_0035CA08(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped before sp moves, so nothing is
        // saved or restored and OnReturn is not called here.
        if (RuntimeDispatcher.CheckEntry(0x0035CA08u, ctx, ram)) return;

        // Opens a 64-byte frame; s0, s1, s2 and ra go into 64-bit slots at sp+0, +16, +32 and +48,
        // and are reloaded from the same offsets before sp is restored.
        ctx->SetS32(RegisterNames.sp, ctx->GetS32(RegisterNames.sp) + -64);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 16u, ctx->GetU64(RegisterNames.s1));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterNames.sp), ctx->GetU64(RegisterNames.s0));
        // s1 keeps the incoming a0 across the calls below; it is later stored to 0x49C3D8 or
        // passed as a1 to sub_00484B68.
        ctx->SetU64(RegisterNames.s1, ctx->GetU64(RegisterNames.a0) + ctx->GetU64(RegisterNames.zero));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 48u, ctx->GetU64(RegisterNames.ra));
        // s0 = 0x4A0000 is the base for the shared words, e.g. 0x4A0000 - 0x3C14 = 0x49C3EC.
        ctx->SetS32(RegisterNames.s0, 4849664);
        // ra is set to the guest address just after the call, so the callee's closing OnReturn is
        // given that address; every later call repeats this.
        ctx->SetU64(RegisterNames.ra, 0x0035CA28ul);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 32u, ctx->GetU64(RegisterNames.s2));
        sub_0035C300(ctx, ram);

        // sub_004825B0 receives the word at 0x49C3EC in a0, and its v0 result is compared with a
        // fresh reload of that word rather than with the value passed in.
        ctx->SetS32(RegisterNames.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterNames.s0) - 0x3C14u));
        ctx->SetU64(RegisterNames.ra, 0x0035CA34ul);
        sub_004825B0(ctx, ram);

        ctx->SetS32(RegisterNames.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterNames.s0) - 0x3C14u));
        // A mismatch leads to the optional sub_00484B68 call and a return of 0; a match stores the
        // argument and continues.
        bool beqResult1 = ctx->GetU64(RegisterNames.v1) == ctx->GetU64(RegisterNames.v0);
        ctx->SetS32(RegisterNames.v0, 4849664);
        if (!beqResult1)
        {
            // The word at 0x49C3D0 (0x4A0000 - 0x3C30) gates every sub_00484B68 call in both
            // routines; the call happens only when that word is positive.
            ctx->SetS32(RegisterNames.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterNames.v0) - 0x3C30u));
            bool blezResult1 = ctx->GetS64(RegisterNames.v1) <= 0L;
            ctx->SetS32(RegisterNames.v0, 4849664);
            if (!blezResult1)
            {
                ctx->SetS32(RegisterNames.a0, 5111808);
                // a0 = 0x4E0000 - 12968 = 0x4DCD58, a1 = the incoming argument, and a2 = the word
                // at 0x49C3D8 as last stored by the match path.
                ctx->SetS32(RegisterNames.a2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterNames.v0) - 0x3C28u));
                ctx->SetS32(RegisterNames.a0, ctx->GetS32(RegisterNames.a0) + -12968);
                ctx->SetU64(RegisterNames.ra, 0x0035CA60ul);
                ctx->SetU64(RegisterNames.a1, ctx->GetU64(RegisterNames.s1) + ctx->GetU64(RegisterNames.zero));
                sub_00484B68(ctx, ram);
            }

            // v0 = 0 is the return value for the mismatch path, whether or not sub_00484B68 ran.
            ctx->SetU64(RegisterNames.v0, ctx->GetU64(RegisterNames.zero) + ctx->GetU64(RegisterNames.zero));
        }
        else
        {
            ctx->SetS32(RegisterNames.v0, 4849664);
            ctx->SetS32(RegisterNames.a0, 1);
            ctx->SetU64(RegisterNames.ra, 0x0035CA78ul);
            // Records the incoming argument at 0x49C3D8 before sub_0035C998 is called with a0 = 1.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.v0) - 0x3C28u, ctx->GetU32(RegisterNames.s1));
            sub_0035C998(ctx, ram);

            // A nonzero v0 from sub_0035C998 leads to sub_00482580 and a return of 0; zero leads
            // to the wait path, where the a0 = 0 set here is the argument to sub_004853F0.
            bool beqResult2 = ctx->GetU64(RegisterNames.v0) == ctx->GetU64(RegisterNames.zero);
            ctx->SetU64(RegisterNames.a0, ctx->GetU64(RegisterNames.zero) + ctx->GetU64(RegisterNames.zero));
            if (!beqResult2)
            {
                ctx->SetS32(RegisterNames.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterNames.s0) - 0x3C14u));
                ctx->SetU64(RegisterNames.ra, 0x0035CA8Cul);
                // sub_00482580 gets the current word at 0x49C3EC in a0.
                sub_00482580(ctx, ram);

                ctx->SetU64(RegisterNames.v0, ctx->GetU64(RegisterNames.zero) + ctx->GetU64(RegisterNames.zero));
            }
            else
            {
                ctx->SetU64(RegisterNames.ra, 0x0035CA9Cul);
                ctx->SetS32(RegisterNames.s2, 4849664);
                // s2 = 0x4A0000 is set before the call so that, after it, the code can address
                // 0x49C414 (0x4A0000 - 0x3BEC).
                sub_004853F0(ctx, ram);

                ctx->SetS32(RegisterNames.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterNames.s2) - 0x3BECu));
                // Only a negative word at 0x49C414 enters the wait; zero or positive returns 1 at
                // once. sub_0035CB60 stores -1 there, so a call made after it waits.
                bool bgezResult1 = ctx->GetS64(RegisterNames.v0) >= 0L;
                ctx->SetS32(RegisterNames.v0, 1);
                if (!bgezResult1)
                {
                    ctx->SetS32(RegisterNames.s1, 4849664);
                    while (true)
                    {
                        // s0 = 0x4A0000 - 8384 = 0x49DF40 is the address handed to sub_00485A38 on
                        // every poll.
                        ctx->SetS32(RegisterNames.s0, ctx->GetS32(RegisterNames.s1) + -8384);
                        while (true)
                        {
                            // a1 = int.MinValue | 1427 = 0x80000593 and a2 = 0; sub_0035CB60
                            // passes 0x80000592 in the same position.
                            ctx->SetS32(RegisterNames.a1, int.MinValue);
                            ctx->SetU64(RegisterNames.a0, ctx->GetU64(RegisterNames.s0) + ctx->GetU64(RegisterNames.zero));
                            ctx->SetU64(RegisterNames.a1, ctx->GetU64(RegisterNames.a1) | 1427ul);
                            ctx->SetU64(RegisterNames.ra, 0x0035CAECul);
                            ctx->SetU64(RegisterNames.a2, ctx->GetU64(RegisterNames.zero) + ctx->GetU64(RegisterNames.zero));
                            sub_00485A38(ctx, ram);

                            // A non-negative result lets the word at 0x49DF40 + 36 = 0x49DF64
                            // decide whether to stop; a negative result leads to the optional
                            // sub_00484B68 call, a delay and a retry.
                            if (ctx->GetS64(RegisterNames.v0) >= 0L)
                            {
                                ctx->SetS32(RegisterNames.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterNames.s0) + 36u));
                                break;
                            }

                            ctx->SetS32(RegisterNames.v0, 4849664);
                            ctx->SetS32(RegisterNames.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterNames.v0) - 0x3C30u));
                            bool blezResult2 = ctx->GetS64(RegisterNames.v1) <= 0L;
                            ctx->SetS32(RegisterNames.v0, 1048576);
                            if (!blezResult2)
                            {
                                // a0 = 0x4E0000 - 12928 = 0x4DCD80; a1 and a2 hold whatever
                                // sub_00485A38 left in them.
                                ctx->SetS32(RegisterNames.a0, 5111808);
                                ctx->SetU64(RegisterNames.ra, 0x0035CB10ul);
                                ctx->SetS32(RegisterNames.a0, ctx->GetS32(RegisterNames.a0) + -12928);
                                sub_00484B68(ctx, ram);
                                ctx->SetS32(RegisterNames.v0, 1048576);
                            }

                            // Busy delay: v0 counts down from 1048576 (0x100000) to -1, so the
                            // body runs 1,048,577 times with no other effect; the same loop
                            // follows every unsuccessful poll in both routines.
                            ctx->SetS32(RegisterNames.v1, -1);
                            do
                            {
                                ctx->SetS32(RegisterNames.v0, ctx->GetS32(RegisterNames.v0) + -1);
                            }
                            while (!(ctx->GetU64(RegisterNames.v0) == ctx->GetU64(RegisterNames.v1)));

                            ctx->SetS32(RegisterNames.s0, ctx->GetS32(RegisterNames.s1) + -8384);
                        }

                        // v0 holds the word at 0x49DF64: nonzero ends the wait with a return value
                        // of 1, while zero delays and polls again from the top.
                        bool beqResult3 = ctx->GetU64(RegisterNames.v0) == ctx->GetU64(RegisterNames.zero);
                        ctx->SetS32(RegisterNames.v0, 1);
                        if (!beqResult3)
                        {
                            break;
                        }

                        ctx->SetS32(RegisterNames.v0, 1048576);
                        ctx->SetS32(RegisterNames.v1, -1);
                        do
                        {
                            ctx->SetS32(RegisterNames.v0, ctx->GetS32(RegisterNames.v0) + -1);
                        }
                        while (!(ctx->GetU64(RegisterNames.v0) == ctx->GetU64(RegisterNames.v1)));
                    }

                    // Clears 0x49C414 after the wait, so a later call returns 1 without waiting
                    // unless -1 is stored there again.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.s2) - 0x3BECu, ctx->GetU32(RegisterNames.zero));
                }
            }
        }

        // Reloads the saved registers from their slots and pops the 64-byte frame; v0 carries 0 or
        // 1 back to the guest caller.
        ctx->SetU64(RegisterNames.ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 48u));
        ctx->SetU64(RegisterNames.s2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 32u));
        ctx->SetU64(RegisterNames.s1, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 16u));
        ctx->SetU64(RegisterNames.s0, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterNames.sp)));
        ctx->SetS32(RegisterNames.sp, ctx->GetS32(RegisterNames.sp) + 64);
        // OnReturn receives the restored ra, the address the caller set before calling in.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RegisterNames.ra)); return;
    }


    /// <summary>
    /// 0x0035CB60
    /// </summary>
    public static unsafe void sub_0035CB60(CpuContext* ctx, byte* ram)
    {
        // Same early exit as in sub_0035CA08: a true result skips everything, including the frame.
        if (RuntimeDispatcher.CheckEntry(0x0035CB60u, ctx, ram)) return;

        // Opens a 176-byte frame with s0–s7, fp and ra in 16-byte slots from sp+16 to sp+160; sp+0
        // holds no saved register and is zeroed just before sub_00485C18.
        ctx->SetS32(RegisterNames.sp, ctx->GetS32(RegisterNames.sp) + -176);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 64u, ctx->GetU64(RegisterNames.s3));
        // s3 keeps the incoming a0; it is stored at 0x529800 once polling succeeds and later
        // chooses the finishing path (5 or any other value).
        ctx->SetU64(RegisterNames.s3, ctx->GetU64(RegisterNames.a0) + ctx->GetU64(RegisterNames.zero));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 160u, ctx->GetU64(RegisterNames.ra));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 144u, ctx->GetU64(RegisterNames.fp));
        ctx->SetS32(RegisterNames.a0, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 128u, ctx->GetU64(RegisterNames.s7));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 112u, ctx->GetU64(RegisterNames.s6));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 96u, ctx->GetU64(RegisterNames.s5));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 80u, ctx->GetU64(RegisterNames.s4));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 48u, ctx->GetU64(RegisterNames.s2));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 32u, ctx->GetU64(RegisterNames.s1));
        ctx->SetU64(RegisterNames.ra, 0x0035CB98ul);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 16u, ctx->GetU64(RegisterNames.s0));
        // sub_0035C998 is called with a0 = 1; a nonzero v0 makes the whole routine return 0
        // without touching any shared word.
        sub_0035C998(ctx, ram);

        bool bneResult1 = ctx->GetU64(RegisterNames.v0) != ctx->GetU64(RegisterNames.zero);
        ctx->SetU64(RegisterNames.v0, ctx->GetU64(RegisterNames.zero) + ctx->GetU64(RegisterNames.zero));
        if (!bneResult1)
        {
            ctx->SetU64(RegisterNames.a0, ctx->GetU64(RegisterNames.zero) + ctx->GetU64(RegisterNames.zero));
            ctx->SetU64(RegisterNames.ra, 0x0035CBACul);
            ctx->SetS32(RegisterNames.s5, 4849664);
            sub_004853F0(ctx, ram);

            ctx->SetS32(RegisterNames.s4, 4849664);
            ctx->SetS32(RegisterNames.v0, 1);
            ctx->SetS32(RegisterNames.v1, 4849664);
            // Sets 0x49C3E4 (0x4A0000 - 0x3C1C) to 1; both the sub_00485C18 failure and the normal
            // finish clear it again.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.v1) - 0x3C1Cu, ctx->GetU32(RegisterNames.v0));
            ctx->SetS32(RegisterNames.a1, 4849664);
            // Reads the counter at 0x49C41C (0x4A0000 - 0x3BE4); the value plus one is stored back
            // below, so each run past sub_0035C998 adds one.
            ctx->SetS32(RegisterNames.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterNames.s5) - 0x3BE4u));
            ctx->SetS32(RegisterNames.v1, -1);
            ctx->SetS32(RegisterNames.v0, 4849664);
            ctx->SetS32(RegisterNames.a2, 4849664);
            ctx->SetS32(RegisterNames.a0, ctx->GetS32(RegisterNames.a0) + 1);
            ctx->SetS32(RegisterNames.a3, 4849664);
            ctx->SetS32(RegisterNames.t1, 4849664);
            ctx->SetS32(RegisterNames.t0, 4849664);
            // -1 goes to 0x49C408, 0x49C40C, 0x49C3FC, 0x49C414, 0x49C410 and 0x49C418, and 0 goes
            // to 0x49C3F8; the -1 in 0x49C414 is what later makes sub_0035CA08 wait.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.v0) - 0x3BF8u, ctx->GetU32(RegisterNames.v1));
            ctx->SetS32(RegisterNames.s0, 5439488);
            ctx->SetS32(RegisterNames.v0, 5439488);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.a1) - 0x3BF4u, ctx->GetU32(RegisterNames.v1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.a2) - 0x3C04u, ctx->GetU32(RegisterNames.v1));
            // s1 = 0x530000 - 26712 = 0x5297A8 is the address polled with sub_00485A38; s2 =
            // 0x530000 - 26624 = 0x529800, the same address as s0 - 0x6800 used below.
            ctx->SetS32(RegisterNames.s1, ctx->GetS32(RegisterNames.v0) + -26712);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.a3) - 0x3BECu, ctx->GetU32(RegisterNames.v1));
            ctx->SetS32(RegisterNames.s2, ctx->GetS32(RegisterNames.s0) + -26624);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.t1) - 0x3BF0u, ctx->GetU32(RegisterNames.v1));
            // fp, s7, s5 and s4 all hold 0x4A0000 and s6 holds 0x4E0000, so these bases survive
            // the calls in the loop.
            ctx->SetS32(RegisterNames.fp, 4849664);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.t0) - 0x3C08u, ctx->GetU32(RegisterNames.zero));
            ctx->SetS32(RegisterNames.s7, 4849664);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.s5) - 0x3BE4u, ctx->GetU32(RegisterNames.a0));
            ctx->SetS32(RegisterNames.s6, 5111808);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.s4) - 0x3BE8u, ctx->GetU32(RegisterNames.v1));

            // aborted marks a sub_00485C18 failure, which must skip the result computation and
            // return 0.
            bool aborted = false;
            while (true)
            {
                // a1 = int.MinValue | 1426 = 0x80000592 and a2 = 0; the result is copied to a1
                // because a failed query passes it on to sub_00484B68.
                ctx->SetS32(RegisterNames.a1, int.MinValue);
                ctx->SetU64(RegisterNames.a0, ctx->GetU64(RegisterNames.s1) + ctx->GetU64(RegisterNames.zero));
                ctx->SetU64(RegisterNames.a1, ctx->GetU64(RegisterNames.a1) | 1426ul);
                ctx->SetU64(RegisterNames.ra, 0x0035CC34ul);
                ctx->SetU64(RegisterNames.a2, ctx->GetU64(RegisterNames.zero) + ctx->GetU64(RegisterNames.zero));
                sub_00485A38(ctx, ram);

                ctx->SetU64(RegisterNames.a1, ctx->GetU64(RegisterNames.v0) + ctx->GetU64(RegisterNames.zero));
                // On success, v0 becomes the word at 0x5297A8 + 36 = 0x5297CC; on failure the loop
                // makes the optional sub_00484B68 call, delays and retries without reading that
                // word.
                if (ctx->GetS64(RegisterNames.a1) >= 0L)
                {
                    ctx->SetS32(RegisterNames.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterNames.s1) + 36u));
                }
                else
                {
                    ctx->SetS32(RegisterNames.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterNames.s7) - 0x3C30u));
                    bool blezResult1 = ctx->GetS64(RegisterNames.v0) <= 0L;
                    // a2 carries the run counter from 0x49C41C to sub_00484B68, whose a0 is
                    // 0x4E0000 - 12904 = 0x4DCD98.
                    ctx->SetS32(RegisterNames.a2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterNames.s5) - 0x3BE4u));
                    if (!blezResult1)
                    {
                        ctx->SetU64(RegisterNames.ra, 0x0035CC54ul);
                        ctx->SetS32(RegisterNames.a0, ctx->GetS32(RegisterNames.s6) + -12904);
                        sub_00484B68(ctx, ram);
                    }

                    // Same 1,048,577-step delay before the next poll.
                    ctx->SetS32(RegisterNames.v0, 1048576);
                    ctx->SetS32(RegisterNames.v1, -1);
                    do
                    {
                        ctx->SetS32(RegisterNames.v0, ctx->GetS32(RegisterNames.v0) + -1);
                    }
                    while (!(ctx->GetU64(RegisterNames.v0) == ctx->GetU64(RegisterNames.v1)));
                    continue;
                }

                // A zero word at 0x5297CC falls through to the delay at the end of the loop and
                // polls again; nonzero proceeds to setup.
                bool beqResult1 = ctx->GetU64(RegisterNames.v0) == ctx->GetU64(RegisterNames.zero);
                ctx->SetU64(RegisterNames.a0, ctx->GetU64(RegisterNames.s2) + ctx->GetU64(RegisterNames.zero));
                if (!beqResult1)
                {
                    // Stores the incoming argument at 0x529800 and clears 0x49C418, then calls
                    // sub_00485340 with a0 = 0x529800 and a1 = 4.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.s0) - 0x6800u, ctx->GetU32(RegisterNames.s3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.s4) - 0x3BE8u, ctx->GetU32(RegisterNames.zero));
                    ctx->SetU64(RegisterNames.ra, 0x0035CC9Cul);
                    ctx->SetS32(RegisterNames.a1, 4);
                    sub_00485340(ctx, ram);

                    // s0 = 0x4A0000 - 10816 = 0x49D5C0; it is passed in t1 and, after a success,
                    // is the base of the three words read below.
                    ctx->SetS32(RegisterNames.s0, ctx->GetS32(RegisterNames.fp) + -10816);
                    ctx->SetU64(RegisterNames.a0, ctx->GetU64(RegisterNames.s1) + ctx->GetU64(RegisterNames.zero));
                    ctx->SetU64(RegisterNames.a3, ctx->GetU64(RegisterNames.s2) + ctx->GetU64(RegisterNames.zero));
                    // Arguments for sub_00485C18 are a0 = 0x5297A8, a1 = a2 = 0, a3 = 0x529800, t0
                    // = 4, t1 = 0x49D5C0, t2 = 16 and t3 = 0, plus the zeroed word at sp+0.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.sp), ctx->GetU32(RegisterNames.zero));
                    ctx->SetU64(RegisterNames.a1, ctx->GetU64(RegisterNames.zero) + ctx->GetU64(RegisterNames.zero));
                    ctx->SetU64(RegisterNames.a2, ctx->GetU64(RegisterNames.zero) + ctx->GetU64(RegisterNames.zero));
                    ctx->SetS32(RegisterNames.t0, 4);
                    ctx->SetU64(RegisterNames.t1, ctx->GetU64(RegisterNames.s0) + ctx->GetU64(RegisterNames.zero));
                    ctx->SetS32(RegisterNames.t2, 16);
                    ctx->SetU64(RegisterNames.ra, 0x0035CCC8ul);
                    ctx->SetU64(RegisterNames.t3, ctx->GetU64(RegisterNames.zero) + ctx->GetU64(RegisterNames.zero));
                    sub_00485C18(ctx, ram);

                    // A non-negative result leaves the loop to compute the return value; a
                    // negative one clears 0x49C3E4 and returns 0 without the finishing calls.
                    bool bgezResult1 = ctx->GetS64(RegisterNames.v0) >= 0L;
                    ctx->SetS32(RegisterNames.v0, 4849664);
                    if (bgezResult1)
                    {
                        break;
                    }

                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.v0) - 0x3C1Cu, ctx->GetU32(RegisterNames.zero));
                    ctx->SetU64(RegisterNames.v0, ctx->GetU64(RegisterNames.zero) + ctx->GetU64(RegisterNames.zero));
                    aborted = true;
                    break;
                }

                ctx->SetS32(RegisterNames.v0, 1048576);
                ctx->SetS32(RegisterNames.v1, -1);
                do
                {
                    ctx->SetS32(RegisterNames.v0, ctx->GetS32(RegisterNames.v0) + -1);
                }
                while (!(ctx->GetU64(RegisterNames.v0) == ctx->GetU64(RegisterNames.v1)));
            }

            if (!aborted)
            {
                // Each address is s0 plus an offset, OR-ed with 0x20000000 (536870912): a2 is read
                // from 0x2049D5CC (offset 12), a1 from 0x2049D5C4 (offset 4) and a0 from
                // 0x2049D5C8 (offset 8).
                ctx->SetS32(RegisterNames.a1, 536870912);
                ctx->SetS32(RegisterNames.v0, ctx->GetS32(RegisterNames.s0) + 12);
                ctx->SetU64(RegisterNames.v0, ctx->GetU64(RegisterNames.v0) | ctx->GetU64(RegisterNames.a1));
                ctx->SetS32(RegisterNames.v1, ctx->GetS32(RegisterNames.s0) + 4);
                ctx->SetS32(RegisterNames.a0, ctx->GetS32(RegisterNames.s0) + 8);
                ctx->SetS32(RegisterNames.a2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterNames.v0)));
                ctx->SetU64(RegisterNames.a0, ctx->GetU64(RegisterNames.a0) | ctx->GetU64(RegisterNames.a1));
                ctx->SetU64(RegisterNames.v1, ctx->GetU64(RegisterNames.v1) | ctx->GetU64(RegisterNames.a1));
                ctx->SetS32(RegisterNames.a1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterNames.v1)));
                // s0 now becomes the return value, 1 by default; only the general case below can
                // change it to 2.
                ctx->SetS32(RegisterNames.s0, 1);
                ctx->SetS32(RegisterNames.v0, 255);
                // a2 = 255 keeps 1 with nothing else done; a2 = 254 keeps 1 and stores 1 at
                // 0x49C3D0, which enables the sub_00484B68 calls; any other value tests a1 and
                // then a0.
                bool beqResult2 = ctx->GetU64(RegisterNames.a2) == ctx->GetU64(RegisterNames.v0);
                ctx->SetS32(RegisterNames.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterNames.a0)));
                if (!beqResult2)
                {
                    ctx->SetS32(RegisterNames.v0, 254);
                    bool bneResult2 = ctx->GetU64(RegisterNames.a2) != ctx->GetU64(RegisterNames.v0);
                    ctx->SetS32(RegisterNames.a2, -1);
                    if (!bneResult2)
                    {
                        ctx->SetS32(RegisterNames.v0, 4849664);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.v0) - 0x3C30u, ctx->GetU32(RegisterNames.s0));
                    }
                    else
                    {
                        // Signed division by 256, rounding toward zero: a negative a1 gets +255
                        // before the arithmetic shift. For example, a1 = 300 gives 1, a1 = -300
                        // gives -45 >> 8 = -1, and a1 = 600 gives 2.
                        ctx->SetS32(RegisterNames.v0, ctx->GetS32(RegisterNames.a1) + 255);
                        ctx->SetU64(RegisterNames.v1, ctx->GetS64(RegisterNames.a2) < ctx->GetS64(RegisterNames.a1) ? 1UL : 0UL);
                        if (ctx->GetU64(RegisterNames.v1) != 0ul)
                        {
                            ctx->SetU64(RegisterNames.v0, ctx->GetU64(RegisterNames.a1));
                        }

                        ctx->SetS32(RegisterNames.v0, ctx->GetS32(RegisterNames.v0) >> 8);
                        // A quotient below 2, meaning a1 < 512 (including every negative value),
                        // sets the result to 2; otherwise a0 gets the same test.
                        ctx->SetU64(RegisterNames.v0, ctx->GetS64(RegisterNames.v0) < 2L ? 1UL : 0UL);
                        if (!(ctx->GetU64(RegisterNames.v0) == ctx->GetU64(RegisterNames.zero)))
                        {
                            ctx->SetS32(RegisterNames.s0, 2);
                        }
                        else
                        {
                            // The same rounding division is applied to a0, so a0 < 512 also gives
                            // 2; the result stays 1 only when a1 and a0 are both at least 512.
                            ctx->SetU64(RegisterNames.v1, ctx->GetS64(RegisterNames.a2) < ctx->GetS64(RegisterNames.a0) ? 1UL : 0UL);
                            ctx->SetS32(RegisterNames.v0, ctx->GetS32(RegisterNames.a0) + 255);
                            if (ctx->GetU64(RegisterNames.v1) != 0ul)
                            {
                                ctx->SetU64(RegisterNames.v0, ctx->GetU64(RegisterNames.a0));
                            }

                            ctx->SetS32(RegisterNames.v0, ctx->GetS32(RegisterNames.v0) >> 8);
                            ctx->SetU64(RegisterNames.v0, ctx->GetS64(RegisterNames.v0) < 2L ? 1UL : 0UL);
                            bool beqResult3 = ctx->GetU64(RegisterNames.v0) == ctx->GetU64(RegisterNames.zero);
                            ctx->SetS32(RegisterNames.v1, 4849664);
                            if (!beqResult3)
                            {
                                ctx->SetS32(RegisterNames.s0, 2);
                            }
                        }
                    }
                }

                ctx->SetS32(RegisterNames.v1, 4849664);
                // Clears 0x49C3E4, which was set to 1 at the start, before the finishing calls.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.v1) - 0x3C1Cu, ctx->GetU32(RegisterNames.zero));

                bool handled = false;
                // An argument of 5 alone takes the first finishing path; negative values, 0, 1 and
                // every other value take the second.
                bool bltzResult1 = ctx->GetS64(RegisterNames.s3) < 0L;
                ctx->SetU64(RegisterNames.v0, ctx->GetS64(RegisterNames.s3) < 2L ? 1UL : 0UL);
                if (!bltzResult1)
                {
                    bool bneResult3 = ctx->GetU64(RegisterNames.v0) != ctx->GetU64(RegisterNames.zero);
                    ctx->SetS32(RegisterNames.v0, 5);
                    if (!bneResult3)
                    {
                        bool bneResult4 = ctx->GetU64(RegisterNames.s3) != ctx->GetU64(RegisterNames.v0);
                        ctx->SetS32(RegisterNames.v0, 4849664);
                        if (!bneResult4)
                        {
                            ctx->SetS32(RegisterNames.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterNames.v0) - 0x3C30u));
                            bool blezResult2 = ctx->GetS64(RegisterNames.v1) <= 0L;
                            // a0 = 0x4E0000 - 12872 = 0x4DCDB8 for the gated sub_00484B68 call;
                            // the 0x49C3D0 word may have just been set by the 254 case above.
                            ctx->SetS32(RegisterNames.a0, 5111808);
                            if (!blezResult2)
                            {
                                ctx->SetU64(RegisterNames.ra, 0x0035CDC8ul);
                                ctx->SetS32(RegisterNames.a0, ctx->GetS32(RegisterNames.a0) + -12872);
                                sub_00484B68(ctx, ram);
                            }

                            ctx->SetU64(RegisterNames.ra, 0x0035CDD0ul);
                            // After sub_0035C3E8, -1 goes to 0x49C3E8, 0x49C3EC and 0x49C3E0 and 0
                            // goes to 0x49C404; the -1 in 0x49C3EC is the value sub_0035CA08 later
                            // passes to sub_004825B0 and compares against.
                            sub_0035C3E8(ctx, ram);

                            ctx->SetS32(RegisterNames.a0, -1);
                            ctx->SetS32(RegisterNames.v0, 4849664);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.v0) - 0x3C18u, ctx->GetU32(RegisterNames.a0));
                            ctx->SetS32(RegisterNames.v1, 4849664);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.v1) - 0x3C14u, ctx->GetU32(RegisterNames.a0));
                            ctx->SetS32(RegisterNames.v0, 4849664);
                            ctx->SetS32(RegisterNames.v1, 4849664);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.v0) - 0x3C20u, ctx->GetU32(RegisterNames.a0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.v1) - 0x3BFCu, ctx->GetU32(RegisterNames.zero));
                            handled = true;
                        }
                    }
                }

                if (!handled)
                {
                    ctx->SetU64(RegisterNames.ra, 0x0035CE00ul);
                    // Any other argument calls sub_0035C300 and then sub_0035C560, and sets
                    // 0x49C404 to 1, so 0x49C404 ends as 1 here and as 0 on the argument-5 path.
                    sub_0035C300(ctx, ram);

                    ctx->SetU64(RegisterNames.ra, 0x0035CE08ul);
                    sub_0035C560(ctx, ram);

                    ctx->SetS32(RegisterNames.v1, 4849664);
                    ctx->SetS32(RegisterNames.v0, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterNames.v1) - 0x3BFCu, ctx->GetU32(RegisterNames.v0));
                }

                // v0 = s0, which is 1 or 2; the early exits leave v0 = 0.
                ctx->SetU64(RegisterNames.v0, ctx->GetU64(RegisterNames.s0) + ctx->GetU64(RegisterNames.zero));
            }
        }

        // Restores the ten saved registers and pops the 176-byte frame; OnReturn then receives the
        // restored ra.
        ctx->SetU64(RegisterNames.ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 160u));
        ctx->SetU64(RegisterNames.fp, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 144u));
        ctx->SetU64(RegisterNames.s7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 128u));
        ctx->SetU64(RegisterNames.s6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 112u));
        ctx->SetU64(RegisterNames.s5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 96u));
        ctx->SetU64(RegisterNames.s4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 80u));
        ctx->SetU64(RegisterNames.s3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 64u));
        ctx->SetU64(RegisterNames.s2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 48u));
        ctx->SetU64(RegisterNames.s1, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 32u));
        ctx->SetU64(RegisterNames.s0, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterNames.sp) + 16u));
        ctx->SetS32(RegisterNames.sp, ctx->GetS32(RegisterNames.sp) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RegisterNames.ra)); return;
    }

}
