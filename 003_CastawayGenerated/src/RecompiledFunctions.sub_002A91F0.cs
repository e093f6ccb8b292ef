// Auto-generated MIPS->C# recompiled functions.
// Do not edit manually.
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002A91F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2A91F0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 444u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        while (true)
        {
            if (ctx->GetS64(2) < 0) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 444u));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                if (ctx->GetS64(2) >= 0) { Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 444u, ctx->GetU32(2)); goto L0; }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 440u));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 444u, ctx->GetU32(2));
                goto L0;
            }
            if (!(ctx->GetS64(2) > 0)) { ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 444u)); goto L1; }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 444u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 440u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(3, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u);
            if (ctx->GetU64(3) != ctx->GetU64(0)) Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 444u, ctx->GetU32(2));
            else Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 444u, ctx->GetU32(0));
        L0:;
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 444u));
        L1:;
            ctx->SetS32(18, 1);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(16) != ctx->GetU64(18)) {
                ctx->SetU64(2, ctx->GetS64(16) < 2 ? 1u : 0u);
                if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetS32(2, 2);
                else {
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) goto L2;
                    goto L3;
                }
                if (ctx->GetU64(16) == ctx->GetU64(2)) ctx->SetS32(3, 1);
                goto L3;
            L2:;
                ctx->SetU64(31, 0x2A92C0ul);
                ctx->SetS32(5, ctx->GetS32(17) + 428);
                sub_0034F260(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(18)) Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 428u, ctx->GetU32(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 428u));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 444u));
                goto L3;
            }
            ctx->SetS32(4, 1);
            ctx->SetU64(31, 0x2A92E0ul);
            ctx->SetS32(5, ctx->GetS32(17) + 432);
            sub_0034F260(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(16)) Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 432u, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 432u));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 444u));
        L3:;
            ctx->SetS32(2, 1);
            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                if (ctx->GetU64(16) != ctx->GetU64(30)) goto L4;
                ctx->SetS32(2, 1);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        L4:;
            bool pending = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (pending) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                if (ctx->GetU64(30) != ctx->GetU64(16)) {
                    ctx->SetS32(4, ctx->GetS32(17) + 304);
                    ctx->SetU64(31, 0x2A9328ul);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027D850(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 440u));
                    ctx->SetS32(19, ctx->GetS32(17) + 304);
                    if (ctx->GetS64(2) > 0) {
                        ctx->SetS32(2, 0x4A0000);
                        ctx->SetS32(23, 1);
                        ctx->SetS32(20, ctx->GetS32(2) + -0x67F8);
                        ctx->SetS32(22, 0x4D0000);
                        ctx->SetS32(21, 0x4D0000);
                        ctx->SetS32(18, ctx->GetS32(17) + 368);
                        do {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x2A9360ul);
                            ctx->SetS32(20, ctx->GetS32(20) + 4);
                            sub_0027DA00(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 444u));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            if (ctx->GetU64(2) == ctx->GetU64(16)) {
                                ctx->SetU64(31, 0x2A9378ul);
                                sub_002BDA00(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(23));
                                    ctx->SetU64(31, 0x2A938Cul);
                                    ctx->SetS32(5, ctx->GetS32(22) + -22400);
                                    sub_0027E2C0(ctx, ram);
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 444u));
                                if (ctx->GetU64(2) == ctx->GetU64(16)) {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 440u));
                                    goto L5;
                                }
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x2A93A8ul);
                            ctx->SetS32(5, ctx->GetS32(21) + -22392);
                            sub_0027E2C0(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 440u));
                        L5:;
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1u : 0u);
                            ctx->SetS32(18, ctx->GetS32(18) + 4);
                        } while (ctx->GetU64(2) != ctx->GetU64(0));
                    }
                    ctx->SetU64(31, 0x2A93C4ul);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_0027D910(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                }
                if (ctx->GetU64(2) != ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
