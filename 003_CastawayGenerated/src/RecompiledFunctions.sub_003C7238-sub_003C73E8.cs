using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated MIPS function implementations.
/// Do not edit manually – regenerate with the MIPS recompiler.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// 0x003C7238
    /// </summary>
    public static unsafe void sub_003C7238(
        CpuContext* ctx,
        byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003C7238u, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));
        if (ctx->GetU64(2) != ctx->GetU64(17))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(2));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        if (ctx->GetU64(2) != ctx->GetU64(17))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(2));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
        }
        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        ctx->SetS32(4, ctx->GetS32(2) + -800);
        bool BranchCond0 = (ctx->GetU64(3) == ctx->GetU64(4));
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        bool BranchCond1 = false;
        if (!BranchCond0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            BranchCond1 = (ctx->GetU64(2) != ctx->GetU64(4));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        }
        bool checkLeftChild = true;
        if (!BranchCond1)
        {
            ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            bool BranchCond2 = (ctx->GetU64(2) == ctx->GetU64(4));
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            if (BranchCond2)
            {
                checkLeftChild = false;
            }
            else
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    if (ctx->GetU64(2) != ctx->GetU64(3))
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                        continue;
                    }
                    break;
                }
            }
        }
        bool BranchCond3 = true;
        if (checkLeftChild)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            ctx->SetS32(2, ctx->GetS32(20) + -800);
            BranchCond3 = (ctx->GetU64(5) == ctx->GetU64(2));
            if (!BranchCond3)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            }
        }
        if (BranchCond3)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        bool BranchCond4 = (ctx->GetU64(3) == ctx->GetU64(0));
        if (!BranchCond4)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
            bool BranchCond5 = (ctx->GetU64(2) != ctx->GetU64(16));
            if (BranchCond5)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(5));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(5));
            }
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(5));
        }
        ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(17));
        ctx->SetU64(19, ((ulong)ctx->GetU64(0) < (ulong)ctx->GetU64(2) ? 1u : 0u));
        bool BranchCond6 = (ctx->GetU64(19) == ctx->GetU64(0));
        if (BranchCond6)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        }
        else
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28, ctx->GetFpuBits(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        }
        bool BranchCond8 = (ctx->GetU64(2) == ctx->GetU64(0));
        if (BranchCond8)
        {
            ctx->SetU64(31, (ulong)0x003C735CUL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003C6ED0(ctx, ram);
        }
        bool BranchCond9 = (ctx->GetU64(19) == ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(20) + -800);
        if (!BranchCond9)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            bool BranchCond10 = (ctx->GetU64(2) != ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(2));
            if (BranchCond10)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(16));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            bool BranchCond11 = (ctx->GetU64(2) != ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
            if (BranchCond11)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(16));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            bool BranchCond12 = (ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
            if (!BranchCond12)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                bool BranchCond13 = (ctx->GetU64(2) != ctx->GetU64(17));
                if (BranchCond13)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                    bool BranchCond14 = (ctx->GetU64(2) == ctx->GetU64(17));
                    if (BranchCond14)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(16));
                    }
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(16));
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            bool BranchCond15 = (ctx->GetU64(2) == ctx->GetU64(17));
            if (BranchCond15)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(16));
            }
        }
        ctx->SetU64(31, (ulong)0x003C73C8UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // Return
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x003C73E8
    /// </summary>
    public static unsafe void sub_003C73E8(
        CpuContext* ctx,
        byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003C73E8u, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(6, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294966528u));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        bool BranchCond0 = (ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        if (!BranchCond0)
        {
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetS32(10, 4849664);
            ctx->SetS32(2, 1);
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4294966536u));
            ctx->SetU64(17, ctx->GetU64(10) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4294966528, ctx->GetU32(2));
            bool BranchCond1 = ctx->GetS64(4) <= 0L;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294966532, ctx->GetU32(0));
            if (!BranchCond1)
            {
                ctx->SetS32(2, 6029312);
                ctx->SetU64(11, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(9, ctx->GetS32(2) + -28136);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4294966536u));
                while (true)
                {
                    ctx->SetS32(6, ctx->GetS32(5) + 1);
                    ctx->SetU64(2, ((long)ctx->GetU64(6) < (long)ctx->GetU64(2) ? 1u : 0u));
                    bool BranchCond2 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
                    if (!BranchCond2)
                    {
                        ctx->SetS32(2, (int)ctx->GetU32(5) << 3);
                        ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
                        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(9));
                        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(9));
                        ctx->SetS32(8, 4849664);
                        while (true)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                            ctx->SetU64(2, ((long)ctx->GetU64(2) < (long)ctx->GetU64(3) ? 1u : 0u));
                            bool BranchCond3 = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294966536u));
                            if (!BranchCond3)
                            {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 0);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 0);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 0);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 0);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294966536u));
                            }
                            ctx->SetS32(6, ctx->GetS32(6) + 1);
                            ctx->SetU64(2, ((long)ctx->GetU64(6) < (long)ctx->GetU64(2) ? 1u : 0u));
                            bool BranchCond4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(4, ctx->GetS32(4) + 8);
                            if (BranchCond4) continue;
                            break;
                        }
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4294966536u));
                    ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                    ctx->SetU64(2, ((long)ctx->GetU64(5) < (long)ctx->GetU64(2) ? 1u : 0u));
                    bool BranchCond5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4294966536u));
                    if (BranchCond5) continue;
                    break;
                }
            }
            ctx->SetS32(16, 4849664);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294966536u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294966540u));
            ctx->SetU64(2, ((long)ctx->GetU64(2) < (long)ctx->GetU64(3) ? 1u : 0u));
            bool BranchCond8 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 6029312);
            bool BranchCond6 = false;
            if (!BranchCond8)
            {
                ctx->SetS32(18, ctx->GetS32(2) + -28136);
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294966540u));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                    uint jumpTarget1 = (uint)ctx->GetU32(2);
                    ctx->SetU64(31, 0x003C744CUL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(jumpTarget1, ctx, ram);
                    BranchCond6 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294966540u));
                    if (BranchCond6) break;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294966536u));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    ctx->SetU64(3, ((long)ctx->GetU64(2) < (long)ctx->GetU64(3) ? 1u : 0u));
                    bool BranchCond7 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294966540u, ctx->GetU32(2));
                    if (BranchCond7) continue;
                    break;
                }
            }
            if (BranchCond6)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294966528, ctx->GetU32(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, 1);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // Return
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
