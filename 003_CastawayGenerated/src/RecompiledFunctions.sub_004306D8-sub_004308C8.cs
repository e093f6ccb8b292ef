using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated code from ELF binary. Do not edit.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// 0x004306D8 - sub_004306D8
    /// </summary>
    public static void sub_004306D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004306D8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16)); // sq
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22)); // sq
        bool isNull = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        bool v16Restored = false;
        bool v17Restored = false;
        if (!isNull)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60));
            bool skip = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112)); // lq
            if (skip)
            {
                v16Restored = true;
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetU64(2, ((ctx->GetS64(2) < 2L) ? 1UL : 0UL));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq
                    v16Restored = true;
                    v17Restored = true;
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq
                        v16Restored = true;
                        v17Restored = true;
                    }
                    else
                    {
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + 188));
                        ctx->SetS32(5, -65536);
                        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00430740ul);
                        ctx->SetU64(5, (ctx->GetU64(5) | 65535UL));
                        sub_003DC988(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256));
                        bool release = false;
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232));
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(16, 1);
                                release = true;
                            }
                        }
                        if (!release)
                        {
                            ctx->SetU64(31, 0x00430760ul);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_003DC9A8(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256));
                            if (ctx->GetU64(3) != ctx->GetU64(0))
                            {
                                do
                                {
                                    ctx->SetU64(31, 0x00430778ul);
                                    ctx->SetS32(4, 1000);
                                    sub_004832E0(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256));
                                } while (ctx->GetU64(3) != ctx->GetU64(0));
                            }
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112)); // lq
                            v16Restored = true;
                        }
                        else
                        {
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256, ctx->GetU32(16));
                            ctx->SetU64(31, 0x004307A0ul);
                            sub_003DC9A8(ctx, ram);
                            ctx->SetU64(31, 0x004307A8ul);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                            sub_00465AE8(ctx, ram);
                            ctx->SetU64(31, 0x004307B0ul);
                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00466EC8(ctx, ram);
                            ctx->SetS32(5, -65536);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x004307C0ul);
                            ctx->SetU64(5, (ctx->GetU64(5) | 65535UL));
                            sub_003DC988(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232));
                            bool idle = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetS32(2, 5832704);
                            if (!idle)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 76, ctx->GetU32(16));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 232, ctx->GetU32(0));
                                ctx->SetS32(19, (int)(ctx->GetS32(2) + 28304));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 228, ctx->GetU32(0));
                                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
                                bool empty = ctx->GetS64(2) <= 0L;
                                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                                if (!empty)
                                {
                                    ctx->SetS32(22, 1);
                                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                    bool more;
                                    do
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24));
                                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
                                        if ((ctx->GetU64(2) == ctx->GetU64(17)))
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
                                        }
                                        else
                                        {
                                            ctx->SetS32(5, -65536);
                                            ctx->SetS32(4, (int)(ctx->GetS32(2) + 188));
                                            ctx->SetU64(31, 0x00430818ul);
                                            ctx->SetU64(5, (ctx->GetU64(5) | 65535UL));
                                            sub_003DC988(ctx, ram);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24));
                                            ctx->SetS32(3, (int)(ctx->GetS32(16) + ctx->GetS32(3)));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                                            if ((ctx->GetU64(2) == ctx->GetU64(21)))
                                            {
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 76, ctx->GetU32(22));
                                            }
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24));
                                            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(16)));
                                            ctx->SetU64(31, 0x0043083Cul);
                                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 188));
                                            sub_003DC9A8(ctx, ram);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28));
                                        }
                                        ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
                                        ctx->SetU64(2, ((ctx->GetS64(18) < ctx->GetS64(2)) ? 1UL : 0UL));
                                        more = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetS32(16, (int)(ctx->GetS32(16) + 260));
                                    } while (more);
                                }
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244));
                                if ((ctx->GetU64(4) == ctx->GetU64(0)))
                                {
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 248));
                                }
                                else
                                {
                                    ctx->SetU64(31, 0x00430864ul);
                                    ctx->SetS32(5, 3);
                                    sub_00439E80(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 244, ctx->GetU32(0));
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 248));
                                }
                                if ((ctx->GetU64(16) != ctx->GetU64(0)))
                                {
                                    ctx->SetU64(31, 0x0043087Cul);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_003E1EA0(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x00430888ul);
                                    ctx->SetS32(5, 2);
                                    sub_003E1DD8(ctx, ram);
                                    ctx->SetU64(31, 0x00430890ul);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_003C0480(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 248, ctx->GetU32(0));
                                }
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256, ctx->GetU32(0));
                            }
                            ctx->SetU64(31, 0x004308A0ul);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_003DC9A8(ctx, ram);
                        }
                    }
                }
            }
        }
        if (!v16Restored)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112)); // lq
        }
        if (!v17Restored)
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq
        }
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x004308C8 - sub_004308C8 (368 bytes)
    /// </summary>
    public static void sub_004308C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004308C8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18)); // sq
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20)); // sq
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17)); // sq
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19)); // sq
        bool isEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        if (!isEmpty)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            bool differs = ctx->GetU64(5) != ctx->GetU64(4);
            ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(4)) ? 1UL : 0UL));
            bool wraps = false;
            if (!differs)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20));
                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    wraps = true;
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            else
            {
                bool ahead = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (!ahead)
                {
                    ctx->SetS32(17, (int)(ctx->GetS32(4) - ctx->GetS32(5)));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    wraps = true;
                }
            }
            if (wraps)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
                ctx->SetS32(3, (int)(ctx->GetS32(5) - ctx->GetS32(2)));
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(17, (int)(ctx->GetS32(4) - ctx->GetS32(3)));
            }
            ctx->SetU64(2, ((ctx->GetS64(17) < ctx->GetS64(16)) ? 1UL : 0UL));
            bool split = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            if (!split)
            {
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(31, 0x00430960ul);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                ctx->SetS32(16, (int)(ctx->GetS32(16) - ctx->GetS32(17)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                ctx->SetS32(4, (int)(ctx->GetS32(20) + ctx->GetS32(17)));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(17)));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
                ctx->SetU64(2, (ctx->GetU64(3) ^ ctx->GetU64(2)));
                if (ctx->GetU64(2) == 0ul)
                {
                    ctx->SetU64(3, ctx->GetU64(7));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(3));
            }
            ctx->SetU64(31, 0x00430998ul);
            sub_00463750(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(16)));
            ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
            ctx->SetU64(2, (ctx->GetU64(3) ^ ctx->GetU64(2)));
            if (ctx->GetU64(2) == 0ul)
            {
                ctx->SetU64(3, ctx->GetU64(4));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            if ((ctx->GetU64(3) == ctx->GetU64(2)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, ctx->GetU32(0));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
