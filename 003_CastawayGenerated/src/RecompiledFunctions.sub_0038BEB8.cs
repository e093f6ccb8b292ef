using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled PS2 ELF functions. DO NOT EDIT.
/// </summary>
public static partial class RecompiledFunctions
{
    public static unsafe void sub_0038BEB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038BEB8U, ctx, ram)) return;
        ctx->SetS32(Reg.SP, ctx->GetS32(Reg.SP) + -192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 176U, ctx->GetVec(Reg.S0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 144U, ctx->GetVec(Reg.S2));
        ctx->SetU64(Reg.S0, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 160U, ctx->GetVec(Reg.S1));
        ctx->SetU64(Reg.S2, ctx->GetU64(Reg.A0) + ctx->GetU64(Reg.ZERO));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 128U, ctx->GetVec(Reg.S3));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 112U, ctx->GetVec(Reg.S4));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 96U, ctx->GetVec(Reg.S5));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 80U, ctx->GetVec(Reg.S6));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 48U, ctx->GetVec(Reg.S8));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Reg.SP) + 32U, ctx->GetU64(Reg.RA));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 64U, ctx->GetVec(Reg.S7));
        ctx->SetU64(Reg.RA, 3718900UL);
        ctx->SetS32(Reg.S7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S2) + 76U));
        sub_003ACD28(ctx, ram);
        ctx->SetS32(Reg.V1, 13);
        if (ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.V1)) { ctx->SetU64(Reg.RA, 3718920UL); ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2) + ctx->GetU64(Reg.ZERO)); sub_003ACE70(ctx, ram); ctx->SetU64(Reg.S0, (ulong)(ctx->GetU64(Reg.V0) < 1UL ? 1 : 0)); }
        bool skipToEpilogue = false;
        if (!(ctx->GetU64(Reg.S0) == ctx->GetU64(Reg.ZERO)))
        {
            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S2) + 76U));
        }
        else
        {
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2) + ctx->GetU64(Reg.ZERO));
            ctx->SetU64(Reg.RA, 3718944UL);
            ctx->SetU64(Reg.S0, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(Reg.V1, 18);
            if (ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.V1)) { ctx->SetU64(Reg.RA, 3718964UL); ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2) + ctx->GetU64(Reg.ZERO)); sub_003ACE70(ctx, ram); ctx->SetU64(Reg.S0, (ulong)(ctx->GetU64(Reg.V0) < 1UL ? 1 : 0)); }
            bool notMatched = ctx->GetU64(Reg.S0) == ctx->GetU64(Reg.ZERO);
            ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 176U));
            if (notMatched)
                skipToEpilogue = true;
            else
                ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S2) + 76U));
        }
        if (!skipToEpilogue)
        {
            ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 44U));
            bool alreadyLinked = !(ctx->GetU64(Reg.V1) == ctx->GetU64(Reg.ZERO));
            ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 176U));
            if (!alreadyLinked)
            {
                ctx->SetS32(Reg.S4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S7) + 8U));
                ctx->SetS32(Reg.V0, 5439488);
                ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 4294940956U));
                ctx->SetS32(Reg.A1, 36);
                ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S4) + 4U));
                ctx->SetU64(Reg.RA, 3719020UL);
                ctx->SetS32(Reg.S1, ctx->GetS32(Reg.V0) + 8);
                sub_003ACFC8(ctx, ram);
                ctx->SetU64(Reg.S0, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
                ctx->SetS32(Reg.A1, 28);
                ctx->SetU64(Reg.RA, 3719036UL);
                ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S0) + ctx->GetU64(Reg.ZERO));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(Reg.V1, 5177344);
                ctx->SetS32(Reg.A0, ctx->GetS32(Reg.S0) + 12);
                ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + 4928);
                ctx->SetS32(Reg.A1, 8);
                ctx->SetU64(Reg.RA, 3719060UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S0) + 8U, ctx->GetU32(Reg.V1));
                sub_003A2418(ctx, ram);
                ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0)));
                ctx->SetS32(Reg.V0, 5177344);
                ctx->SetS32(Reg.V1, -33);
                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + 17600);
                ctx->SetU64(Reg.A0, ctx->GetU64(Reg.A0) & ctx->GetU64(Reg.V1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S0) + 8U, ctx->GetU32(Reg.V0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S0) + 0U, ctx->GetU32(Reg.A0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S0) + 32U, ctx->GetU32(Reg.ZERO));
                bool s0IsNull = ctx->GetU64(Reg.S0) == ctx->GetU64(Reg.ZERO);
                ctx->SetS32(Reg.S3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S7) + 12U));
                if (!s0IsNull)
                {
                    ctx->SetS32(Reg.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V0) + 8U));
                    ctx->SetS32(Reg.A1, 5111808);
                    ctx->SetS32(Reg.A2, 5111808);
                    ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 12U));
                    ctx->SetS32(Reg.A0, ctx->GetS32(Reg.S0) + ctx->GetS32(Reg.A0));
                    ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + 10496);
                    ctx->SetS32(Reg.A2, ctx->GetS32(Reg.A2) + 10368);
                    uint addr_3719136 = ctx->GetU32(Reg.V0);
                    ctx->SetU64(Reg.RA, 3719136UL);
                    ctx->SetS32(Reg.A3, 102);
                    RuntimeDispatcher.CallIndirect(addr_3719136, ctx, ram);
                }
                ctx->SetS32(Reg.T0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S3) + 12U));
                bool t0IsNull = ctx->GetU64(Reg.T0) == ctx->GetU64(Reg.ZERO);
                ctx->SetS32(Reg.A1, 5111808);
                if (!t0IsNull)
                {
                    ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.T0) + 8U));
                    ctx->SetS32(Reg.A2, 5111808);
                    ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + 10496);
                    ctx->SetS32(Reg.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V1) + 16U));
                    ctx->SetS32(Reg.A2, ctx->GetS32(Reg.A2) + 10368);
                    ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V1) + 20U));
                    ctx->SetS32(Reg.A3, 103);
                    uint addr_3719184 = ctx->GetU32(Reg.V0);
                    ctx->SetU64(Reg.RA, 3719184UL);
                    ctx->SetS32(Reg.A0, ctx->GetS32(Reg.T0) + ctx->GetS32(Reg.A0));
                    RuntimeDispatcher.CallIndirect(addr_3719184, ctx, ram);
                }
                ctx->SetS32(Reg.V0, 4849664);
                ctx->SetS32(Reg.A1, 5439488);
                ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 4294964684U));
                ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + -21480);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S3) + 12U, ctx->GetU32(Reg.S0));
                ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + 376);
                ctx->SetU64(Reg.RA, 3719216UL);
                ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + 12);
                sub_003A2AB8(ctx, ram);
                ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 8U));
                ctx->SetS32(Reg.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V1) + 32U));
                ctx->SetS32(Reg.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V1) + 36U));
                uint addr_3719236 = ctx->GetU32(Reg.A1);
                ctx->SetU64(Reg.RA, 3719236UL);
                ctx->SetS32(Reg.A0, ctx->GetS32(Reg.V0) + ctx->GetS32(Reg.A0));
                RuntimeDispatcher.CallIndirect(addr_3719236, ctx, ram);
                ctx->SetS32(Reg.S0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 12U));
                bool s0IsNullAgain = ctx->GetU64(Reg.S0) == ctx->GetU64(Reg.ZERO);
                ctx->SetS32(Reg.S3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S7) + 12U));
                if (!s0IsNullAgain)
                {
                    ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0) + 8U));
                    ctx->SetS32(Reg.A1, 5111808);
                    ctx->SetS32(Reg.A2, 5111808);
                    ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + 10320);
                    ctx->SetS32(Reg.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V1) + 8U));
                    ctx->SetS32(Reg.A2, ctx->GetS32(Reg.A2) + 10368);
                    ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V1) + 12U));
                    ctx->SetS32(Reg.A3, 80);
                    uint addr_3719288 = ctx->GetU32(Reg.V0);
                    ctx->SetU64(Reg.RA, 3719288UL);
                    ctx->SetS32(Reg.A0, ctx->GetS32(Reg.S0) + ctx->GetS32(Reg.A0));
                    RuntimeDispatcher.CallIndirect(addr_3719288, ctx, ram);
                }
                ctx->SetS32(Reg.T0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S3) + 8U));
                bool t0IsNullAgain = ctx->GetU64(Reg.T0) == ctx->GetU64(Reg.ZERO);
                ctx->SetS32(Reg.A1, 5111808);
                if (!t0IsNullAgain)
                {
                    ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.T0) + 8U));
                    ctx->SetS32(Reg.A2, 5111808);
                    ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + 10320);
                    ctx->SetS32(Reg.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V1) + 16U));
                    ctx->SetS32(Reg.A2, ctx->GetS32(Reg.A2) + 10368);
                    ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V1) + 20U));
                    ctx->SetS32(Reg.A3, 81);
                    uint addr_3719336 = ctx->GetU32(Reg.V0);
                    ctx->SetU64(Reg.RA, 3719336UL);
                    ctx->SetS32(Reg.A0, ctx->GetS32(Reg.T0) + ctx->GetS32(Reg.A0));
                    RuntimeDispatcher.CallIndirect(addr_3719336, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S3) + 8U, ctx->GetU32(Reg.S0));
                ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 40U));
                bool noEntries = ctx->GetS64(Reg.V0) <= 0;
                ctx->SetU64(Reg.S3, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                if (!noEntries)
                {
                    ctx->SetS32(Reg.V1, 5111808);
                    ctx->SetS32(Reg.S6, -2162688);
                    ctx->SetS32(Reg.S8, ctx->GetS32(Reg.V1) + 11280);
                    ctx->SetU64(Reg.A2, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                    ctx->SetU64(Reg.S6, ctx->GetU64(Reg.S6) | 65535UL);
                    ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 44U));
                    while (true)
                    {
                        ctx->SetS32(Reg.V1, (int)(ctx->GetU32(Reg.A2) << 3));
                        ctx->SetS32(Reg.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 16U));
                        ctx->SetS32(Reg.A0, ctx->GetS32(Reg.V1) + ctx->GetS32(Reg.A0));
                        ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A0) + 4U));
                        ctx->SetS32(Reg.V0, (int)(ctx->GetU32(Reg.V0) << 2));
                        ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + ctx->GetS32(Reg.A1));
                        ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0)));
                        if (!(ctx->GetU64(Reg.S4) == ctx->GetU64(Reg.V1)))
                        {
                            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 40U));
                        }
                        else
                        {
                            ctx->SetS32(Reg.S0, 5439488);
                            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0) + 4294945796U));
                            bool v0IsNull = ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.ZERO);
                            ctx->SetU64(Reg.S5, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                            if (!v0IsNull)
                            {
                                ctx->SetS32(Reg.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A0)));
                                ctx->SetU64(Reg.RA, 3719440UL);
                                ctx->SetU64(Reg.A0, ctx->GetU64(Reg.SP) + ctx->GetU64(Reg.ZERO));
                                sub_003B5168(ctx, ram);
                                ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0) + 4294945796U));
                                ctx->SetU64(Reg.RA, 3719452UL);
                                ctx->SetU64(Reg.A1, ctx->GetU64(Reg.SP) + ctx->GetU64(Reg.ZERO));
                                sub_003A2AB8(ctx, ram);
                                ctx->SetS32(Reg.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.SP)));
                                ctx->SetU64(Reg.S5, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
                                ctx->SetZ32(Reg.V0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.A1)));
                                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + -1);
                                ctx->SetU64(Reg.V1, ctx->GetU64(Reg.V0) & 65535UL);
                                bool stillReferenced = !(ctx->GetU64(Reg.V1) == ctx->GetU64(Reg.ZERO));
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(Reg.A1), (ushort)ctx->GetU32(Reg.V0));
                                if (!stillReferenced)
                                {
                                    ctx->SetZ32(Reg.A2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.A1) + 4U));
                                    ctx->SetS32(Reg.V0, 5439488);
                                    ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 4294940952U));
                                    ctx->SetU64(Reg.RA, 3719500UL);
                                    ctx->SetS32(Reg.A2, ctx->GetS32(Reg.A2) + 9);
                                    sub_003AD7F8(ctx, ram);
                                }
                            }
                            if (ctx->GetU64(Reg.S5) == ctx->GetU64(Reg.ZERO)) break;
                            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S5)));
                            ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) >> 4);
                            ctx->SetU64(Reg.V0, ctx->GetU64(Reg.V0) & 1UL);
                            if (ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.ZERO)) break;
                            ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S5) + 8U));
                            ctx->SetS32(Reg.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V1) + 32U));
                            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V1) + 36U));
                            uint addr_3719548 = ctx->GetU32(Reg.V0);
                            ctx->SetU64(Reg.RA, 3719548UL);
                            ctx->SetS32(Reg.A0, ctx->GetS32(Reg.S5) + ctx->GetS32(Reg.A0));
                            RuntimeDispatcher.CallIndirect(addr_3719548, ctx, ram);
                            ctx->SetS32(Reg.S0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 12U));
                            if (ctx->GetU64(Reg.S0) == ctx->GetU64(Reg.ZERO))
                            {
                                ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2) + ctx->GetU64(Reg.ZERO));
                            }
                            else
                            {
                                ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0)));
                                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) >> 4);
                                ctx->SetU64(Reg.V0, ctx->GetU64(Reg.V0) & 1UL);
                                bool flagClear = ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.ZERO);
                                ctx->SetS32(Reg.V0, 5111808);
                                if (!flagClear)
                                {
                                    ctx->SetS32(Reg.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0) + 8U));
                                    ctx->SetS32(Reg.S4, ctx->GetS32(Reg.V0) + 10320);
                                    ctx->SetS32(Reg.V1, 5111808);
                                    ctx->SetS32(Reg.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.A1) + 8U));
                                    ctx->SetS32(Reg.S3, ctx->GetS32(Reg.V1) + 10368);
                                    ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A1) + 12U));
                                    ctx->SetU64(Reg.A2, ctx->GetU64(Reg.S3) + ctx->GetU64(Reg.ZERO));
                                    ctx->SetS32(Reg.S1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S7) + 12U));
                                    ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S4) + ctx->GetU64(Reg.ZERO));
                                    ctx->SetS32(Reg.A0, ctx->GetS32(Reg.S0) + ctx->GetS32(Reg.A0));
                                    uint addr_3719628 = ctx->GetU32(Reg.V0);
                                    ctx->SetU64(Reg.RA, 3719628UL);
                                    ctx->SetS32(Reg.A3, 80);
                                    RuntimeDispatcher.CallIndirect(addr_3719628, ctx, ram);
                                    ctx->SetS32(Reg.T0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 8U));
                                    bool previousIsNull = ctx->GetU64(Reg.T0) == ctx->GetU64(Reg.ZERO);
                                    ctx->SetU64(Reg.A2, ctx->GetU64(Reg.S3) + ctx->GetU64(Reg.ZERO));
                                    if (!previousIsNull)
                                    {
                                        ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.T0) + 8U));
                                        ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S4) + ctx->GetU64(Reg.ZERO));
                                        ctx->SetS32(Reg.A3, 81);
                                        ctx->SetS32(Reg.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V0) + 16U));
                                        ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 20U));
                                        uint addr_3719668 = ctx->GetU32(Reg.V1);
                                        ctx->SetU64(Reg.RA, 3719668UL);
                                        ctx->SetS32(Reg.A0, ctx->GetS32(Reg.T0) + ctx->GetS32(Reg.A0));
                                        RuntimeDispatcher.CallIndirect(addr_3719668, ctx, ram);
                                    }
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S1) + 8U, ctx->GetU32(Reg.S0));
                                }
                                ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2) + ctx->GetU64(Reg.ZERO));
                            }
                            ctx->SetU64(Reg.RA, 3719684UL);
                            ctx->SetS32(Reg.S1, 5439488);
                            sub_0038CE30(ctx, ram);
                            ctx->SetS32(Reg.S0, ctx->GetS32(Reg.S1) + -26280);
                            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S2) + 8U));
                            ctx->SetS32(Reg.A1, 1);
                            ctx->SetS32(Reg.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V0) + 56U));
                            ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 60U));
                            uint addr_3719712 = ctx->GetU32(Reg.V1);
                            ctx->SetU64(Reg.RA, 3719712UL);
                            ctx->SetS32(Reg.A0, ctx->GetS32(Reg.S2) + ctx->GetS32(Reg.A0));
                            RuntimeDispatcher.CallIndirect(addr_3719712, ctx, ram);
                            ctx->SetS32(Reg.S3, ctx->GetS32(Reg.SP) + 16);
                            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S0) + ctx->GetU64(Reg.ZERO));
                            ctx->SetU64(Reg.RA, 3719728UL);
                            ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S3) + ctx->GetU64(Reg.ZERO));
                            sub_003685C0(ctx, ram);
                            ctx->SetU64(Reg.S4, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
                            ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0) + 12U));
                            ctx->SetS32(Reg.V0, 5439488);
                            ctx->SetU64(Reg.A2, ctx->GetU64(Reg.S8) + ctx->GetU64(Reg.ZERO));
                            ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + -26268);
                            ctx->SetS32(Reg.A3, 120);
                            ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 8U));
                            ctx->SetS32(Reg.V0, 5111808);
                            ctx->SetS32(Reg.A1, ctx->GetS32(Reg.V0) + 13288);
                            ctx->SetS32(Reg.V0, (int)(ctx->GetU32(Reg.V1) << 2));
                            ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + ctx->GetS32(Reg.A0));
                            ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.V0) + 0U, ctx->GetU32(Reg.S2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S0) + 12U, ctx->GetU32(Reg.V1));
                            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S2) + 8U));
                            ctx->SetS32(Reg.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V0) + 8U));
                            ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 12U));
                            uint addr_3719804 = ctx->GetU32(Reg.V1);
                            ctx->SetU64(Reg.RA, 3719804UL);
                            ctx->SetS32(Reg.A0, ctx->GetS32(Reg.S2) + ctx->GetS32(Reg.A0));
                            RuntimeDispatcher.CallIndirect(addr_3719804, ctx, ram);
                            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S2) + 92U));
                            ctx->SetS32(Reg.V1, 2097152);
                            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S0) + ctx->GetU64(Reg.ZERO));
                            ctx->SetU64(Reg.A2, ctx->GetU64(Reg.S5) + ctx->GetU64(Reg.ZERO));
                            ctx->SetU64(Reg.V0, ctx->GetU64(Reg.V0) & ctx->GetU64(Reg.S6));
                            ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S2) + ctx->GetU64(Reg.ZERO));
                            ctx->SetU64(Reg.V0, ctx->GetU64(Reg.V0) | ctx->GetU64(Reg.V1));
                            ctx->SetU64(Reg.A3, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                            ctx->SetU64(Reg.RA, 3719844UL);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S2) + 92U, ctx->GetU32(Reg.V0));
                            sub_00367E70(ctx, ram);
                            ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S2) + 92U));
                            ctx->SetS32(Reg.A0, 5111808);
                            ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A0) + 11240);
                            ctx->SetU64(Reg.A2, ctx->GetU64(Reg.S8) + ctx->GetU64(Reg.ZERO));
                            ctx->SetU64(Reg.V1, ctx->GetU64(Reg.V1) & ctx->GetU64(Reg.S6));
                            ctx->SetS32(Reg.A0, 5439488);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S2) + 92U, ctx->GetU32(Reg.V1));
                            ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + -26268);
                            ctx->SetS32(Reg.A3, 126);
                            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0) + 12U));
                            ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A0) + 8U));
                            ctx->SetS32(Reg.V0, (int)(ctx->GetU32(Reg.V0) << 2));
                            ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + ctx->GetS32(Reg.V1));
                            ctx->SetS32(Reg.T0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 4294967292U));
                            ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.T0) + 8U));
                            ctx->SetS32(Reg.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V1) + 16U));
                            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V1) + 20U));
                            uint addr_3719920 = ctx->GetU32(Reg.V0);
                            ctx->SetU64(Reg.RA, 3719920UL);
                            ctx->SetS32(Reg.A0, ctx->GetS32(Reg.T0) + ctx->GetS32(Reg.A0));
                            RuntimeDispatcher.CallIndirect(addr_3719920, ctx, ram);
                            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0) + 12U));
                            ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 4294941016U));
                            ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + -1);
                            bool nothingPending = ctx->GetS64(Reg.V1) <= 0;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S0) + 12U, ctx->GetU32(Reg.V0));
                            if (!nothingPending)
                            {
                                ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0) + 8U));
                                ctx->SetS32(Reg.V1, (int)(ctx->GetU32(Reg.V1) << 2));
                                ctx->SetS32(Reg.A0, 5111808);
                                ctx->SetS32(Reg.A3, 160);
                                ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + ctx->GetS32(Reg.V0));
                                ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A0) + 12568);
                                ctx->SetS32(Reg.T0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V1) + 4294967292U));
                                ctx->SetS32(Reg.A0, 5111808);
                                ctx->SetS32(Reg.A2, ctx->GetS32(Reg.A0) + 12408);
                                ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.T0) + 8U));
                                ctx->SetS32(Reg.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V0) + 16U));
                                ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 20U));
                                uint addr_3719996 = ctx->GetU32(Reg.V1);
                                ctx->SetU64(Reg.RA, 3719996UL);
                                ctx->SetS32(Reg.A0, ctx->GetS32(Reg.T0) + ctx->GetS32(Reg.A0));
                                RuntimeDispatcher.CallIndirect(addr_3719996, ctx, ram);
                                ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 4294941016U));
                                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + -1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S1) + 4294941016U, ctx->GetU32(Reg.V0));
                            }
                            ctx->SetU64(Reg.A2, ctx->GetU64(Reg.S3) + ctx->GetU64(Reg.ZERO));
                            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S0) + ctx->GetU64(Reg.ZERO));
                            ctx->SetU64(Reg.RA, 3720024UL);
                            ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S4) + ctx->GetU64(Reg.ZERO));
                            sub_003685E0(ctx, ram);
                            ctx->SetU64(Reg.RA, 3720032UL);
                            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2) + ctx->GetU64(Reg.ZERO));
                            sub_0038BDA8(ctx, ram);
                            ctx->SetU64(Reg.S3, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
                            break;
                        }
                        ctx->SetS32(Reg.A2, ctx->GetS32(Reg.A2) + 1);
                        ctx->SetU64(Reg.V0, (ulong)(ctx->GetS64(Reg.A2) < ctx->GetS64(Reg.V0) ? 1 : 0));
                        if (ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.ZERO)) break;
                        ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 44U));
                    }
                }
                bool resultIsNull = ctx->GetU64(Reg.S3) == ctx->GetU64(Reg.ZERO);
                ctx->SetS32(Reg.V1, 5439488);
                if (!resultIsNull)
                {
                    ctx->SetU64(Reg.A0, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                    ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V1) + 4294940984U));
                    ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + 32);
                    ctx->SetZ32(Reg.A1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V0) + 2U));
                    bool tableEmpty = ctx->GetU64(Reg.A1) == ctx->GetU64(Reg.ZERO);
                    ctx->SetU64(Reg.A2, ctx->GetU64(Reg.V1) + ctx->GetU64(Reg.ZERO));
                    bool found = false;
                    if (!tableEmpty)
                    {
                        ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 4U));
                        bool more;
                        do
                        {
                            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V1)));
                            if (!(ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.S2)))
                            {
                                ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + 1);
                            }
                            else
                            {
                                ctx->SetS32(Reg.V0, 1);
                                found = true;
                                break;
                            }
                            ctx->SetU64(Reg.V0, (ulong)(ctx->GetS64(Reg.A0) < ctx->GetS64(Reg.A1) ? 1 : 0));
                            more = !(ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.ZERO));
                            ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + 4);
                        } while (more);
                    }
                    if (!found)
                        ctx->SetU64(Reg.V0, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                    bool alreadyInTable = !(ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.ZERO));
                    ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 176U));
                    if (alreadyInTable)
                    {
                        skipToEpilogue = true;
                    }
                    else
                    {
                        ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A2) + 4294940984U));
                        ctx->SetZ32(Reg.V0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V1) + 32U));
                        ctx->SetS32(Reg.A1, ctx->GetS32(Reg.V1) + 32);
                        ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + 1);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(Reg.V1) + 32U, (ushort)ctx->GetU32(Reg.V0));
                        ctx->SetS32(Reg.A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A1) + 4U));
                        ctx->SetU64(Reg.A0, ctx->GetU64(Reg.V0) & 65535UL);
                        ctx->SetS32(Reg.V0, (int)(ctx->GetU32(Reg.A0) << 2));
                        ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + ctx->GetS32(Reg.A2));
                        ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0)));
                        if (ctx->GetU64(Reg.V1) == ctx->GetU64(Reg.ZERO))
                        {
                            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A1) + 4U));
                        }
                        else
                        {
                            ctx->SetZ32(Reg.A3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.A1) + 2U));
                            ctx->SetU64(Reg.V0, (ulong)(ctx->GetS64(Reg.A0) < ctx->GetS64(Reg.A3) ? 1 : 0));
                            bool slotOccupied;
                            do
                            {
                                if (ctx->GetU64(Reg.V0) == 0UL)
                                    ctx->SetU64(Reg.A0, ctx->GetU64(Reg.ZERO));
                                ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + 1);
                                ctx->SetS32(Reg.V0, (int)(ctx->GetU32(Reg.A0) << 2));
                                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + ctx->GetS32(Reg.A2));
                                ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0)));
                                slotOccupied = !(ctx->GetU64(Reg.V1) == ctx->GetU64(Reg.ZERO));
                                ctx->SetU64(Reg.V0, (ulong)(ctx->GetS64(Reg.A0) < ctx->GetS64(Reg.A3) ? 1 : 0));
                            } while (slotOccupied);
                            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A1) + 4U));
                        }
                        ctx->SetS32(Reg.V1, (int)(ctx->GetU32(Reg.A0) << 2));
                        ctx->SetS32(Reg.A1, 5111808);
                        ctx->SetS32(Reg.A2, 5111808);
                        ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + ctx->GetS32(Reg.V0));
                        ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + 13344);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.V1) + 0U, ctx->GetU32(Reg.S2));
                        ctx->SetS32(Reg.A2, ctx->GetS32(Reg.A2) + 12904);
                        ctx->SetS32(Reg.A3, 56);
                        ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S2) + 8U));
                        ctx->SetS32(Reg.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V0) + 8U));
                        ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 12U));
                        uint addr_3720284 = ctx->GetU32(Reg.V1);
                        ctx->SetU64(Reg.RA, 3720284UL);
                        ctx->SetS32(Reg.A0, ctx->GetS32(Reg.S2) + ctx->GetS32(Reg.A0));
                        RuntimeDispatcher.CallIndirect(addr_3720284, ctx, ram);
                    }
                }
                if (!skipToEpilogue)
                    ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 176U));
            }
        }
        ctx->SetVec(Reg.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 160U));
        ctx->SetVec(Reg.S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 144U));
        ctx->SetVec(Reg.S3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 128U));
        ctx->SetVec(Reg.S4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 112U));
        ctx->SetVec(Reg.S5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 96U));
        ctx->SetVec(Reg.S6, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 80U));
        ctx->SetVec(Reg.S7, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 64U));
        ctx->SetVec(Reg.S8, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 48U));
        ctx->SetU64(Reg.RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Reg.SP) + 32U));
        ctx->SetS32(Reg.SP, ctx->GetS32(Reg.SP) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Reg.RA));
        return;
    }
}
