using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Address: 0025_7140
    /// </summary>
    public static unsafe void sub_00257140(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00257140, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        ctx->SetS32(4, ctx->GetS32(20) - ctx->GetS32(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        ctx->SetS32(2, ctx->GetS32(4) >> 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        while (true)
        {
            ctx->SetU64(2, (uint)((ctx->GetS64(2) < (long)29L) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0)) break;
            var bb_0025739c_temp = ctx->GetS64(22) > (long)0L;
            ctx->SetS32(3, (int)(ctx->GetU32(4) >> 31));
            if (!bb_0025739c_temp) break;

            ctx->SetS32(2, ctx->GetS32(4) >> 2);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetS32(17, ctx->GetS32(20) + -4);
            ctx->SetS32(2, (int)(ctx->GetU32(2)) << 2);
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(19));
            var jt_00257180 = ctx->GetU32(21);
            ctx->SetU64(31, 0x002571A4u);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            RuntimeDispatcher.CallIndirect(jt_00257180, ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                var jt_002571d0 = ctx->GetU32(21);
                ctx->SetU64(31, 0x002571DCu);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xfffffffcu));
                RuntimeDispatcher.CallIndirect(jt_002571d0, ctx, ram);
                var bb_002571d0_temp = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                if (!bb_002571d0_temp)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    var jt_00257230 = ctx->GetU32(21);
                    ctx->SetU64(31, 0x002571F0u);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xfffffffcu));
                    RuntimeDispatcher.CallIndirect(jt_00257230, ctx, ram);
                    if (ctx->GetU64(2) == 0ul) ctx->SetU64(17, ctx->GetU64(16));
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                }
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                var jt_0025719c = ctx->GetU32(21);
                ctx->SetU64(31, 0x002571B8u);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xfffffffcu));
                RuntimeDispatcher.CallIndirect(jt_0025719c, ctx, ram);
                var bb_00257198_temp = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                if (!bb_00257198_temp)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    var jt_00257200 = ctx->GetU32(21);
                    ctx->SetU64(31, 0x002571CCu);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xfffffffcu));
                    RuntimeDispatcher.CallIndirect(jt_00257200, ctx, ram);
                    if (ctx->GetU64(2) == 0ul) ctx->SetU64(17, ctx->GetU64(19));
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                }
            }

            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(22, ctx->GetS32(22) + -1);
            ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
            while (true)
            {
                ctx->SetS32(16, ctx->GetS32(16) + -4);
                while (true)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    var jt_00257288 = ctx->GetU32(21);
                    ctx->SetU64(31, 0x0025721Cu);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(jt_00257288, ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true)
                {
                    var jt_002572b0 = ctx->GetU32(21);
                    ctx->SetU64(31, 0x0025723Cu);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(jt_002572b0, ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(16, ctx->GetS32(16) + -4);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                ctx->SetU64(2, (ulong)((ctx->GetU64(17) < ctx->GetU64(16)) ? 1 : 0));
                var bb_002572bc_temp = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                if (bb_002572bc_temp) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                ctx->SetS32(17, ctx->GetS32(17) + 4);
            }

            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0025727Cu);
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            sub_00257140(ctx, ram);
            ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(20) - ctx->GetS32(19));
            ctx->SetS32(2, ctx->GetS32(4) >> 2);
        }

        var bb_002573b0_temp = !(ctx->GetU64(22) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        if (!bb_002573b0_temp)
        {
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002572B4u);
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            sub_00242F68(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(5) - ctx->GetS32(19));
            ctx->SetS32(2, ctx->GetS32(4) >> 2);
            ctx->SetU64(2, (uint)((ctx->GetS64(2) < (long)2L) ? 1 : 0));
            var bb_002573b4_temp = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            if (!bb_002573b4_temp)
            {
                bool bb_0026B448_temp;
                do
                {
                    ctx->SetS32(2, ctx->GetS32(4) >> 2);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    ctx->SetS32(4, ctx->GetS32(5) + -32768);
                    ctx->SetS32(18, ctx->GetS32(2) + -1);
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32764u));
                    ctx->SetS32(16, 2);
                    ctx->SetS32(22, ctx->GetS32(5) + -4);
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(2, (uint)((ctx->GetS64(16) < ctx->GetS64(18)) ? 1 : 0));
                    var bb_002573c4_temp = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32764u, ctx->GetU32(3));
                    if (!bb_002573c4_temp)
                    {
                        bool bb_0026B404_temp;
                        do
                        {
                            ctx->SetS32(2, (int)(ctx->GetU32(16)) << 2);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffcu));
                            var jt_00257414 = ctx->GetU32(21);
                            ctx->SetU64(31, 0x00257314u);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            RuntimeDispatcher.CallIndirect(jt_00257414, ctx, ram);
                            ctx->SetS32(3, ctx->GetS32(16) + -1);
                            ctx->SetS32(5, (int)(ctx->GetU32(17)) << 2);
                            if (ctx->GetU64(2) != 0u) ctx->SetU64(16, ctx->GetU64(3));
                            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(19));
                            ctx->SetS32(2, (int)(ctx->GetU32(16)) << 2);
                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                            ctx->SetS32(3, (int)(ctx->GetU32(17)) << 1);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(16, ctx->GetS32(3) + 2);
                            ctx->SetU64(2, (uint)((ctx->GetS64(16) < ctx->GetS64(18)) ? 1 : 0));
                            bb_0026B404_temp = !(ctx->GetU64(2) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4));
                        } while (bb_0026B404_temp);
                    }

                    var bb_0026B450_temp = !(ctx->GetU64(16) == ctx->GetU64(18));
                    ctx->SetS32(2, ctx->GetS32(17) + -1);
                    if (!bb_0026B450_temp)
                    {
                        ctx->SetS32(2, (int)(ctx->GetU32(16)) << 2);
                        ctx->SetS32(3, (int)(ctx->GetU32(17)) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffcu));
                        ctx->SetS32(17, ctx->GetS32(16) + -1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                        ctx->SetS32(2, ctx->GetS32(17) + -1);
                    }

                    ctx->SetS32(18, ctx->GetS32(2) >> 1);
                    while (true)
                    {
                        var bb_0026B418_temp = ctx->GetS64(17) <= (long)0L;
                        ctx->SetS32(2, (int)(ctx->GetU32(18)) << 2);
                        if (bb_0026B418_temp) break;
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(19));
                        var jt_0026B428 = ctx->GetU32(21);
                        ctx->SetU64(31, 0x002573A8u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        RuntimeDispatcher.CallIndirect(jt_0026B428, ctx, ram);
                        var bb_0026B428_temp = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)(ctx->GetU32(17)) << 2);
                        if (!bb_0026B428_temp) break;
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                        ctx->SetS32(3, ctx->GetS32(17) + -1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                        ctx->SetS32(18, ctx->GetS32(3) >> 1);
                    }

                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)(ctx->GetU32(17)) << 2);
                    ctx->SetS32(4, ctx->GetS32(5) - ctx->GetS32(19));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19));
                    ctx->SetS32(2, ctx->GetS32(4) >> 2);
                    ctx->SetU64(2, (uint)((ctx->GetS64(2) < (long)2L) ? 1 : 0));
                    bb_0026B448_temp = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(20));
                } while (bb_0026B448_temp);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            }
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Address: 0025_7400
    /// </summary>
    public static unsafe void sub_00257400(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00257400, ctx, ram)) return;
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
        ctx->SetS32(2, 0x004b0000);
        ctx->SetS32(8, (int)(ctx->GetU32(7)) << 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 0x00006e30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(8, ctx->GetS32(8) >> 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetU64(31, 0x00257440u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        sub_001DF118(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00257450u);
        ctx->SetS32(5, 2);
        sub_001DF498(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Address: 0025_7468
    /// </summary>
    public static unsafe void sub_00257468(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00257468, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(2, 0x004c0000);
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));
        ctx->SetS32(2, ctx->GetS32(2) + -13624);
        ctx->SetS32(7, (int)(ctx->GetU32(7)) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetS32(7, ctx->GetS32(7) >> 16);
        ctx->SetU64(31, 0x002574A4u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        sub_001DF280(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002574B4u);
        ctx->SetS32(5, 2);
        sub_001DF498(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Address: 0025_74C8
    /// </summary>
    public static unsafe void sub_002574C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002574C8, ctx, ram)) return;
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
        ctx->SetS32(2, 0x004c0000);
        ctx->SetS32(8, (int)(ctx->GetU32(7)) << 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -13624);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(8, ctx->GetS32(8) >> 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetU64(31, 0x00257508u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        sub_001DF118(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00257518u);
        ctx->SetS32(5, 2);
        sub_001DF498(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Address: 0025_7530
    /// </summary>
    public static unsafe void sub_00257530(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00257530, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Address: 0025_7540
    /// </summary>
    public static unsafe void sub_00257540(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00257540, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Address: 0025_7550
    /// </summary>
    public static unsafe void sub_00257550(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00257550, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
