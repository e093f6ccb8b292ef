/*
 * Advances a state machine for the object passed in r4, doing nothing when the word at offset 144
 * is zero. The state word sits at offset 332. State 6 proceeds once sub_0027F0C0 returns nonzero,
 * then takes one of two finishing paths chosen by the word at 160. State 4 counts calls up to 45
 * before switching to state 5 and setting up the sub-object at offset 336. State 3 polls the
 * pointer at 160, counts to 46 and runs a float countdown at offset 324; any other state value
 * passes through with no change. The object pointer stays in r17 and r16 carries scratch pointers,
 * so both are saved in an 80-byte frame and restored before OnReturn resumes at r31.
 */
using Castaway.Core; using static Castaway.Core.Ps2Float;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>sub_0029C760 @ 0x0029C760. Recompiled from MIPS.</summary>
    public static unsafe void sub_0029C760(CpuContext* ctx, byte* ram)
    {
        // The dispatcher is asked about this function's own entry address (2738016 is 0x29C760);
        // when it answers true, the body is skipped, and so is the frame setup.
        if (RuntimeDispatcher.CheckEntry(2738016u, ctx, ram)) return;
        // Opens an 80-byte frame: sp+0 to sp+31 is a scratch block passed to callees in state 6,
        // sp+32 holds r31, and sp+48 and sp+64 hold the full 128-bit r17 and r16.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // Adding r0, which always reads zero, is a plain move, so r17 keeps the object pointer
        // across every call below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // A zero word at offset 144 takes the else branch, which restores r16 and leaves without
        // touching the state.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
        bool l0026c808 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 6);
        if (!l0026c808)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 332u));
            bool l0026c824 = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(2, 4);
            if (!l0026c824)
            {
                // State 6: 5308416 is 0x510000, used as the upper half of an address; adding 20256
                // gives the word that becomes r4 for sub_0027F0C0, with 54 in r5.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(5, 54);
                // Each call is preceded by loading r31 with an address inside this function, as a
                // jal would, so the callee's own return goes back here.
                ctx->SetU64(31, 2738076ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u));
                sub_0027F0C0(ctx, ram);
                bool l0026c854 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                // A zero result from sub_0027F0C0 leaves the object in state 6, so the same check
                // runs again on the next call.
                if (!l0026c854)
                {
                    ctx->SetU64(31, 2738092ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0029DFE0(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168u));
                    // The word at 168 is read as signed: zero or negative skips the sub_002BB338
                    // call and loads r5 straight from offset 160.
                    if (!(ctx->GetS64(2) > 0L))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160u));
                    }
                    else
                    {
                        // r5 carries the word at 180 as the second argument, with the object in
                        // r4.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
                        ctx->SetU64(31, 2738116ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_002BB338(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 328u));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < 2ul ? 1 : 0));
                        bool l0026cb28 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, 5046272);
                        if (!l0026cb28)
                        {
                            ctx->SetU64(31, 2738140ul);
                            // 5046272 is 0x4D0000, so r4 becomes 0x4D0000 minus 22376, the address
                            // passed to sub_0027BD98 with the offset-328 value in r5.
                            ctx->SetS32(4, ctx->GetS32(4) + -22376);
                            sub_0027BD98(ctx, ram);
                            ctx->SetS32(3, -1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 328u, ctx->GetU32(3));
                        }
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160u));
                    }
                    // r5 now holds the word at 160, reloaded after the calls above; nonzero picks
                    // the longer path and zero calls sub_002BB3A8 instead.
                    if (!(ctx->GetU64(5) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 2738168ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0029C9E0(ctx, ram);
                        ctx->SetU64(31, 2738176ul);
                        // r4 points at the scratch block at sp+0, shared by the three calls that
                        // follow; this is why the frame reserves space below the saved r31.
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_0027CA40(ctx, ram);
                        ctx->SetS32(5, 5046272);
                        ctx->SetS32(6, 5046272);
                        ctx->SetS32(5, ctx->GetS32(5) + -22360);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 2738200ul);
                        ctx->SetS32(6, ctx->GetS32(6) + -22352);
                        sub_0027CF40(ctx, ram);
                        // Clearing offset 160 makes later calls in state 6 take the sub_002BB3A8
                        // path.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 160u, ctx->GetU32(0));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 2738216ul);
                        ctx->SetS32(5, 2);
                        sub_0027CA60(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(31, 2738232ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_002BB3A8(ctx, ram);
                    }
                    // r16 was only saved, not changed, on this path, yet it is restored here as on
                    // every other exit.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                }
            }
            else
            {
                // Reached when the state is not 6; it is now compared with 4.
                bool l0026cb3c = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetS32(2, 3);
                if (!l0026cb3c)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168u));
                    bool l0026cb68 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(16, ctx->GetS32(17) + 336);
                    bool countedUp = false;
                    if (!l0026cb68)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
                        // Signed test of the counter at offset 152. Starting from 0 with offset
                        // 168 zero, calls 1 to 45 raise it to 45 and return; call 46 finds 45, not
                        // below 45, and falls into the switch to state 5.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 45L ? 1 : 0));
                        bool l0026cb8c = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(3) + 1);
                        if (!l0026cb8c)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, ctx->GetU32(2));
                            countedUp = true;
                        }
                    }
                    // Also reached at once when offset 168 is nonzero, so the counter is bypassed.
                    if (!countedUp)
                    {
                        ctx->SetS32(2, 5);
                        ctx->SetS32(3, 1);
                        ctx->SetS32(5, 5046272);
                        ctx->SetS32(8, 5046272);
                        ctx->SetS32(5, ctx->GetS32(5) + -22408);
                        // r8 gets a third address, 0x4D0000 minus 22896, alongside the r4 to r7
                        // arguments of sub_00275C98.
                        ctx->SetS32(8, ctx->GetS32(8) + -22896);
                        // Writes state 5 and sets offset 148 to 1 before the sub-object at 336 is
                        // set up.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 332u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(3));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(6, 125);
                        ctx->SetU64(31, 2738332ul);
                        // sub_00275C98 receives obj+336, the address in r5, 125 in r6 and zero in
                        // r7.
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00275C98(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 2738344ul);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00276218(ctx, ram);
                        ctx->SetU64(31, 2738352ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0027D190(ctx, ram);
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                }
                else
                {
                    // Reached when the state is neither 6 nor 4; only state 3 continues, and any
                    // other value just restores r16 and returns.
                    bool l0026cbdc = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                    if (!l0026cbdc)
                    {
                        // With a zero pointer at 160, r2 takes the word at 156 and control goes
                        // straight to the counter logic.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160u));
                        bool handled = false;
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156u));
                        }
                        else
                        {
                            ctx->SetU64(31, 2738388ul);
                            // sub_00261F98 is passed the address 44 bytes past the pointer held at
                            // offset 160.
                            ctx->SetS32(4, ctx->GetS32(4) + 44);
                            sub_00261F98(ctx, ram);
                            // A zero result calls sub_002BB1F8 and skips the counter and countdown
                            // for this call.
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                // Offset 160 is read again because the call above may have changed
                                // it; if it is now zero, the counter logic runs as in the
                                // zero-pointer case.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160u));
                                if (ctx->GetU64(5) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156u));
                                }
                                else
                                {
                                    ctx->SetU64(31, 2738428ul);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    // The three object calls run in this order before sub_0027CF40
                                    // sets up obj+336; offset 160 is then cleared, so this path
                                    // runs once per nonzero value stored there.
                                    sub_0029E448(ctx, ram);
                                    ctx->SetU64(31, 2738436ul);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_0029CD40(ctx, ram);
                                    ctx->SetU64(31, 2738444ul);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_0029D9C8(ctx, ram);
                                    ctx->SetS32(5, 5046272);
                                    ctx->SetS32(6, 5046272);
                                    ctx->SetS32(5, ctx->GetS32(5) + -22360);
                                    ctx->SetS32(6, ctx->GetS32(6) + -22352);
                                    ctx->SetU64(31, 2738468ul);
                                    ctx->SetS32(4, ctx->GetS32(17) + 336);
                                    sub_0027CF40(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 160u, ctx->GetU32(0));
                                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                                    handled = true;
                                }
                            }
                            else
                            {
                                ctx->SetU64(31, 2738404ul);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_002BB1F8(ctx, ram);
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                                handled = true;
                            }
                        }
                        // r2 holds the word at 156 here; once it is nonzero, the counter is left
                        // alone and offset 168 is read directly.
                        if (!handled)
                        {
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168u));
                            }
                            else
                            {
                                // The counter is stored even past the limit. Example: 45 becomes
                                // 46, which is not below 46, so offset 156 is set to 1 and later
                                // calls stop counting.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                ctx->SetU64(3, (ulong)(ctx->GetS64(2) < 46L ? 1 : 0));
                                bool l0026cc34 = ctx->GetU64(3) != ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, ctx->GetU32(2));
                                if (!l0026cc34)
                                {
                                    ctx->SetS32(2, 1);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156u, ctx->GetU32(2));
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168u));
                            }
                            // Signed: offset 168 must be positive for the countdown; otherwise the
                            // method only restores r16.
                            bool l0026cc54 = ctx->GetS64(2) <= 0L;
                            ctx->SetS32(2, 5308416);
                            if (!l0026cc54)
                            {
                                // The word at 0x510000 plus 20656 selects the gate: nonzero checks
                                // offset 192 directly, zero first requires a nonzero word at 188.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20656u));
                                bool l0026cc9c = false;
                                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192u));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
                                    // When offset 188 is zero, l0026cc9c is true and the countdown
                                    // below is skipped.
                                    l0026cc9c = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                                    if (!l0026cc9c)
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192u));
                                    }
                                }
                                if (!l0026cc9c)
                                {
                                    bool l0026ccb4 = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                                    if (!l0026ccb4)
                                    {
                                        // f2 takes the bit pattern of r0, which is 0.0f, so the
                                        // test is whether the float at 324 is above zero.
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 324u));
                                        ctx->SetFpuBits(2, ctx->GetU32(0));
                                        ctx->Cop1Condition = CompareLt(ctx->F[2], ctx->F[1]);
                                        bool l0026cccc = !ctx->Cop1Condition;
                                        ctx->SetS32(2, 4849664);
                                        if (!l0026cccc)
                                        {
                                            // 4294966724 is 2^32 minus 572, and the sum wraps as a
                                            // 32-bit value, so the step is loaded from 0x4A0000
                                            // minus 572.
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
                                            ctx->F[0] = Sub(ctx->F[1], ctx->F[0]);
                                            // The reduced value is stored whatever the outcome. If
                                            // it reaches zero or below, offset 180 becomes 3 and
                                            // offset 192 becomes 1, and sub_002BB248 is called, so
                                            // it fires once per arming of 192.
                                            ctx->Cop1Condition = CompareLe(ctx->F[0], ctx->F[2]);
                                            bool l0026ccf4 = !ctx->Cop1Condition;
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 324u, ctx->GetFpuBits(0));
                                            if (!l0026ccf4)
                                            {
                                                ctx->SetS32(2, 3);
                                                ctx->SetS32(3, 1);
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180u, ctx->GetU32(2));
                                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                                ctx->SetU64(31, 2738636ul);
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 192u, ctx->GetU32(3));
                                                sub_002BB248(ctx, ram);
                                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // The path taken when offset 144 is zero.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        // Undoes the prologue: r17, r16 and r31 are restored from the frame and sp is raised by 80
        // before control returns.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // Control returns through the restored r31, the address the caller loaded before calling
        // this function.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
