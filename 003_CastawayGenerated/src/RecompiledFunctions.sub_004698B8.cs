/*
 * Runs a sequence of steps only when the word at offset 20 of the block at 5963776 - 18960 equals
 * 1, and clears that word to 0 only if every step succeeds. It calls sub_0046B210, then
 * sub_004696C0 and sub_00466EC8 with argument 0, then sub_00485FC0 twice, then sub_004823B0 and
 * sub_00482370 on one word read from memory. A failing step calls sub_00484B68 twice with
 * addresses built on 5242880, then calls sub_0046B248 and returns -1 in register 2. On success it
 * calls sub_0046B248 and returns 0. If the gate word is not 1, only the two sub_00484B68 calls run
 * before -1 is returned.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>sub_004698B8 @ 0x004698B8</summary>
    public static unsafe void sub_004698B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004698B8, ctx, ram)) return;
        // The frame layout matches sub_004696C0's: registers 16–18 at offsets 48, 32 and 16, and
        // register 31 at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5963776);
        Ps2Memory.Write128((ctx), (ram), ((uint)(ctx->GetU32(29) + 16L)), (ctx->GetVec(18)));
        ctx->SetS32(4, 1);
        Ps2Memory.Write128((ctx), (ram), ((uint)(ctx->GetU32(29) + 48L)), (ctx->GetVec(16)));
        // Register 18 keeps the block address across every call, so the final clear at offset 20
        // can use it.
        ctx->SetS32(18, ctx->GetS32(2) + -18960);
        Ps2Memory.Write128((ctx), (ram), ((uint)(ctx->GetU32(29) + 32L)), (ctx->GetVec(17)));
        Ps2Memory.Write64((ctx), (ram), ((uint)(ctx->GetU32(29))), (ctx->GetU64(31)));
        ctx->SetS32(3, (int)Ps2Memory.Read32((ctx), (ram), ((uint)(ctx->GetU32(18) + 20L))));
        bool branchCond46991C = !(ctx->GetU64(3) == ctx->GetU64(4));
        ctx->SetS32(4, 5242880);
        if (!branchCond46991C)
        {
            ctx->SetU64(31, 0x004698EC);
            // After sub_0046B210 runs, each exit inside this branch also calls sub_0046B248, on
            // the four failures and on success.
            sub_0046B210((ctx), (ram));
            ctx->SetU64(31, 0x004698F4);
            // Register 4 = 0 is the argument to sub_004696C0. That method stores 0 at offset 24,
            // and sets offset 16 to 4 if the gate word is still 1. Neither its result nor
            // sub_00466EC8's is checked.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004696C0((ctx), (ram));
            ctx->SetU64(31, 0x004698FC);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00466EC8((ctx), (ram));
            ctx->SetS32(3, 5963776);
            ctx->SetS32(4, 5963776);
            // Register 16 holds 5963776 - 18912 and is passed in register 5 to both sub_00485FC0
            // calls. The first call takes 5963776 - 18888 in register 4, and the second takes
            // 5963776 - 18816.
            ctx->SetS32(16, ctx->GetS32(3) + -18912);
            ctx->SetS32(4, ctx->GetS32(4) + -18888);
            ctx->SetU64(31, 0x00469914);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00485FC0((ctx), (ram));
            // A zero result from sub_00485FC0 counts as failure.
            bool branchCond469974 = !(ctx->GetU64(2) == ctx->GetU64(0));
            if (branchCond469974)
            {
                ctx->SetS32(4, 5963776);
            }
            else
            {
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 0x00469928);
                ctx->SetS32(4, ctx->GetS32(4) + 31224);
                sub_00484B68((ctx), (ram));
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 0x00469934);
                ctx->SetS32(4, ctx->GetS32(4) + 31264);
                sub_00484B68((ctx), (ram));
                ctx->SetU64(31, 0x0046993C);
                sub_0046B248((ctx), (ram));
                var target4699B0 = 1;
                ctx->SetS32(2, -1);
                if (target4699B0 != 0)
                    goto L0;
            }
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00469950);
            ctx->SetS32(4, ctx->GetS32(4) + -18816);
            sub_00485FC0((ctx), (ram));
            bool branchCond4699B8 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 16 is reused as the base 5963776. The word at base + 4294949252, which
            // wraps in 32 bits to base - 18044, is passed to both later calls.
            ctx->SetS32(16, 5963776);
            if (!branchCond4699B8)
            {
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 0x00469964);
                ctx->SetS32(4, ctx->GetS32(4) + 31224);
                sub_00484B68((ctx), (ram));
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 0x00469970);
                ctx->SetS32(4, ctx->GetS32(4) + 31304);
                sub_00484B68((ctx), (ram));
                ctx->SetU64(31, 0x00469978);
                sub_0046B248((ctx), (ram));
                var target4699F8 = 1;
                ctx->SetS32(2, -1);
                if (target4699F8 != 0)
                    goto L0;
            }
            // Register 17 holds -1, the failure value for sub_004823B0 and sub_00482370, whereas
            // the checks above fail on zero.
            ctx->SetS32(17, -1);
            ctx->SetU64(31, 0x0046998C);
            ctx->SetS32(4, (int)Ps2Memory.Read32((ctx), (ram), ((uint)(ctx->GetU32(16) + 4294949252L))));
            sub_004823B0((ctx), (ram));
            bool branchCond469A10 = !(ctx->GetU64(2) == ctx->GetU64(17));
            ctx->SetS32(4, 5242880);
            if (!branchCond469A10)
            {
                ctx->SetU64(31, 0x0046999C);
                ctx->SetS32(4, ctx->GetS32(4) + 31224);
                sub_00484B68((ctx), (ram));
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 0x004699A8);
                ctx->SetS32(4, ctx->GetS32(4) + 31360);
                sub_00484B68((ctx), (ram));
                ctx->SetU64(31, 0x004699B0);
                sub_0046B248((ctx), (ram));
                var target469A4C = 1;
                ctx->SetS32(2, -1);
                if (target469A4C != 0)
                    goto L0;
            }
            ctx->SetU64(31, 0x004699C0);
            ctx->SetS32(4, (int)Ps2Memory.Read32((ctx), (ram), ((uint)(ctx->GetU32(16) + 4294949252L))));
            sub_00482370((ctx), (ram));
            bool branchCond469A58 = !(ctx->GetU64(2) == ctx->GetU64(17));
            ctx->SetS32(4, 5242880);
            if (!branchCond469A58)
            {
                ctx->SetU64(31, 0x004699D0);
                ctx->SetS32(4, ctx->GetS32(4) + 31224);
                sub_00484B68((ctx), (ram));
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 0x004699DC);
                ctx->SetS32(4, ctx->GetS32(4) + 31392);
                sub_00484B68((ctx), (ram));
                ctx->SetU64(31, 0x004699E4);
                sub_0046B248((ctx), (ram));
                var target469A94 = 1;
                ctx->SetS32(2, -1);
                if (target469A94 != 0)
                    goto L0;
            }
            // The gate word is cleared only after every check passes, so any failed step leaves it
            // at 1.
            Ps2Memory.Write32((ctx), (ram), ((uint)(ctx->GetU32(18) + 20L)), (ctx->GetU32(0)));
            ctx->SetU64(31, 0x004699F8);
            sub_0046B248((ctx), (ram));
            var targetD = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (targetD != 0)
                goto L0;
        }
        // The gate word is not 1 here. Register 4 already holds 5242880 from before the branch,
        // and neither sub_0046B210 nor sub_0046B248 runs.
        ctx->SetU64(31, 0x00469A08);
        ctx->SetS32(4, ctx->GetS32(4) + 31224);
        sub_00484B68((ctx), (ram));
        ctx->SetS32(4, 5242880);
        ctx->SetU64(31, 0x00469A14);
        ctx->SetS32(4, ctx->GetS32(4) + 31416);
        sub_00484B68((ctx), (ram));
        ctx->SetS32(2, -1);
        // The common epilogue restores registers 16–18 and 31 from the frame, frees the 64 bytes,
        // and passes the return address to OnReturn.
        L0:
        ctx->SetVec(16, Ps2Memory.Read128((ctx), (ram), ((uint)(ctx->GetU32(29) + 48L))));
        ctx->SetVec(17, Ps2Memory.Read128((ctx), (ram), ((uint)(ctx->GetU32(29) + 32L))));
        ctx->SetVec(18, Ps2Memory.Read128((ctx), (ram), ((uint)(ctx->GetU32(29) + 16L))));
        ctx->SetU64(31, Ps2Memory.Read64((ctx), (ram), ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


}
