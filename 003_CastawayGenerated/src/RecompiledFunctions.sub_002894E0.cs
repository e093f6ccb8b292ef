/*
 * Runs a chain of up to five stages on a CpuContext register file and guest ram, each stage keyed
 * on the result of sub_0047C808. A 64-byte stack frame is kept for registers 16, 17, 18 and 31.
 * sub_002894E0 builds the frame, copies registers 4, 5 and 6 into registers 17, 16 and 18, and
 * hands off to Body_002894E0. Body tries the stages in turn and returns an Exit_002894E0 value.
 * That value picks which tail runs before the shared epilogue restores the frame and reports the
 * return to RuntimeDispatcher.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Picks the tail sub_002894E0 runs after Body_002894E0. Call makes one call to sub_0027A1D0,
    /// Retry runs a fifth stage, and Restore only reloads register 16. Done runs nothing extra,
    /// because Body has already reloaded register 16.
    /// </summary>
    private enum Exit_002894E0
    {
        Call,
        Retry,
        Restore,
        Done
    }

    // 002894E0
    public static unsafe void sub_002894E0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns before building the stack frame, so no
        // register is saved or changed here.
        if (RuntimeDispatcher.CheckEntry(0x002894E0, ctx, ram))
            return;
        // Reserves 64 bytes: register 31 at offset 0 (8 bytes), and registers 18, 17 and 16 at
        // offsets 16, 32 and 48 (16 bytes each).
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -64)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
        // Each of registers 17, 16 and 18 is saved before it is overwritten from register 4, 5 or
        // 6; moving a copy above its save would lose the caller's value.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        // Body adds a per-stage offset to this value before its first sub_0047C808 call, for
        // example 4980736 + 25360 = 5006096 in register 4.
        ctx->SetS32(4, 4980736);
        // Register 31 is saved because every call below loads it with a fixed value; the epilogue
        // reloads this copy.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));

        // Every case, and the Done path inside Body, reloads register 16 from offset 48. The
        // epilogue restores only registers 17, 18 and 31, so a new exit path must reload it too.
        switch (Body_002894E0(ctx, ram))
        {
            case Exit_002894E0.Call:
                // Body has already set registers 4 to 7 for this call; here only register 8 is
                // set, from register 0 added to itself, before sub_0027A1D0 runs.
                ctx->SetU64(31, 2660008);
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0027A1D0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                break;
            case Exit_002894E0.Retry:
                // Fifth stage, reached only when all four stages in Body got a nonzero
                // sub_0047C808 result. Register 4 is still 4980736 from Body, so adding 25528
                // gives 5006264.
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 2660028);
                ctx->SetS32(4, (ctx->GetS32(4) + 25528));
                sub_0047C808(ctx, ram);
                bool v = !((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                // On a zero result only the sub_0034A810 and sub_003DFCA0 calls run; unlike the
                // stages in Body, no word is read through register 17 and sub_0027A1D0 is never
                // reached.
                if (!(v))
                {
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(5, 4980736);
                    ctx->SetS32(5, (ctx->GetS32(5) + 25968));
                    ctx->SetS32(4, (ctx->GetS32(4) + 19760));
                    ctx->SetU64(31, 2660060);
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0034A810(ctx, ram);
                    bool w = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!(w))
                    {
                        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
                    }
                    ctx->SetU64(31, 2660080);
                    // Register 18 holds the value copied from register 6 on entry and is passed as
                    // register 4 to sub_003DFCA0.
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_003DFCA0(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                }
                break;
            case Exit_002894E0.Restore:
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                break;
        }

        // Registers 17, 18 and 31 come back from the frame, then the 64 bytes are released, so
        // OnReturn receives the register 31 value present on entry.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Each stage calls sub_0047C808 with register 4 set to 4980736 plus its own offset (25360,
    /// 25408, 25448, 25488) and register 5 equal to register 16. A nonzero result moves on to the
    /// next stage; a zero result runs that stage's handler and returns. After the fourth stage, a
    /// nonzero result returns Retry.
    /// </summary>
    private static unsafe Exit_002894E0 Body_002894E0(CpuContext* ctx, byte* ram)
    {
        ctx->SetU64(31, 2659596);
        ctx->SetS32(4, (ctx->GetS32(4) + 25360));
        sub_0047C808(ctx, ram);
        bool b = !((ctx->GetU64(2) == ctx->GetU64(0)));
        // Register 4 is reset right after the call so the next stage can add its own offset.
        ctx->SetS32(4, 4980736);
        if (!(b))
        {
            // Zero-result handler: sub_0034A810 gets register 4 = 5308416 + 19760 = 5328176,
            // register 5 = 4980736 + 25880 = 5006616, and register 6 from register 0 added to
            // itself.
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, (ctx->GetS32(5) + 25880));
            ctx->SetS32(4, (ctx->GetS32(4) + 19760));
            ctx->SetU64(31, 2659628);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            bool c = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 5 starts from register 0 added to itself and is replaced by the 32-bit word
            // at the address in register 2 only when sub_0034A810 returned nonzero, so a zero
            // result is never read through; every stage repeats this.
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!(c))
            {
                ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
            }
            ctx->SetU64(31, 2659648);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            // The word at the address in register 17 (copied from register 4 on entry) goes into
            // register 2; if it is zero, Body returns Restore and no call is made.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
            bool d = (ctx->GetU64(2) == ctx->GetU64(0));
            // Set before the zero test, so register 5 holds 4980736 + 25392 = 5006128 on the Call
            // path.
            ctx->SetS32(5, (ctx->GetS32(3) + 25392));
            if (d)
                return Exit_002894E0.Restore;
            // The word at register 17 + 28 becomes register 4; a zero there also ends in Restore.
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28))));
            bool e = (ctx->GetU64(4) == ctx->GetU64(0));
            // The OR with 56509 below is applied only on the path that returns Call; on the
            // Restore exit register 6 keeps just this value.
            ctx->SetS32(6, 671219712);
            if (e)
                return Exit_002894E0.Restore;
            // Register 7 takes the word at register 17 + 124 for the call.
            ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124))));
            ctx->SetU64(6, (ctx->GetU64(6) | 56509));
            return Exit_002894E0.Call;
        }

        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2659700);
        ctx->SetS32(4, (ctx->GetS32(4) + 25408));
        sub_0047C808(ctx, ram);
        bool g = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(4, 4980736);
        if (!(g))
        {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, (ctx->GetS32(5) + 25984));
            ctx->SetS32(4, (ctx->GetS32(4) + 19760));
            ctx->SetU64(31, 2659732);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            bool h = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!(h))
            {
                ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
            }
            ctx->SetU64(31, 2659752);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
            bool i = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(3) + 25608));
            if (i)
                return Exit_002894E0.Restore;
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28))));
            bool j = (ctx->GetU64(4) == ctx->GetU64(0));
            // Unlike the other stages, this one reloads register 16 before its second zero test. A
            // zero word at register 17 + 28 therefore exits with Done rather than Restore, and
            // register 6 is not set to its constant.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            if (j)
                return Exit_002894E0.Done;
            ctx->SetS32(6, -1937965056);
            ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124))));
            ctx->SetU64(6, (ctx->GetU64(6) | 11019));
            return Exit_002894E0.Call;
        }

        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2659808);
        ctx->SetS32(4, (ctx->GetS32(4) + 25448));
        sub_0047C808(ctx, ram);
        bool l = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(4, 4980736);
        if (!(l))
        {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, (ctx->GetS32(5) + 26000));
            ctx->SetS32(4, (ctx->GetS32(4) + 19760));
            ctx->SetU64(31, 2659840);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            bool m = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!(m))
            {
                ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
            }
            ctx->SetU64(31, 2659860);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
            bool n = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, (ctx->GetS32(3) + 25656));
            if (n)
                return Exit_002894E0.Restore;
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28))));
            bool o = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(6, 526254080);
            if (o)
                return Exit_002894E0.Restore;
            ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124))));
            ctx->SetU64(6, (ctx->GetU64(6) | 4391));
            return Exit_002894E0.Call;
        }

        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2659912);
        // The fourth stage uses offset 25488. A nonzero result returns Retry with register 4
        // already reset to 4980736 for the fifth stage in sub_002894E0.
        ctx->SetS32(4, (ctx->GetS32(4) + 25488));
        sub_0047C808(ctx, ram);
        bool q = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(4, 4980736);
        if (q)
            return Exit_002894E0.Retry;
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 4980736);
        ctx->SetS32(5, (ctx->GetS32(5) + 26016));
        ctx->SetS32(4, (ctx->GetS32(4) + 19760));
        ctx->SetU64(31, 2659944);
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0034A810(ctx, ram);
        bool r = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!(r))
        {
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
        }
        ctx->SetU64(31, 2659964);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_003DFCA0(ctx, ram);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
        bool s = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(5, (ctx->GetS32(3) + 25704));
        if (s)
            return Exit_002894E0.Restore;
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28))));
        bool t = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetS32(6, 246546432);
        if (t)
            return Exit_002894E0.Restore;
        // As in the earlier stages, register 6 gets its low part by OR only here, just before Call
        // is returned.
        ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124))));
        ctx->SetU64(6, (ctx->GetU64(6) | 38021));
        return Exit_002894E0.Call;
    }
}
