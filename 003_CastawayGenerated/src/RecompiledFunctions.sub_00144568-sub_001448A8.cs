using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>PS2 address: 0x00144568</summary>
    public static void sub_00144568(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144568u, ctx, ram)) return;
        // Frame: stack=32, saves=[$ra, $s0]
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0014457Cul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0047DC18(ctx, ram);
        ctx->SetS32(3, 12);
        ctx->SetS32(16, ctx->GetS32(16) + 244);
        {
            int divisor = ctx->GetS32(3);
            int dividend = ctx->GetS32(2);
            if (divisor == 0) {
                ctx->LO = (ulong)(dividend < 0 ? 1L : -1L);
                ctx->HI = (ulong)dividend;
            } else if (dividend == int.MinValue && divisor == -1) {
                ctx->LO = unchecked((ulong)(-2147483648L));
                ctx->HI = 0ul;
            } else {
                ctx->LO = (ulong)(dividend / divisor);
                ctx->HI = (ulong)(dividend % divisor);
            }
        }
        if (ctx->GetU64(3) == ctx->GetU64(0)) {
            RuntimeDispatcher.Break(ctx, ram, 7u);
        }
        ctx->SetS32(2, 4915200);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(8, ctx->GetS32(2) + -2112);
        ctx->SetU64(4, ctx->HI);
        ctx->SetU64(4, ctx->GetU64(4) & 255ul);
        ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
        ctx->SetS32(7, ctx->GetS32(2) + ctx->GetS32(4));
        bool more;
        do {
            ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(7));
            ctx->SetS32(5, ctx->GetS32(16) + ctx->GetS32(6));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(8));
            ctx->SetS32(4, ctx->GetS32(6) + 1);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0u));
            ctx->SetU64(6, ctx->GetU64(4) & 255ul);
            ctx->SetU64(2, ctx->GetU64(6) < 5ul ? 1ul : 0ul);
            more = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 0u, (byte)ctx->GetU32(3));
        } while (more);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 address: 0x001445E8</summary>
    public static void sub_001445E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001445E8u, ctx, ram)) return;
        // Frame: stack=32, saves=[$ra, $s0]
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 816u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 512u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 516u));
        {
            uint ptrVal = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x0014460Cul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptrVal, ctx, ram);
        }
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 448u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 452u));
        {
            uint ptrVal = (uint)ctx->GetU32(3);
            ctx->SetU64(31, 0x0014462Cul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptrVal, ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 address: 0x00144640</summary>
    public static void sub_00144640(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144640u, ctx, ram)) return;
        // Frame: stack=32, saves=[$ra, $s0]
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 816u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 512u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 516u));
        {
            uint ptrVal = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x00144664ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptrVal, ctx, ram);
        }
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 456u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 460u));
        {
            uint ptrVal = (uint)ctx->GetU32(3);
            ctx->SetU64(31, 0x00144684ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptrVal, ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 address: 0x00144698</summary>
    public static void sub_00144698(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144698u, ctx, ram)) return;
        // Frame: stack=64, saves=[$ra, $s2, $s1, $s0]
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetS32(7, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetS32(16, 26);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(18, ctx->GetS32(4) + 148);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 816u));
        ctx->SetS32(8, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
        {
            uint ptrVal = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x001446D4ul);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(8));
            RuntimeDispatcher.CallIndirect(ptrVal, ctx, ram);
        }
        ctx->SetS32(2, ctx->GetS32(16) + -26);
        while (true) {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) & 255ul);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32u));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 376u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 380u));
            {
                uint ptrVal = (uint)ctx->GetU32(6);
                ctx->SetU64(31, 0x00144700ul);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ptrVal, ctx, ram);
            }
            ctx->SetS32(2, ctx->GetS32(16) + 1);
            ctx->SetU64(16, ctx->GetU64(2) & 255ul);
            ctx->SetU64(3, ctx->GetU64(16) < 41ul ? 1ul : 0ul);
            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                break;
            }
            ctx->SetS32(2, ctx->GetS32(16) + -26);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 address: 0x00144730</summary>
    public static void sub_00144730(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144730u, ctx, ram)) return;
        // Frame: stack=96, saves=[$ra, $s4, $s3, $s2, $s1, $s0]
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        ctx->SetS32(18, 29);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetS32(20, ctx->GetS32(19) + 148);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(18) + -26);
        while (true) {
            ctx->SetS32(4, ctx->GetS32(19) + 136);
            ctx->SetU64(2, ctx->GetU64(2) & 255ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 392u));
            ctx->SetS32(16, ctx->GetS32(16) + 392);
            ctx->SetU64(31, 0x0014478Cul);
            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
            sub_001249A0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            {
                uint ptrVal = (uint)ctx->GetU32(3);
                ctx->SetU64(31, 0x0014479Cul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(ptrVal, ctx, ram);
            }
            ctx->SetS32(2, ctx->GetS32(18) + 1);
            ctx->SetU64(18, ctx->GetU64(2) & 255ul);
            ctx->SetU64(3, ctx->GetU64(18) < 40ul ? 1ul : 0ul);
            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                break;
            }
            ctx->SetS32(2, ctx->GetS32(18) + -26);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 address: 0x001447D0</summary>
    public static void sub_001447D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001447D0u, ctx, ram)) return;
        // Frame: stack=80, saves=[$ra, $s2, $s1, $s0]
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 816u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 512u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 516u));
        {
            uint ptrVal = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x00144804ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptrVal, ctx, ram);
        }
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 536u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 540u));
        {
            uint ptrVal = (uint)ctx->GetU32(3);
            ctx->SetU64(31, 0x00144828ul);
            ctx->SetS32(5, ctx->GetS32(16) + ctx->GetS32(5));
            RuntimeDispatcher.CallIndirect(ptrVal, ctx, ram);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 496u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 500u));
        {
            uint ptrVal = (uint)ctx->GetU32(3);
            ctx->SetU64(31, 0x00144840ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptrVal, ctx, ram);
        }
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        bool isEmpty = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!isEmpty) {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00144858ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0024EAA8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 480u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 484u));
            {
                uint ptrVal = (uint)ctx->GetU32(2);
                ctx->SetU64(31, 0x0014486Cul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ptrVal, ctx, ram);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0u, ctx->GetU32(3));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 address: 0x001448A8</summary>
    public static void sub_001448A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001448A8u, ctx, ram)) return;
        // Frame: stack=32, saves=[$ra, $s0]
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9136u));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        bool flagSet = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool checkState = false;
        if (!flagSet) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 816u));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 512u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 516u));
            {
                uint ptrVal = (uint)ctx->GetU32(2);
                ctx->SetU64(31, 0x001448D8ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ptrVal, ctx, ram);
            }
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 148u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            ctx->SetU64(2, ctx->GetU64(2) & 128ul);
            bool highBitSet = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, 5308416);
            checkState = highBitSet;
        }
        if (!checkState) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        } else {
            ctx->SetS32(3, ctx->GetS32(3) + 19376);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
            bool primarySet = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            bool done = false;
            if (!primarySet) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72u));
                bool secondaryClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(16) ^ 1ul);
                done = secondaryClear;
            }
            if (!done) {
                ctx->SetS32(4, 4915200);
                ctx->SetU64(31, 0x00144924ul);
                ctx->SetS32(4, ctx->GetS32(4) + -28696);
                sub_0027BD20(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                if (ctx->GetU64(3) == ctx->GetU64(0)) {
                    ctx->SetS32(16, 1);
                } else {
                    bool negative = ctx->GetS64(3) < 0L;
                    ctx->SetU64(2, ctx->GetS64(3) < 10L ? 1ul : 0ul);
                    if (!negative) {
                        bool atLeastTen = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetS64(3) < 6L ? 1ul : 0ul);
                        if (!atLeastTen) {
                            bool belowSix = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetU64(16) ^ 1ul);
                            if (belowSix) {
                                done = true;
                            } else {
                                ctx->SetS32(16, 1);
                            }
                        }
                    }
                }
                if (!done) {
                    ctx->SetU64(2, ctx->GetU64(16) ^ 1ul);
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
