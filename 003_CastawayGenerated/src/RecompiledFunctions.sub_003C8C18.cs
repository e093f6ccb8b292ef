using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Auto-generated MIPS→C# recompilation output. Do not edit.</summary>
public static unsafe partial class RecompiledFunctions
{
    public static void sub_003C8C18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003C8C18u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)(0xFFFFFF20))));
        ctx->SetS32(6, (int)4);
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x000000D0u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x000000B0u), ctx->GetVec(18));
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000070u), ctx->GetVec(22));
        ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x000000C0u), ctx->GetVec(17));
        ctx->SetU64(22, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x000000A0u), ctx->GetVec(19));
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000090u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000080u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000060u), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000050u), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000040u), ctx->GetU64(31));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(18) + (uint)0x00000018))));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29), (uint)ctx->GetU32(0));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetS32(3) + (uint)0x00000038)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(3) + (uint)0x0000003C))));
        uint _disp_3C8C58 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x003C8C70u);
        ctx->SetS32(4, (int)((int)((int)ctx->GetS32(4) + (int)ctx->GetS32(18))));
        RuntimeDispatcher.CallIndirect(_disp_3C8C58, ctx, ram);;
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(18) + (uint)0x00000018))));
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(22) + (ulong)ctx->GetU64(0)));
        ctx->SetS32(6, (int)0x00000040);
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetS32(3) + (uint)0x00000038)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(3) + (uint)0x0000003C))));
        uint _disp_3C8C90 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x003C8C8Cu);
        ctx->SetS32(4, (int)((int)((int)ctx->GetS32(4) + (int)ctx->GetS32(18))));
        RuntimeDispatcher.CallIndirect(_disp_3C8C90, ctx, ram);;
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(18) + (uint)0x00000018))));
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(29) | (ulong)(0x00000004u)));
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(22) + (uint)0x00000040))));
        ctx->SetS32(6, (int)0x00000004);
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetS32(3) + (uint)0x00000038)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(3) + (uint)0x0000003C))));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000004), (uint)ctx->GetU32(7));
        uint _disp_3C8CD0 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x003C8CB0u);
        ctx->SetS32(4, (int)((int)((int)ctx->GetS32(4) + (int)ctx->GetS32(18))));
        RuntimeDispatcher.CallIndirect(_disp_3C8CD0, ctx, ram);;
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(18) + (uint)0x00000018))));
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(29) | (ulong)(0x00000008u)));
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(22) + (uint)0x00000044))));
        ctx->SetS32(6, (int)0x00000004);
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetS32(3) + (uint)0x00000038)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(3) + (uint)0x0000003C))));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000008), (uint)ctx->GetU32(7));
        uint _disp_3C8D04 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)0x003C8CD4u);
        ctx->SetS32(4, (int)((int)((int)ctx->GetS32(4) + (int)ctx->GetS32(18))));
        RuntimeDispatcher.CallIndirect(_disp_3C8D04, ctx, ram);;
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(22) + (uint)0x00000044))));
        bool _skip_entries = (long)ctx->GetS64(3) <= 0;
        ctx->SetS32(2, (int)((int)((int)ctx->GetS32(29) + (int)0x00000014)));
        if (!_skip_entries)
        {
            ctx->SetS32(30, (int)((int)((int)ctx->GetS32(29) + (int)0x00000010)));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000024), (uint)ctx->GetU32(2));
            ctx->SetS32(2, (int)((int)((int)ctx->GetS32(29) + (int)0x00000018)));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000028), (uint)ctx->GetU32(2));
            ctx->SetS32(2, (int)((int)((int)ctx->GetS32(29) + (int)0x0000001C)));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x0000002C), (uint)ctx->GetU32(2));
            ctx->SetS32(2, (int)((int)((int)ctx->GetS32(29) + (int)0x00000020)));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000030), (uint)ctx->GetU32(2));
            ctx->SetS32(3, (int)0x00000060);
            bool _more_entries;
            do
            {
                ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(22) + (uint)0x00000048))));
                long _hi_3C8D54 = (long)ctx->GetS32(16) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)_hi_3C8D54; ctx->HI = (ulong)(int)(_hi_3C8D54 >> 32);
                ctx->SetS32(3, (int)(_hi_3C8D54));
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(18) + (uint)0x00000018))));
                ctx->SetS32(5, (int)((int)((int)ctx->GetS32(29) + (int)0x0000000C)));
                ctx->SetS32(6, (int)0x00000004);
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetS32(7) + (uint)0x00000038)))));
                ctx->SetS32(23, (int)((int)((int)ctx->GetS32(16) + (int)0x00000001)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(7) + (uint)0x0000003C))));
                ctx->SetS32(19, (int)((int)((int)ctx->GetS32(8) + (int)ctx->GetS32(3))));
                ctx->SetS32(4, (int)((int)((int)ctx->GetS32(4) + (int)ctx->GetS32(18))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(19))));
                ctx->SetS32(21, (int)((int)((int)ctx->GetS32(19) + (int)0x00000010)));
                uint _disp_3C8DB0 = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)0x003C8D40u);
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x0000000C), (uint)ctx->GetU32(3));
                RuntimeDispatcher.CallIndirect(_disp_3C8DB0, ctx, ram);;
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)0x003C8D4Cu);
                ctx->SetS32(5, (int)((int)((int)ctx->GetS32(19) + (int)0x00000004)));
                sub_003DE298(ctx, ram);
                ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(2, (int)((int)ctx->GetU32(3) << 4));
                bool _more_rows;
                do
                {
                    ctx->SetS32(20, (int)((int)((int)ctx->GetS32(3) + (int)0x00000001)));
                    ctx->SetS32(16, (int)((int)((int)ctx->GetS32(2) + (int)ctx->GetS32(21))));
                    ctx->SetS32(17, (int)0x00000003);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(18) + (uint)0x00000018))));
                    do
                    {
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(30) + (ulong)ctx->GetU64(0)));
                        ctx->SetFpuBits(0, (Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                        ctx->SetS32(6, (int)0x00000004);
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetS32(3) + (uint)0x00000038)))));
                        ctx->SetS32(16, (int)((int)((int)ctx->GetS32(16) + (int)0x00000004)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(3) + (uint)0x0000003C))));
                        ctx->SetS32(17, (int)((int)((int)ctx->GetS32(17) + unchecked((int)0xffffffff))));
                        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000010), (uint)ctx->GetFpuBits(0));
                        uint _disp_3C8E30 = ctx->GetU32(2);
                        ctx->SetU64(31, (ulong)0x003C8D90u);
                        ctx->SetS32(4, (int)((int)((int)ctx->GetS32(4) + (int)ctx->GetS32(18))));
                        RuntimeDispatcher.CallIndirect(_disp_3C8E30, ctx, ram);;
                        if ((long)ctx->GetS64(17) < 0) break;
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(18) + (uint)0x00000018))));
                    }
                    while (true);
                    ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(20) + (ulong)ctx->GetU64(0)));
                    ctx->SetU64(2, (ulong)(((long)ctx->GetS64(3) < (long)0x00000004) ? 1u : 0u));
                    _more_rows = ctx->GetU64(2) != 0;
                    ctx->SetS32(2, (int)((int)ctx->GetU32(3) << 4));
                }
                while (_more_rows);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(18) + (uint)0x00000018))));
                ctx->SetS32(6, (int)0x00000004);
                ctx->SetFpuBits(0, (Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(19) + (uint)0x00000050))));
                ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(23) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetS32(3) + (uint)0x00000038)))));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000024))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(3) + (uint)0x0000003C))));
                ctx->SetS32(4, (int)((int)((int)ctx->GetS32(4) + (int)ctx->GetS32(18))));
                uint _disp_3C8E88 = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)0x003C8DD0u);
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000014), (uint)ctx->GetFpuBits(0));
                RuntimeDispatcher.CallIndirect(_disp_3C8E88, ctx, ram);;
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(18) + (uint)0x00000018))));
                ctx->SetS32(6, (int)0x00000004);
                ctx->SetFpuBits(0, (Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(19) + (uint)0x00000054))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetS32(3) + (uint)0x00000038)))));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000028))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(3) + (uint)0x0000003C))));
                ctx->SetS32(4, (int)((int)((int)ctx->GetS32(4) + (int)ctx->GetS32(18))));
                uint _disp_3C8EE4 = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)0x003C8DF4u);
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000018), (uint)ctx->GetFpuBits(0));
                RuntimeDispatcher.CallIndirect(_disp_3C8EE4, ctx, ram);;
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(18) + (uint)0x00000018))));
                ctx->SetS32(6, (int)0x00000004);
                ctx->SetFpuBits(0, (Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(19) + (uint)0x00000058))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetS32(3) + (uint)0x00000038)))));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x0000002C))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(3) + (uint)0x0000003C))));
                ctx->SetS32(4, (int)((int)((int)ctx->GetS32(4) + (int)ctx->GetS32(18))));
                uint _disp_3C8F38 = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)0x003C8E18u);
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x0000001C), (uint)ctx->GetFpuBits(0));
                RuntimeDispatcher.CallIndirect(_disp_3C8F38, ctx, ram);;
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(18) + (uint)0x00000018))));
                ctx->SetS32(6, (int)0x00000004);
                ctx->SetFpuBits(0, (Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(19) + (uint)0x0000005C))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetS32(3) + (uint)0x00000038)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(3) + (uint)0x0000003C))));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000030))));
                ctx->SetS32(4, (int)((int)((int)ctx->GetS32(4) + (int)ctx->GetS32(18))));
                uint _disp_3C8F8C = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)0x003C8E3Cu);
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000020), (uint)ctx->GetFpuBits(0));
                RuntimeDispatcher.CallIndirect(_disp_3C8F8C, ctx, ram);;
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetS32(22) + (uint)0x00000044))));
                ctx->SetU64(3, (ulong)(((long)ctx->GetS64(16) < (long)ctx->GetS64(3)) ? 1u : 0u));
                _more_entries = ctx->GetU64(3) != 0;
                ctx->SetS32(3, (int)0x00000060);
            }
            while (_more_entries);
        }
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x000000D0u))));
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x000000C0u))));
        ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x000000B0u))));
        ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x000000A0u))));
        ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000090u))));
        ctx->SetVec(21, (Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000080u))));
        ctx->SetVec(22, (Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000070u))));
        ctx->SetVec(23, (Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000060u))));
        ctx->SetVec(30, (Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000050u))));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetS32(29) + (uint)0x00000040))));
        ctx->SetS32(29, (int)((int)((int)ctx->GetS32(29) + (int)0x000000E0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
