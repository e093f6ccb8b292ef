using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_004622B8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x004622B8, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFF0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x1FCu));
        ctx->SetS32(5, ctx->GetS32(5) >> 1);
        ctx->SetU64(31, 0x004622D4ul);
        ctx->SetU64(5, (ctx->GetU64(5) & 1));
        sub_00458CF0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 0x10));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004622E8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x004622E8, ctx, ram)) return;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(5)) ? 1 : 0));
        bool _b0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(4)) ? 1 : 0));
        if (!_b0) {
            ctx->SetS32(2, unchecked((int)0xFFFFFFFF));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00462310(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00462310, ctx, ram)) return;
        ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFF0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(3, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(6) + ctx->GetU64(0)));
        ctx->SetS32(7, (int)0x00460000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x1A8u, ctx->GetU32(5));
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(7, (ctx->GetS32(7) + 0x22E8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x1A4u, ctx->GetU32(2));
        ctx->SetU64(31, 0x00462340ul);
        ctx->SetS32(6, 0x8);
        sub_0047D228(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 0x10));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00462360(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00462360, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x200u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x20u, ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x200u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x18u, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x1FCu));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x20u, ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x1FCu));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x18u, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00462388(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00462388, ctx, ram)) return;
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00462390(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00462390, ctx, ram)) return;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x1DCu));
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        bool _b0 = ctx->Cop1Condition;
        ctx->SetS32(2, 0x1);
        if (!_b0) {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004623B8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x004623B8, ctx, ram)) return;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x1E0u));
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        bool _b0 = ctx->Cop1Condition;
        ctx->SetS32(2, 0x1);
        if (!_b0) {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004623E0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x004623E0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFD0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetFpuBits(20));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x208u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x18u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1Cu));
        uint _t0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0046240Cul);
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_t0, ctx, ram);
        bool _b0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!_b0) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x204u));
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x1DCu, ctx->GetFpuBits(20));
                ctx->SetS32(2, 0x1);
            } else {
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetS32(29, (ctx->GetS32(29) + 0x30));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00462440(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00462440, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFF0)));
        ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x204u));
        bool _b0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!_b0) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x1E4u, ctx->GetFpuBits(13));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x208u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x28u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x2Cu));
            uint _t0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00462470ul);
            ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_t0, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        } else {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, (ctx->GetS32(29) + 0x10));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00462488(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00462488, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFD0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetFpuBits(20));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x208u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x18u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1Cu));
        uint _t0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x004624B4ul);
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_t0, ctx, ram);
        bool _b0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!_b0) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x204u));
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x1E0u, ctx->GetFpuBits(20));
                ctx->SetS32(2, 0x1);
            } else {
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetS32(29, (ctx->GetS32(29) + 0x30));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004624E8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x004624E8, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFF0)));
        ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x204u));
        bool _b0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!_b0) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x1E8u, ctx->GetFpuBits(13));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x208u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x38u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x3Cu));
            uint _t0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00462518ul);
            ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_t0, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        } else {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, (ctx->GetS32(29) + 0x10));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00462530(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00462530, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFC0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetFpuBits(20));
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetFpuBits(20, ctx->GetFpuBits(13));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x208u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x28u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x2Cu));
        uint _t0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00462564ul);
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_t0, ctx, ram);
        bool _b0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        if (!_b0) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x208u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x38u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x3Cu));
            uint _t1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00462580ul);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_t1, ctx, ram);
            ctx->SetU64(17, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
        }
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetS32(29, (ctx->GetS32(29) + 0x40));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004625A0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x004625A0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFC0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x38u, ctx->GetFpuBits(21));
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetFpuBits(20));
        ctx->SetFpuBits(21, ctx->GetFpuBits(13));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetFpuBits(20, ctx->GetFpuBits(15));
        ctx->SetFpuBits(13, ctx->GetFpuBits(14));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x208u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x30u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x34u));
        uint _t0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x004625E0ul);
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_t0, ctx, ram);
        bool _b0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        if (!_b0) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x208u));
            ctx->SetFpuBits(13, ctx->GetFpuBits(20));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x40u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x44u));
            uint _t1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00462600ul);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_t1, ctx, ram);
            ctx->SetU64(17, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
        }
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetS32(29, (ctx->GetS32(29) + 0x40));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00462628(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00462628, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xFFFFFFE0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x208u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x18u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1Cu));
        uint _t0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0046264Cul);
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_t0, ctx, ram);
        bool _b0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 0x1);
        if (!_b0) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x1DCu, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x1E4u, ctx->GetU32(0));
        } else {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 0x20));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00462678(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00462678, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x1E4u, ctx->GetFpuBits(12));
        ctx->SetS32(2, 0x1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
