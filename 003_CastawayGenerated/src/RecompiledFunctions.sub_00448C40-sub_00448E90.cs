using System.Runtime.Intrinsics;
using Castaway.Core;

// PS2 MIPS R5900 -> C# Recompiled Functions
// Auto-generated - DO NOT EDIT

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Function: fn_00448C40_0448c40 @ 0x00448c40
        /// </summary>
        public static void sub_00448C40(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00448C40, ctx, ram)) return;

            // Prologue
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
            ctx->SetS32(4, 5832704);
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(5, -65536);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
            ctx->SetS32(4, ctx->GetS32(4) + -6384);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
            ctx->SetU64(31, 0x00448C7CUL);
            ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
            sub_003DCA98(ctx, ram);  // call
            ctx->SetS32(16, 5963776);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294935312U));
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + -31984);
            ctx->SetS32(5, -65536);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            var jalTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x00448CA4UL);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(16));
            RuntimeDispatcher.CallIndirect(jalTarget, ctx, ram);
            ctx->SetS32(3, 5963776);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294935304U));
            ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            bool listEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
            if (!listEmpty)
            {
                bool hasNext;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    hasNext = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                } while (hasNext);
            }
            ctx->SetU64(31, 0x00448CE8UL);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0044DCC8(ctx, ram);  // call
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294935304U));
            bool noEntries = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294935312U));
            if (!noEntries)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x00448D0CUL);
                        sub_004128D0(ctx, ram);  // call
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    }
                    else
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 12, (ushort)ctx->GetU32(2));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                    bool full = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(5) + 4);
                    if (!full)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00448D50UL);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0044DDE8(ctx, ram);  // call
                    }
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294935312U));
            }
            ctx->SetS32(5, ctx->GetS32(19) + -31984);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            var jalTarget_2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00448D74UL);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
            RuntimeDispatcher.CallIndirect(jalTarget_2, ctx, ram);
            ctx->SetU64(31, 0x00448D7CUL);
            ctx->SetS32(4, ctx->GetS32(20) + -6384);
            sub_003DCB78(ctx, ram);  // call
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            bool noItems = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            if (!noItems)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 96));
                    ctx->SetS32(2, ctx->GetS32(2) >> 5);
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                    bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!flagClear)
                    {
                        ctx->SetU64(31, 0x00448DACUL);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00448E90(ctx, ram);  // call
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    if (ctx->GetU64(16) == ctx->GetU64(2))
                    {
                        break;
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            }
            bool nothingToRelease = ctx->GetU64(16) == ctx->GetU64(5);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!nothingToRelease)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x00448DE4UL);
                        ctx->SetS32(6, 1);
                        sub_0040DFA0(ctx, ram);  // call
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    }
                    else
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 12, (ushort)ctx->GetU32(2));
                        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12));
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                            var jalTarget_3 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x00448E18UL);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(jalTarget_3, ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                        }
                    }
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    if (ctx->GetU64(16) == ctx->GetU64(5))
                    {
                        break;
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!atEnd)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            bool noBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            if (!noBuffer)
            {
                ctx->SetU64(31, 0x00448E6CUL);
                sub_003C0540(ctx, ram);  // call
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Function: fn_00448E90_0448e90 @ 0x00448e90
        /// </summary>
        public static void sub_00448E90(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00448E90, ctx, ram)) return;

            // Prologue
            ctx->SetS32(2, 15);
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            {
                int dividend = ctx->GetS32(6);
                int divisor = ctx->GetS32(2);
                if (divisor == 0)
                {
                    ctx->LO = (ulong)(long)((dividend < 0) ? 1 : -1);
                    ctx->HI = (ulong)dividend;
                }
                else if (dividend == int.MinValue && divisor == -1)
                {
                    ctx->LO = 0xFFFFFFFF80000000UL;
                    ctx->HI = 0;
                }
                else
                {
                    ctx->LO = (ulong)(dividend / divisor);
                    ctx->HI = (ulong)(dividend % divisor);
                }
            }
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(5, (int)((uint)ctx->GetU32(5) << 2));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7);
            }
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 76));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->LO);  // mflo
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
            bool tableEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(5) & 255UL);
            bool countLoaded = false;
            if (!tableEmpty)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                bool firstAbove = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                if (!firstAbove)
                {
                    while (true)
                    {
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(7) ? 1 : 0));
                        bool pastEnd = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(4));
                        if (pastEnd)
                        {
                            break;
                        }
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 76));
                            countLoaded = true;
                            break;
                        }
                        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
                    }
                }
            }
            if (!countLoaded)
            {
                ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 76));
            }
            bool notFound = ctx->GetU64(4) == ctx->GetU64(7);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            if (!notFound)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96));
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(8));
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) >> 1);
                ctx->SetU64(3, ctx->GetU64(3) & 1UL);
                bool flagClear = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                if (!flagClear)
                {
                    bool noEntries = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!noEntries)
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                        if (ctx->GetU64(2) != ctx->GetU64(4))
                        {
                            ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            while (true)
                            {
                                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(5) ? 1 : 0));
                                bool pastEnd = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(16));
                                if (pastEnd)
                                {
                                    break;
                                }
                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                if (ctx->GetU64(3) == ctx->GetU64(4))
                                {
                                    break;
                                }
                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                            }
                        }
                    }
                    if (ctx->GetU64(16) == ctx->GetU64(7))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x00448F88UL);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00445BE8(ctx, ram);  // call
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(16) << 2));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 108, (byte)ctx->GetU32(16));
                        ctx->SetS32(4, 5832704);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84));
                        ctx->SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(4, ctx->GetS32(4) + -6384);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 88, (byte)ctx->GetU32(8));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00448FC0UL);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        sub_004127D8(ctx, ram);  // call
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00448FCCUL);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_004473C8(ctx, ram);  // call
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                    }
                }
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
