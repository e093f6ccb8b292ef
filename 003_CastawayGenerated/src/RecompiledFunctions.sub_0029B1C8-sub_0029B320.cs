using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated static recompiled MIPS functions.
/// Do not edit manually.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>/// Function: sub_0029B1C8 (0x0029B1C8)
/// </summary>
public static unsafe void sub_0029B1C8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(2732488U, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -48);
    ctx->SetS32(2, 5046272);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
    ctx->SetS32(2, ctx->GetS32(2) + -6816);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(3, 5308416);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
    ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
    ctx->SetS32(5, 63);
    ctx->SetU64(31, 2732540UL);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20256u));
    sub_00277398(ctx, ram);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    bool headIsZero = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(4, ctx->GetS32(16) + 172);
    if (!headIsZero)
    {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(31, 2732564UL);
        ctx->SetS32(5, ctx->GetS32(16) + 40);
        sub_0027B450(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetU64(31, 2732576UL);
        ctx->SetS32(5, ctx->GetS32(16) + 56);
        sub_0027B820(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetU64(31, 2732588UL);
        ctx->SetS32(5, ctx->GetS32(16) + 72);
        sub_0027BB08(ctx, ram);
        ctx->SetS32(3, ctx->GetS32(16) + 88);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        bool firstSet = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        if (!firstSet)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
        }
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(4, 1);
        }
        bool firstClear = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(16) + 104);
        if (!firstClear)
        {
            ctx->SetU64(31, 2732640UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            sub_002807D8(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(16) + 104);
        }
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        bool secondSet = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        if (!secondSet)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));
        }
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(4, 1);
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        }
        else
        {
            ctx->SetU64(31, 2732692UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            sub_0027C518(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        }
        else
        {
            ctx->SetU64(31, 2732712UL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            sub_00280B68(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        }
        else
        {
            ctx->SetU64(31, 2732732UL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            sub_0027A488(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        }
        else
        {
            ctx->SetU64(31, 2732752UL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            sub_0027A7C8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, ctx->GetS32(16) + 172);
        }
        else
        {
            ctx->SetU64(31, 2732772UL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            sub_0027B058(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 172);
        }
    }
    ctx->SetU64(31, 2732784UL);
    ctx->SetS32(5, 2);
    sub_0027CA60(ctx, ram);
    ctx->SetS32(2, 4980736);
    ctx->SetU64(3, ctx->GetU64(17) & 1UL);
    ctx->SetS32(2, ctx->GetS32(2) + -2192);
    bool flagClear = ctx->GetU64(3) == ctx->GetU64(0);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
    if (!flagClear)
    {
        ctx->SetU64(31, 2732812UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 48);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

    /// <summary>/// Function: sub_0029B320 (0x0029B320)
/// </summary>
public static unsafe void sub_0029B320(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(2732832U, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -96);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
    ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(31, 2732872UL);
    ctx->SetS32(19, ctx->GetS32(20) + 172);
    sub_002BAE10(ctx, ram);
    ctx->SetFpuBits(12, ctx->GetU32(2));
    ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
    ctx->SetS32(1, 1008926720);
    ctx->SetU64(1, ctx->GetU64(1) | 55050UL);
    ctx->SetFpuBits(1, ctx->GetU32(1));
    ctx->SetS32(1, 1112801280);
    ctx->SetFpuBits(0, ctx->GetU32(1));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 168u, ctx->GetU32(2));
    ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[1]);
    ctx->SetU64(31, 2732920UL);
    ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
    sub_003582F0(ctx, ram);
    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(17, 104);
    ctx->SetS32(2, ctx->GetS32(16) + 1);
    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
    ctx->SetS32(18, (int)(ctx->GetU32(16) >> 1));
    ctx->SetU64(31, 2732956UL);
    ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(18));
    sub_0027D850(ctx, ram);
    ctx->SetS32(5, 5046272);
    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
    ctx->SetU64(31, 2732972UL);
    ctx->SetS32(5, ctx->GetS32(5) + -23168);
    sub_0027DA00(ctx, ram);
    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
    ctx->SetU64(31, 2732984UL);
    ctx->SetS32(5, 1);
    sub_00276758(ctx, ram);
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(31, 2732996UL);
    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
    sub_0027DB58(ctx, ram);
    ctx->SetS32(5, 5046272);
    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
    ctx->SetU64(31, 2733012UL);
    ctx->SetS32(5, ctx->GetS32(5) + -23224);
    sub_0027DA00(ctx, ram);
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 2733024UL);
    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
    sub_0027DE40(ctx, ram);
    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetU64(31, 2733036UL);
    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
    sub_0027DCC8(ctx, ram);
    ctx->SetS32(5, 5046272);
    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
    ctx->SetU64(31, 2733052UL);
    ctx->SetS32(5, ctx->GetS32(5) + -23208);
    sub_0027DA00(ctx, ram);
    ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(18));
    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
    ctx->SetU64(31, 2733068UL);
    ctx->SetS32(5, ctx->GetS32(17) + -11);
    sub_0027DCC8(ctx, ram);
    ctx->SetS32(5, 5046272);
    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
    ctx->SetU64(31, 2733084UL);
    ctx->SetS32(5, ctx->GetS32(5) + -23184);
    sub_0027DA00(ctx, ram);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 168u));
    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 97L ? 1 : 0));
    bool belowLimit = ctx->GetU64(2) != ctx->GetU64(0);
    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
    if (!belowLimit)
    {
        ctx->SetU64(31, 2733108UL);
        ctx->SetS32(5, 255);
        sub_0027E2A0(ctx, ram);
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 156u, ctx->GetU32(2));
    }
    else
    {
        ctx->SetU64(31, 2733128UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027E2A0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 156u, ctx->GetU32(0));
    }
    ctx->SetU64(31, 2733140UL);
    ctx->SetS32(4, ctx->GetS32(20) + 172);
    sub_0027D910(ctx, ram);
    ctx->SetS32(2, 1);
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 148u, ctx->GetU32(2));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 96);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

}
