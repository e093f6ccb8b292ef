using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0042CED8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0042CED8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(10, 256);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)ctx->GetU32(5));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(5, 8192);
        if (ctx->GetU64(6) != 0UL) ctx->SetU64(10, ctx->GetU64(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80u));
        ctx->SetS32(23, ctx->GetS32(10) + -1);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(10));
        ctx->SetU64(4, ~(ctx->GetU64(0) | ctx->GetU64(23)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(21, ctx->GetU64(2) & ctx->GetU64(4));
        ctx->SetU64(3, ctx->GetU64(3) < ctx->GetU64(21) ? 1UL : 0UL);
        bool found = true;
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 64u));
            ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetS32(11, 1);
            while (true)
            {
                if (ctx->GetU64(18) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 80u, (uint)ctx->GetU32(7));
                    break;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(21) ? 1UL : 0UL);
                ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    ctx->SetU64(5, ctx->GetU64(11) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(8));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(9));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
                    ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(2) ? 1UL : 0UL);
                    if (ctx->GetU64(2) != 0UL) ctx->SetU64(5, ctx->GetU64(0));
                }
                bool fits = ctx->GetU64(5) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(6) ? 1UL : 0UL);
                if (fits) break;
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
                if (ctx->GetU64(2) != 0UL) ctx->SetU64(7, ctx->GetU64(6));
            }
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56u));
            bool empty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            if (empty) found = false;
        }
        if (found)
        {
            if (ctx->GetU64(18) != ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            }
            else
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56u));
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    ctx->SetS32(22, ctx->GetS32(10) + -1);
                    ctx->SetS32(20, ctx->GetS32(19) + 56);
                    ctx->SetU64(30, ~(ctx->GetU64(0) | ctx->GetU64(22)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56u));
                    while (true)
                    {
                        bool isHead = ctx->GetU64(2) == ctx->GetU64(16);
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                        if (isHead)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 56u, (uint)ctx->GetU32(17));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, (uint)ctx->GetU32(17));
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        if (ctx->GetU64(2) == ctx->GetU64(16))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, (uint)ctx->GetU32(2));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, (uint)ctx->GetU32(2));
                        }
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0042D034ul);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        RecompiledFunctions.sub_004386A8(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(21) ? 1UL : 0UL);
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                            ctx->SetS32(4, 1);
                            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(22));
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(30));
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
                            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);
                            if (ctx->GetU64(2) != 0UL) ctx->SetU64(4, ctx->GetU64(0));
                        }
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                            break;
                        }
                        ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                        if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56u));
                    }
                }
                bool missing = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (missing)
                {
                    found = false;
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                }
            }
        }
        if (found)
        {
            ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(23)));
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(23));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            ctx->SetS32(16, ctx->GetS32(2) - ctx->GetS32(4));
            bool aligned = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, 0x00590000);
            if (!aligned)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28280u));
                ctx->SetS32(4, ctx->GetS32(3) + 28280);
                if (ctx->GetU64(6) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28280u, (uint)ctx->GetU32(2));
                }
                else
                {
                    ctx->SetU64(31, 0x0042D0BCul);
                    RecompiledFunctions.sub_003DA970(ctx, ram);
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                }
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 0u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + 15u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(18) + 8u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 16u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 31u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 24u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(6) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(6) + 0u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(6) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(6) + 8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6) + 16u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 31u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(6) + 24u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 39u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 32u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(6) + 39u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(6) + 32u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, (uint)ctx->GetU32(16));
                ctx->SetS32(5, ctx->GetS32(19) + 48);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24u));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, (uint)ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, (uint)ctx->GetU32(3));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, (uint)ctx->GetU32(6));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 24u, (uint)ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24u, (uint)ctx->GetU32(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 28u, (uint)ctx->GetU32(18));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 28u, (uint)ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, (uint)ctx->GetU32(6));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, (uint)ctx->GetU32(6));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 24u, (uint)ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, (uint)ctx->GetU32(6));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 64u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 36u, (uint)ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 64u));
                ctx->SetS32(3, ctx->GetS32(19) + 64);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32u, (uint)ctx->GetU32(6));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, (uint)ctx->GetU32(6));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 32u, (uint)ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, (uint)ctx->GetU32(6));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0042D1A8ul);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u));
                RecompiledFunctions.sub_0042D318(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(2, ctx->GetU64(21) < ctx->GetU64(2) ? 1UL : 0UL);
            bool exact = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 0x00590000);
            if (!exact)
            {
                ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28280u));
                ctx->SetS32(4, ctx->GetS32(3) + 28280);
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28280u, (uint)ctx->GetU32(2));
                }
                else
                {
                    ctx->SetU64(31, 0x0042D1DCul);
                    RecompiledFunctions.sub_003DA970(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(19) + 48);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, (uint)ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(21));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, (uint)ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, (uint)ctx->GetU32(3));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, (uint)ctx->GetU32(18));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24u, (uint)ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, (uint)ctx->GetU32(18));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28u, (uint)ctx->GetU32(16));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28u, (uint)ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48u));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, (uint)ctx->GetU32(18));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, (uint)ctx->GetU32(18));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 24u, (uint)ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0u, (uint)ctx->GetU32(5));
                }
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 64u));
                bool isHead = ctx->GetU64(2) == ctx->GetU64(18);
                ctx->SetS32(4, ctx->GetS32(19) + 64);
                if (isHead)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 64u, (uint)ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 36u, (uint)ctx->GetU32(2));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                if (ctx->GetU64(2) == ctx->GetU64(18))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, (uint)ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, (uint)ctx->GetU32(2));
                }
            }
            ctx->SetS32(2, 2);
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0u, (uint)ctx->GetU32(2));
            ctx->SetS32(4, ctx->GetS32(19) + 72);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, (uint)ctx->GetU32(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, (uint)ctx->GetU32(3));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, (uint)ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, (uint)ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32u, (uint)ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 72u, (uint)ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, (uint)ctx->GetU32(18));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36u, (uint)ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, (uint)ctx->GetU32(18));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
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
