using System.Runtime.Intrinsics;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

// This file is generated. Do not edit manually.

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002F8B90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002f8b90, ctx, ram)) return;
        bool taken;
        bool again;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -192));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
        ctx->SetS32(16, unchecked((int)((uint)0xaaaa << 16)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
        ctx->SetU64(16, (ctx->GetU64(16) | 0xaaabUL));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
        ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
        ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
        ctx->SetU64(21, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(3)));
        {
            long result = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
            ctx->LO = unchecked((ulong)(int)result);
            ctx->HI = unchecked((ulong)(int)(result >> 32));
            ctx->SetS32(2, unchecked((int)result));
        }
        ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(19) ? 1UL : 0UL));
        taken = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(7));
        if (!taken)
        {
            taken = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(7) + ctx->GetU64(0)));
            if (taken) goto L_002f8ed0;
            ctx->SetU64(31, 0x002f8bfcUL);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_00248AD0(ctx, ram);
            ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
            ctx->SetS32(2, unchecked(ctx->GetS32(18) - ctx->GetS32(21)));
            {
                long result = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
                ctx->LO = unchecked((ulong)(int)result);
                ctx->HI = unchecked((ulong)(int)(result >> 32));
                ctx->SetS32(22, unchecked((int)result));
            }
            ctx->SetU64(3, (ctx->GetU64(19) < ctx->GetU64(22) ? 1UL : 0UL));
            taken = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)(uint)((uint)ctx->GetU32(19) << (int)(0x1 & 0x1F))));
            if (!taken)
            {
                ctx->SetU64(22, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(3, unchecked(ctx->GetS32(2) + ctx->GetS32(19)));
                ctx->SetU64(23, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(16, unchecked(ctx->GetS32(18) - ctx->GetS32(3)));
                taken = ctx->GetU64(16) == ctx->GetU64(18);
                ctx->SetU64(17, (ctx->GetU64(18) + ctx->GetU64(0)));
                if (!taken)
                {
                    do
                    {
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x002f8c3cUL);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00248AD0(ctx, ram);
                        ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 3)));
                        again = ctx->GetU64(16) != ctx->GetU64(22);
                        ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + 3)));
                    } while (again);
                }
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(23) + ctx->GetS32(19))));
                ctx->SetS32(16, unchecked(ctx->GetS32(18) - ctx->GetS32(3)));
                ctx->SetU64(17, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(3))));
                taken = ctx->GetU64(16) == ctx->GetU64(21);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetU32(2));
                if (!taken)
                {
                    ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + -3)));
                    do
                    {
                        ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + -3)));
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x002f8c78UL);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00248C08(ctx, ram);
                        again = ctx->GetU64(16) != ctx->GetU64(21);
                        ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + -3)));
                    } while (again);
                }
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(23) + ctx->GetS32(19))));
                ctx->SetU64(18, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetS32(17, unchecked(ctx->GetS32(2) + ctx->GetS32(21)));
                taken = ctx->GetU64(21) == ctx->GetU64(17);
                ctx->SetU64(16, (ctx->GetU64(21) + ctx->GetU64(0)));
                if (taken) goto L_002f8d60;
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                do
                {
                    ctx->SetU64(31, 0x002f8ca0UL);
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_00248C08(ctx, ram);
                    ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 3)));
                    again = ctx->GetU64(16) != ctx->GetU64(17);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                } while (again);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                goto L_002f8d64;
            }
            ctx->SetS32(16, unchecked(ctx->GetS32(19) - ctx->GetS32(22)));
            ctx->SetU64(23, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(19, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(17, (ctx->GetU64(18) + ctx->GetU64(0)));
            taken = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetS32(30, unchecked((int)(uint)((uint)ctx->GetU32(22) << (int)(0x1 & 0x1F))));
            if (!taken)
            {
                do
                {
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x002f8cdcUL);
                    ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0)));
                    sub_00248AD0(ctx, ram);
                    ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + -1)));
                    again = ctx->GetU64(16) != ctx->GetU64(0);
                    ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + 3)));
                } while (again);
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
            ctx->SetS32(2, unchecked((int)(uint)((uint)ctx->GetU32(19) << (int)(0x1 & 0x1F))));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(19)));
            ctx->SetU64(16, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
            ctx->SetU64(19, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(17, (ctx->GetU64(3) + ctx->GetU64(0)));
            taken = ctx->GetU64(21) == ctx->GetU64(18);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetU32(3));
            if (!taken)
            {
                do
                {
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x002f8d1cUL);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00248AD0(ctx, ram);
                    ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 3)));
                    again = ctx->GetU64(16) != ctx->GetU64(19);
                    ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + 3)));
                } while (again);
            }
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(30) + ctx->GetS32(22))));
            ctx->SetU64(17, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(16, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(3))));
            taken = ctx->GetU64(21) == ctx->GetU64(18);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetU32(2));
            if (!taken)
            {
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                do
                {
                    ctx->SetU64(31, 0x002f8d50UL);
                    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00248C08(ctx, ram);
                    ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 3)));
                    again = ctx->GetU64(16) != ctx->GetU64(18);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                } while (again);
            }
            L_002f8d60:
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            L_002f8d64:
            ctx->SetU64(31, 0x002f8d6cUL);
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(0) + 2)));
            sub_00248BE0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            goto L_002f8ed4;
        }
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(0) + 1)));
        ctx->SetS32(2, unchecked(ctx->GetS32(3) - ctx->GetS32(2)));
        {
            long result = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
            ctx->LO = unchecked((ulong)(int)result);
            ctx->HI = unchecked((ulong)(int)(result >> 32));
            ctx->SetS32(2, unchecked((int)result));
        }
        ctx->SetS32(5, unchecked((int)(uint)((uint)ctx->GetU32(2) << (int)(0x1 & 0x1F))));
        ctx->SetS32(6, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(19))));
        if (ctx->GetU64(2) != 0x0)
        {
            ctx->SetU64(4, ctx->GetU64(5));
        }
        ctx->SetU64(3, (ctx->GetU64(6) < ctx->GetU64(4) ? 1UL : 0UL));
        if (ctx->GetU64(3) == 0x0)
        {
            ctx->SetU64(4, ctx->GetU64(6));
        }
        taken = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(4));
        if (!taken)
        {
            ctx->SetS32(2, unchecked((int)(uint)((uint)ctx->GetU32(4) << (int)(0x1 & 0x1F))));
            ctx->SetS32(5, unchecked((int)((uint)0x4d << 16)));
            ctx->SetS32(8, unchecked((int)((uint)0x4d << 16)));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 17456)));
            ctx->SetS32(8, unchecked((int)(ctx->GetS32(8) + 17464)));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(4))));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(9, unchecked((int)(ctx->GetS32(0) + 209)));
            ctx->SetU64(31, 0x002f8dccUL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(2));
            sub_003C0748(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            goto L_002f8ddc;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
        ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
        L_002f8ddc:
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
        ctx->SetU64(18, (ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetU64(17, (ctx->GetU64(30) + ctx->GetU64(0)));
        taken = ctx->GetU64(16) == ctx->GetU64(21);
        ctx->SetS32(23, unchecked((int)(uint)((uint)ctx->GetU32(19) << (int)(0x1 & 0x1F))));
        if (!taken)
        {
            do
            {
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x002f8dfcUL);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_00248AD0(ctx, ram);
                ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 3)));
                again = ctx->GetU64(16) != ctx->GetU64(18);
                ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + 3)));
            } while (again);
        }
        ctx->SetU64(22, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(17, (ctx->GetU64(19) + ctx->GetU64(0)));
        taken = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetU64(16, (ctx->GetU64(22) + ctx->GetU64(0)));
        if (!taken)
        {
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16)));
            do
            {
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + -1)));
                ctx->SetU64(31, 0x002f8e30UL);
                ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 3)));
                sub_00248AD0(ctx, ram);
                again = ctx->GetU64(17) != ctx->GetU64(0);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16)));
            } while (again);
        }
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(23) + ctx->GetS32(19))));
        ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
        ctx->SetU64(16, (ctx->GetU64(21) + ctx->GetU64(0)));
        taken = ctx->GetU64(16) == ctx->GetU64(18);
        ctx->SetS32(17, unchecked((int)(ctx->GetS32(22) + ctx->GetS32(2))));
        if (!taken)
        {
            do
            {
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x002f8e5cUL);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_00248AD0(ctx, ram);
                ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 3)));
                again = ctx->GetU64(16) != ctx->GetU64(18);
                ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + 3)));
            } while (again);
        }
        ctx->SetU64(18, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
        ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(17) ? 1UL : 0UL));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
        }
        else
        {
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            do
            {
                ctx->SetU64(31, 0x002f8e90UL);
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(0) + 2)));
                sub_00248BE0(ctx, ram);
                ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 3)));
                ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(17) ? 1UL : 0UL));
                again = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            } while (again);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
        }
        taken = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24)));
        if (!taken)
        {
            ctx->SetU64(31, 0x002f8eb4UL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24)));
        }
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetU32(18));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(4))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(30));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(30) + ctx->GetS32(2))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8, ctx->GetU32(2));
        L_002f8ed0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        L_002f8ed4:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 192)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002F8F00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002f8f00, ctx, ram)) return;
        bool taken;
        bool again;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(19)));
        ctx->SetS32(2, unchecked((ctx->GetS32(2) >> (int)(0x2 & 0x1F))));
        ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(5) ? 1UL : 0UL));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        else
        {
            taken = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
            if (!taken)
            {
                ctx->SetS32(2, unchecked((int)(uint)((uint)ctx->GetU32(5) << (int)(0x2 & 0x1F))));
                ctx->SetS32(8, unchecked((int)((uint)0x4d << 16)));
                ctx->SetS32(5, unchecked((int)((uint)0x4d << 16)));
                ctx->SetS32(8, unchecked((int)(ctx->GetS32(8) + 17464)));
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 17456)));
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(9, unchecked((int)(ctx->GetS32(0) + 209)));
                ctx->SetU64(31, 0x002f8f70UL);
                ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003C0748(ctx, ram);
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                goto L_002f8f80;
            }
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            L_002f8f80:
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002f8f90UL);
            ctx->SetS32(6, unchecked(ctx->GetS32(20) - ctx->GetS32(5)));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }
            else
            {
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 4)));
                do
                {
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
                    again = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 4)));
                } while (again);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
            }
            else
            {
                ctx->SetU64(31, 0x002f8fd4UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
            }
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(18))));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(17));
            ctx->SetS32(2, unchecked((ctx->GetS32(2) >> (int)(0x2 & 0x1F))));
            ctx->SetS32(2, unchecked((int)(uint)((uint)ctx->GetU32(2) << (int)(0x2 & 0x1F))));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(2))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 96)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
