using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using MemMask = Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    public static unsafe void sub_002E22F0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E22F0, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5767168);
        MemMask.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(8, (int)(MemMask.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294947536L))));
        ctx->SetS32(3, 5308416);
        ctx->SetS32(5, 3014656);
        MemMask.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4294944520L), ctx->GetU32(0));
        ctx->SetS32(7, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(8))));
        ctx->SetS32(5, ctx->GetS32(5) + 9016);
        ctx->SetS32(4, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(7) + 72))));
        ctx->SetS32(2, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(7) + 76)));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x2E2328UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(31, MemMask.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_002E2338(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E2338, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        MemMask.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (ctx->GetU64(4) != ctx->GetU64(0)) {
            ctx->SetU64(31, 0x2E234CUL);
            sub_002C79A8(ctx, ram);
        }
        ctx->SetS32(3, 5308416);
        ctx->SetS32(2, 1);
        ctx->SetU64(31, MemMask.Read64(ctx, ram, ctx->GetU32(29)));
        MemMask.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4294944520L), ctx->GetU32(2));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_002E2368(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E2368, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        MemMask.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(6) + 2))));
        ctx->SetS32(8, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(6) + 8)));
        if (!(ctx->GetS64(7) < 0))
        {
            ctx->SetS32(2, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(6) + 4))));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            MemMask.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967295L));
            MemMask.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967288L));
            MemMask.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            MemMask.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(29) + 4)));
        }
        else
        {
            ctx->SetS32(3, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(6) + 4)));
        }
        ctx->SetS32(4, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(6)))));
        if (!(ctx->GetS64(7) < 0))
        {
            ctx->SetS32(2, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(29)))));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        {
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x2E23D0UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(31, MemMask.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_002E23E0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E23E0, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        MemMask.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(8, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(7) + 2))));
        ctx->SetS32(9, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(7) + 8)));
        if (!(ctx->GetS64(8) < 0))
        {
            ctx->SetS32(2, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(7) + 4))));
            ctx->SetS32(3, (int)ctx->GetU32(8) << 3);
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetS32(4, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            MemMask.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967295L));
            MemMask.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967288L));
            MemMask.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            MemMask.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(29) + 4)));
        }
        else
        {
            ctx->SetS32(3, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(7) + 4)));
        }
        ctx->SetS32(4, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(7)))));
        if (!(ctx->GetS64(8) < 0))
        {
            ctx->SetS32(2, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(29)))));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        {
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x2E2448UL);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(31, MemMask.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_002E2458(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E2458, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        MemMask.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(6) + 2))));
        ctx->SetS32(8, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(6) + 8)));
        if (!(ctx->GetS64(7) < 0))
        {
            ctx->SetS32(2, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(6) + 4))));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            MemMask.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967295L));
            MemMask.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967288L));
            MemMask.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            MemMask.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(29) + 4)));
        }
        else
        {
            ctx->SetS32(3, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(6) + 4)));
        }
        ctx->SetS32(4, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(6)))));
        if (!(ctx->GetS64(7) < 0))
        {
            ctx->SetS32(2, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(29)))));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        {
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x2E24C0UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(31, MemMask.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_002E24D0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E24D0, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        MemMask.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(6, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(5) + 2))));
        ctx->SetS32(7, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(5) + 8)));
        if (!(ctx->GetS64(6) < 0))
        {
            ctx->SetS32(2, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(5) + 4))));
            ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            MemMask.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967295L));
            MemMask.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967288L));
            MemMask.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            MemMask.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(29) + 4)));
        }
        else
        {
            ctx->SetS32(3, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(5) + 4)));
        }
        ctx->SetS32(4, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(5)))));
        if (!(ctx->GetS64(6) < 0))
        {
            ctx->SetS32(2, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(29)))));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        {
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x2E2538UL);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(31, MemMask.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_002E2548(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E2548, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        MemMask.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(6) + 2))));
        ctx->SetS32(8, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(6) + 8)));
        if (!(ctx->GetS64(7) < 0))
        {
            ctx->SetS32(2, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(6) + 4))));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            MemMask.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967295L));
            MemMask.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967288L));
            MemMask.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            MemMask.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(29) + 4)));
        }
        else
        {
            ctx->SetS32(3, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(6) + 4)));
        }
        ctx->SetS32(4, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(6)))));
        if (!(ctx->GetS64(7) < 0))
        {
            ctx->SetS32(2, (int)((short)(MemMask.Read16(ctx, ram, ctx->GetU32(29)))));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        {
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x2E25B0UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(31, MemMask.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_002E25C0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E25C0, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        MemMask.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        MemMask.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x2E25D8UL);
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        sub_003E0188(ctx, ram);
        ctx->SetS32(3, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(16) + 156)));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        MemMask.Write32(ctx, ram, ctx->GetU32(16) + 156, ctx->GetU32(2));
        ctx->SetU64(31, 0x2E25EC);
        MemMask.Write32(ctx, ram, ctx->GetU32(16) + 160, ctx->GetU32(3));
        sub_002E2BB0(ctx, ram);
        ctx->SetVec(16, MemMask.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, MemMask.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_002E2600(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E2600, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        MemMask.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        MemMask.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x2E2618UL);
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        sub_003E0188(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 1);
        bool isOne = ctx->GetU64(3) == ctx->GetU64(2);
        bool isZero = false;
        bool isTwo = false;
        ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1UL : 0UL);
        if (!isOne)
        {
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 2);
                isTwo = ctx->GetU64(3) == ctx->GetU64(2);
            }
            else
            {
                isZero = ctx->GetU64(3) == ctx->GetU64(0);
            }
        }
        if (isOne)
        {
            ctx->SetU64(31, 0x2E2658UL);
            ctx->SetS32(4, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(16) + 340)));
            sub_002FBFD0(ctx, ram);
            ctx->SetS32(4, 5046272);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2E2674);
            ctx->SetS32(4, ctx->GetS32(4) + 2304);
            sub_00279D38(ctx, ram);
            ctx->SetU64(31, 0x2E267C);
            ctx->SetS32(4, 260);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2E2688);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00297DE0(ctx, ram);
            MemMask.Write32(ctx, ram, ctx->GetU32(16) + 164, ctx->GetU32(2));
            ctx->SetU64(31, 0x2E2694);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002BA170(ctx, ram);
        }
        else if (isZero)
        {
            ctx->SetU64(31, 0x2E26A4);
            ctx->SetS32(4, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(16) + 340)));
            sub_002FBFD0(ctx, ram);
            ctx->SetS32(4, 5046272);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2E26C0);
            ctx->SetS32(4, ctx->GetS32(4) + 2304);
            sub_00279D38(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2E26D0);
            MemMask.Write32(ctx, ram, ctx->GetU32(2) + 19492, ctx->GetU32(0));
            sub_002E2710(ctx, ram);
            ctx->SetS32(4, 5046272);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2E26E0);
            ctx->SetS32(4, ctx->GetS32(4) + 2312);
            sub_0027BD98(ctx, ram);
            ctx->SetS32(3, 33);
            ctx->SetS32(2, 4784128);
            MemMask.Write32(ctx, ram, ctx->GetU32(2) + 10504, ctx->GetU32(3));
        }
        else if (isTwo)
        {
            ctx->SetU64(31, 0x2E26F8);
            ctx->SetS32(4, (int)(MemMask.Read32(ctx, ram, ctx->GetU32(16) + 340)));
            sub_002FBFD0(ctx, ram);
            ctx->SetU64(31, 0x2E2700);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002C9C20(ctx, ram);
        }
        ctx->SetVec(16, MemMask.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, MemMask.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
