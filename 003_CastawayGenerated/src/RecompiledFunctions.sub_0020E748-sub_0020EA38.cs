// GENERATED FILE - Do not edit
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0020E748(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0020E748u, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)16), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)64), ctx->GetVec(16));
        ctx->SetU64(19, (ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)48), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)32), ctx->GetVec(18));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(19) + (ulong)(long)(int)324)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (ulong)(long)(int)28)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(19) + (ulong)(long)(int)324)));
        }
        else
        {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(19) + (ulong)(long)(int)332)));
            ctx->SetU64(4, (ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (ulong)(long)(int)20), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (ulong)(long)(int)24), ctx->GetU32(0));
            ctx->SetU64(31, (ulong)2156428);
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (ulong)(long)(int)12), ctx->GetU32(17));
            sub_00252400(ctx, ram);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (ulong)(long)(int)12)));
            ctx->SetU64(31, (ulong)2156440);
            ctx->SetS32(16, (int)((uint)ctx->GetU32(16) << (int)2));
            sub_003BD250(ctx, ram);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)2156464);
            ctx->SetS32(6, (int)((ulong)0 + (ulong)(long)(int)4));
            sub_003BFC60(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)2156484);
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (ulong)(long)(int)4), ctx->GetU32(2));
            sub_0047C480(ctx, ram);
            ctx->SetU64(31, (ulong)2156492);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (ulong)(long)(int)12)));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)2156512);
            ctx->SetS32(5, (int)((uint)ctx->GetU32(5) << (int)2));
            sub_003BFB58(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (ulong)(long)(int)8), ctx->GetU32(2));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (ulong)(long)(int)12)));
            ctx->SetU64(31, (ulong)2156536);
            ctx->SetS32(6, (int)((uint)ctx->GetU32(6) << (int)2));
            sub_0047C480(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (ulong)(long)(int)0)));
            bool needsAllocation = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, (int)((ulong)0 + (ulong)(long)(int)1));
            bool allocationFailed = false;
            if (needsAllocation)
            {
                ctx->SetU64(31, (ulong)2156556);
                sub_003BF780(ctx, ram);
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(5, (int)((ulong)0 + (ulong)(long)(int)8192));
                ctx->SetS32(6, (int)((ulong)0 + (ulong)(long)(int)64));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2156580u);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFC60(ctx, ram);
                bool allocated = ctx->GetU64(2) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (ulong)(long)(int)0), ctx->GetU32(2));
                if (!allocated)
                {
                    ctx->SetS32(2, (int)((ulong)0 + (ulong)(long)(int)2));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (ulong)(long)(int)16), ctx->GetU32(2));
                    allocationFailed = true;
                }
                else
                {
                    ctx->SetS32(2, (int)((ulong)0 + (ulong)(long)(int)1));
                }
            }
            if (!allocationFailed)
            {
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (ulong)(long)(int)16), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (ulong)(long)(int)28), ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(19) + (ulong)(long)(int)324)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)32)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29))));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_0020E868(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0020E868u, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -16);
        ctx->SetU64(11, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(12, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));
        ctx->SetS32(14, (int)((ulong)0 + (ulong)(long)(int)1));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(7) + (ulong)(long)(int)0), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU32(11));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)8), ctx->GetU32(0));
        bool emptyList = ctx->GetU64(12) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)12), ctx->GetU32(0));
        if (emptyList)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)4)));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(11) + (ulong)(long)(int)4)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (ulong)(long)(int)4)));
            bool noEntries = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)4)));
            if (!noEntries)
            {
                ctx->SetU64(10, (ulong)((ulong)ctx->GetU64(11) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(13, (int)((ulong)0 + (ulong)(long)(int)24));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)4)));
                while (true)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(10) + (ulong)(long)(int)4)));
                    long entryOffset = (long)ctx->GetS32(9) * (long)ctx->GetS32(13);
                    ctx->LO = (ulong)(int)entryOffset;
                    ctx->HI = (ulong)(int)(entryOffset >> 32);
                    ctx->SetS32(5, (int)ctx->LO);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)12)));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)8)));
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(5) + (uint)ctx->GetS32(3)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (ulong)(long)(int)4)));
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + (uint)ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)12), ctx->GetU32(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(10) + (ulong)(long)(int)4)));
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(5)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (ulong)(long)(int)0)));
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(2) + 4294967295));
                    ctx->SetU64(3, ctx->GetU64(8) < ctx->GetU64(3) ? 1UL : 0UL);
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(8) + (ulong)(long)(int)1));
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)8), ctx->GetU32(2));
                    }
                    else
                    {
                        bool countEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(9) + (ulong)(long)(int)1));
                        if (!countEmpty)
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)8), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)4), ctx->GetU32(2));
                        }
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)12)));
                    bool reachedTarget = ctx->GetU64(2) == ctx->GetU64(12);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)4)));
                    if (reachedTarget)
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)4)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(10) + (ulong)(long)(int)4)));
                    long cursorOffset = (long)ctx->GetS32(2) * (long)ctx->GetS32(13);
                    ctx->LO = (ulong)(int)cursorOffset;
                    ctx->HI = (ulong)(int)(cursorOffset >> 32);
                    ctx->SetS32(2, (int)ctx->LO);
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(4)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (ulong)(long)(int)4)));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)4)));
                        break;
                    }
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)4)));
                }
            }
        }
        ctx->SetS32(3, (int)((ulong)0 + (ulong)(long)(int)24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(11) + (ulong)(long)(int)4)));
        long resultOffset = (long)ctx->GetS32(4) * (long)ctx->GetS32(3);
        ctx->LO = (ulong)(int)resultOffset;
        ctx->HI = (ulong)(int)(resultOffset >> 32);
        ctx->SetS32(4, (int)ctx->LO);
        ctx->SetS32(2, (int)((uint)ctx->GetS32(4) + (uint)ctx->GetS32(2)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (ulong)(long)(int)16)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(6) + (ulong)(long)(int)0), ctx->GetU32(3));
        bool noResult = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noResult)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(11) + (ulong)(long)(int)4)));
            ctx->SetS32(3, 1432944640);
            ctx->SetU64(3, ctx->GetU64(3) | 25649ul);
            ctx->SetS32(2, (int)((uint)ctx->GetS32(4) + (uint)ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (ulong)(long)(int)20)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)8)));
            ulong variantBase = 0ul;
            if (ctx->GetU64(4) == ctx->GetU64(3))
            {
                variantBase = 25649ul;
            }
            else
            {
                ctx->SetS32(2, 1432944640);
                ctx->SetU64(2, ctx->GetU64(2) | 30769ul);
                if (ctx->GetU64(4) == ctx->GetU64(2))
                {
                    variantBase = 30769ul;
                }
            }
            if (variantBase != 0ul)
            {
                ulong mode = ctx->GetU64(5);
                if (mode == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(7) + (ulong)(long)(int)0), ctx->GetU32(4));
                }
                else if (mode >= 1ul && mode <= 3ul)
                {
                    ctx->SetS32(2, 1432944640);
                    ctx->SetU64(2, ctx->GetU64(2) | (variantBase + mode));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(7) + (ulong)(long)(int)0), ctx->GetU32(2));
                }
                else
                {
                    ctx->SetU64(14, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(14) + (ulong)ctx->GetU64(0)));
        }
        ctx->SetS32(29, (int)ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_0020EA38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0020EA38u, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -64);
        ctx->SetS32(2, (int)4784128);
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)48), ctx->GetVec(16));
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)32), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)16), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (ulong)(long)(int)9400)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(5) + (ulong)(long)(int)332)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (ulong)(long)(int)4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (ulong)(long)(int)100)));
        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
        bool belowLimit = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(6) + (ulong)ctx->GetU64(0)));
        if (!belowLimit)
        {
            ctx->SetS32(2, (int)((ulong)0 + (ulong)(long)(int)2));
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
            Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetU32(17) + (ulong)(long)(int)0), (byte)ctx->GetU32(2));
            ctx->SetS32(6, (int)((ulong)0 + (ulong)(long)(int)12));
            ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + (ulong)(long)(int)1));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)2157204);
            ctx->SetS32(16, (int)((uint)ctx->GetS32(17) + (ulong)(long)(int)1804));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + (ulong)(long)(int)12));
            ctx->SetS32(5, (int)((uint)ctx->GetS32(18) + (ulong)(long)(int)12));
            ctx->SetU64(31, (ulong)2157220);
            ctx->SetS32(6, (int)((ulong)0 + (ulong)(long)(int)1024));
            sub_00463750(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, (int)((ulong)0 + (ulong)(long)(int)32));
            ctx->SetU64(31, (ulong)2157236);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
            sub_0047C480(ctx, ram);
            ctx->SetS32(5, (int)((uint)ctx->GetS32(18) + (ulong)(long)(int)1036));
            ctx->SetS32(6, (int)((uint)ctx->GetS32(17) + (ulong)(long)(int)1036));
            ctx->SetS32(14, (int)((ulong)0 + (ulong)(long)(int)255));
            ctx->SetS32(13, (int)((ulong)0 + (ulong)(long)(int)3));
            ctx->SetS32(18, -1);
            ctx->SetS32(17, -16777216);
            ctx->SetS32(15, 1);
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(10) << (int)2));
            bool moreEntries;
            do
            {
                ctx->SetS32(3, (int)((uint)ctx->GetU32(10) << (int)1));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(5) + (uint)ctx->GetS32(2)));
                ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(10)));
                ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (ulong)(long)(int)0)));
                ctx->SetS32(7, (int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(6)));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, (int)((uint)ctx->GetS32(10) + (ulong)(long)(int)7));
                ctx->SetS32(12, (int)((uint)ctx->GetS32(10) + (ulong)(long)(int)1));
                bool moreBytes;
                do
                {
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(8) << (int)3));
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(14) << ((int)ctx->GetU32(2) & 31)));
                    ctx->SetS32(8, (int)((uint)ctx->GetS32(8) + (ulong)(long)(int)1));
                    ctx->SetU64(3, (ulong)(ctx->GetU64(11) & (ulong)ctx->GetU64(3)));
                    ctx->SetU64(4, ctx->GetS64(8) < ctx->GetS64(13) ? 1UL : 0UL);
                    {
                        int shift = (int)((uint)ctx->GetU32(2) & 31);
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(3) >> shift));
                    }
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetU32(7) + (ulong)(long)(int)0), (byte)ctx->GetU32(3));
                    moreBytes = ctx->GetU64(4) != ctx->GetU64(0);
                    ctx->SetS32(7, (int)((uint)ctx->GetS32(7) + (ulong)(long)(int)1));
                } while (moreBytes);
                ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(10) ? 1UL : 0UL);
                ctx->SetU64(3, (ulong)(ctx->GetU64(11) & (ulong)ctx->GetU64(17)));
                if (ctx->GetU64(2) != 0) {
                    ctx->SetU64(9, (ulong)ctx->GetU64(10));
                }
                ctx->SetS32(4, ctx->GetS32(9) >> 3);
                ctx->SetS32(2, (int)((uint)ctx->GetU32(4) << (int)3));
                bool flagClear = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, (int)((uint)ctx->GetS32(10) - (uint)ctx->GetS32(2)));
                if (!flagClear)
                {
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(4)));
                    {
                        int shift = (int)((uint)ctx->GetU32(2) & 31);
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(15) << shift));
                    }
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(4) + (ulong)(long)(int)0)));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) | (ulong)ctx->GetU64(3)));
                    Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetU32(4) + (ulong)(long)(int)0), (byte)ctx->GetU32(2));
                }
                ctx->SetU64(10, ctx->GetU64(12) + ctx->GetU64(0));
                ctx->SetU64(2, (ulong)(ctx->GetS64(10) < (long)(int)256 ? 1UL : 0UL));
                moreEntries = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)((uint)ctx->GetU32(10) << (int)2));
            } while (moreEntries);
            ctx->SetS32(2, 1837);
        }
        else if (ctx->GetS64(16) > (long)0)
        {
            Ps2Memory.Write8(ctx, ram, (uint)((uint)ctx->GetU32(17) + (ulong)(long)(int)0), (byte)ctx->GetU32(0));
            ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + (ulong)(long)(int)1));
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)2157444);
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
            sub_00463750(ctx, ram);
            ctx->SetS32(2, (int)((uint)ctx->GetS32(16) + (ulong)(long)(int)1));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (ulong)(long)(int)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29))));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }
}
