using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Generated recompiled MIPS functions.
    /// Do not edit by hand.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        // Function: 00102960
        public static unsafe void sub_00102960(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00102960U, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -112);
            ctx->SetS32(2, 4915200);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
            ctx->SetS32(2, ctx->GetS32(2) + -31064);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(21));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148U));
            var bcond10 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
            if (!bcond10)
            {
                ctx->SetU64(31, 1059236UL);
                sub_00348D30(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148U));
                }
                else
                {
                    ctx->SetS32(4, 5308416);
                    ctx->SetU64(31, 1059256UL);
                    ctx->SetS32(4, ctx->GetS32(4) + 15408);
                    sub_00347498(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148U));
                }
            }
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 1059272UL);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            sub_00404488(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 184U));
            var bcond90 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(6, 1);
            if (!bcond90)
            {
                ctx->SetS32(4, 5767168);
                ctx->SetU64(31, 1059296UL);
                ctx->SetS32(4, ctx->GetS32(4) + 21856);
                sub_0040DE70(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 192U));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 184U, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 192U, ctx->GetU32(2));
            }
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1059324UL);
            ctx->SetS32(17, ctx->GetS32(18) + 1596);
            sub_00120168(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(18) + 1608);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1059340UL);
            ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0010C6B8(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1059356UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0010BA60(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1059368UL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0010BA60(ctx, ram);
            ctx->SetU64(31, 1059376UL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0011F468(ctx, ram);
            ctx->SetU64(31, 1059384UL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0011F290(ctx, ram);
            ctx->SetU64(31, 1059392UL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0011F718(ctx, ram);
            ctx->SetU64(31, 1059400UL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0010AAC8(ctx, ram);
            ctx->SetU64(31, 1059408UL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0010ABF0(ctx, ram);
            ctx->SetU64(31, 1059416UL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0011D6F0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1652U));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1724U));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144U));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1652U));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236U));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188U));
                    if (ctx->GetU64(6) == ctx->GetU64(0))
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1652U));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816U));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72U));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76U));
                        // jalr $v1
                        var raw14 = ctx->GetU32(3);
                        ctx->SetU64(31, 1059476UL);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(raw14, ctx, ram);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1652U));
                    }
                }
                var bcond94 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!bcond94)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816U));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8U));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12U));
                    // jalr $v1
                    var raw17 = ctx->GetU32(3);
                    ctx->SetU64(31, 1059508UL);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(raw17, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1652U, ctx->GetU32(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1724U));
            }
            var bcond3 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!bcond3)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24U));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12U));
                // jalr $v1
                var raw5 = ctx->GetU32(3);
                ctx->SetU64(31, 1059544UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(raw5, ctx, ram);
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1716U));
            var bcond24 = ctx->GetU64(6) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1724U, ctx->GetU32(0));
            if (!bcond24)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 96U));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20U));
                // jalr $v1
                var raw1 = ctx->GetU32(3);
                ctx->SetU64(31, 1059580UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(raw1, ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 2176U));
            var bcond20 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1716U, ctx->GetU32(0));
            if (!bcond20)
            {
                ctx->SetU64(31, 1059600UL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0011D538(ctx, ram);
            }
            ctx->SetS32(5, 2);
            ctx->SetU64(31, 1059612UL);
            ctx->SetS32(4, ctx->GetS32(18) + 2096);
            sub_0024D488(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(21) & 1UL);
            ctx->SetS32(2, 4980736);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + -32736);
            ctx->SetS32(16, ctx->GetS32(18) + 392);
            ctx->SetU64(31, 1059640UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 2032U, ctx->GetU32(2));
            sub_003DD8C0(ctx, ram);
            ctx->SetU64(31, 1059648UL);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_003DD8C0(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(18) + 532);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 532U));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                var bcond31 = true;
                while (bcond31)
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                    bcond31 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            }
            var bcond32 = ctx->GetU64(4) == ctx->GetU64(0);
            if (bcond32)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 392U));
            }
            else
            {
                ctx->SetU64(31, 1059724UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 392U));
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                while (true)
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            var bcond40 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!bcond40)
            {
                ctx->SetU64(31, 1059796UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, 4915200);
            }
            ctx->SetS32(2, ctx->GetS32(2) + -30328);
            var bcond41 = ctx->GetU64(17) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
            if (!bcond41)
            {
                ctx->SetU64(31, 1059820UL);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 1059832UL);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

    }
}
