using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled functions. DO NOT EDIT.
/// </summary>
public static partial class RecompiledFunctions
{
    // Function: sub_0039D278 (0x39D278 - 0x39D378)
    public static unsafe void sub_0039D278(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x39D278u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        bool positive = ctx->GetS64(5) > 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(20));
        if (!positive)
        {
            ctx->SetS32(3, unchecked((int)0x00530000)); // lui
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFABEC) /* lw */);
        }
        else
        {
            ctx->SetS32(2, unchecked((int)0x00530000)); // lui
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9958) /* lw */);
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + unchecked((int)0xFFFF9958))); // addiu
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8) /* lw */);
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ctx->GetS32(4)));
            ctx->SetU64(31, 0x0039D2B8UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFC) /* lw */);
            sub_003A8808(ctx, ram);
            ctx->SetU64(31, 0x0039D2C0UL);
            ctx->SetFpuBits(12, ctx->GetFpuBits(0)); // mov.s
            sub_0047ABC8(ctx, ram);
            ctx->SetS32(7, unchecked((int)0x004A0000)); // lui
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xFFFFF620) /* lw */);
            bool branchTaken_2 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0)); // mov.s
            if (!branchTaken_2)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)) /* lw */);
                ctx->SetS32(3, unchecked((int)0x004A0000)); // lui
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12) /* lw */);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFDF74) /* lw */);
                ctx->SetU64(6, ctx->GetU64(2) | (ulong)unchecked((long)(int)0x00000004)); // ori
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0xFFFFF620, ctx->GetU32(4)) /* sw */;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6)) /* sw */;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4) /* lw */);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)) /* lw */);
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? (ulong)1 : (ulong)0); // slt
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8) /* lw */);
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 1)); // addiu
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16)) /* sw */;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4)) /* sw */;
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2)); // and
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)) /* sw */;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20)) /* sw */;
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
            }
            else
            {
                ctx->SetS32(2, unchecked((int)0x00530000)); // lui
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 0x0039D340UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918) /* lw */);
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // daddu
                ctx->SetS32(5, 6);
                ctx->SetU64(31, 0x0039D350UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, unchecked((int)0x00500000)); // lui
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20)) /* sw */;
                ctx->SetS32(3, (int)((int)ctx->GetS32(3) + unchecked((int)0xFFFF8B98))); // addiu
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3)) /* sw */;
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)) /* lwc1 */;
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_0039D378 (0x39D378 - 0x39D478)
    public static unsafe void sub_0039D378(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x39D378u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + unchecked((int)0xFFFFFFD0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)) /* sd */;
        bool positive = ctx->GetS64(5) > 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(20)) /* swc1 */;
        if (!positive)
        {
            ctx->SetS32(3, unchecked((int)0x00530000)); // lui
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFABEC) /* lw */);
        }
        else
        {
            ctx->SetS32(2, unchecked((int)0x00530000)); // lui
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9958) /* lw */);
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + unchecked((int)0xFFFF9958))); // addiu
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8) /* lw */);
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ctx->GetS32(4)));
            ctx->SetU64(31, 0x0039D3B8UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFC) /* lw */);
            sub_003A8808(ctx, ram);
            ctx->SetU64(31, 0x0039D3C0UL);
            ctx->SetFpuBits(12, ctx->GetFpuBits(0)); // mov.s
            sub_0035D708(ctx, ram);
            ctx->SetS32(7, unchecked((int)0x004A0000)); // lui
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xFFFFF620) /* lw */);
            bool branchTaken_2 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0)); // mov.s
            if (!branchTaken_2)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)) /* lw */);
                ctx->SetS32(3, unchecked((int)0x004A0000)); // lui
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12) /* lw */);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFDF74) /* lw */);
                ctx->SetU64(6, ctx->GetU64(2) | (ulong)unchecked((long)(int)0x00000004)); // ori
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0xFFFFF620, ctx->GetU32(4)) /* sw */;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6)) /* sw */;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4) /* lw */);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)) /* lw */);
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? (ulong)1 : (ulong)0); // slt
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8) /* lw */);
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 1)); // addiu
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16)) /* sw */;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4)) /* sw */;
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2)); // and
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)) /* sw */;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20)) /* sw */;
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
            }
            else
            {
                ctx->SetS32(2, unchecked((int)0x00530000)); // lui
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 0x0039D440UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918) /* lw */);
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // daddu
                ctx->SetS32(5, 6);
                ctx->SetU64(31, 0x0039D450UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, unchecked((int)0x00500000)); // lui
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20)) /* sw */;
                ctx->SetS32(3, (int)((int)ctx->GetS32(3) + unchecked((int)0xFFFF8B98))); // addiu
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3)) /* sw */;
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)) /* lwc1 */;
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 48)); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_0039D478 (0x39D478 - 0x39D578)
    public static unsafe void sub_0039D478(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x39D478u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + unchecked((int)0xFFFFFFD0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)) /* sd */;
        bool positive = ctx->GetS64(5) > 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(20)) /* swc1 */;
        if (!positive)
        {
            ctx->SetS32(3, unchecked((int)0x00530000)); // lui
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFABEC) /* lw */);
        }
        else
        {
            ctx->SetS32(2, unchecked((int)0x00530000)); // lui
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9958) /* lw */);
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + unchecked((int)0xFFFF9958))); // addiu
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8) /* lw */);
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ctx->GetS32(4)));
            ctx->SetU64(31, 0x0039D4B8UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFC) /* lw */);
            sub_003A8808(ctx, ram);
            ctx->SetU64(31, 0x0039D4C0UL);
            ctx->SetFpuBits(12, ctx->GetFpuBits(0)); // mov.s
            sub_0047AD40(ctx, ram);
            ctx->SetS32(7, unchecked((int)0x004A0000)); // lui
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xFFFFF620) /* lw */);
            bool branchTaken_2 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0)); // mov.s
            if (!branchTaken_2)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)) /* lw */);
                ctx->SetS32(3, unchecked((int)0x004A0000)); // lui
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12) /* lw */);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFDF74) /* lw */);
                ctx->SetU64(6, ctx->GetU64(2) | (ulong)unchecked((long)(int)0x00000004)); // ori
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0xFFFFF620, ctx->GetU32(4)) /* sw */;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6)) /* sw */;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4) /* lw */);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)) /* lw */);
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? (ulong)1 : (ulong)0); // slt
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8) /* lw */);
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 1)); // addiu
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16)) /* sw */;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4)) /* sw */;
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2)); // and
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)) /* sw */;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20)) /* sw */;
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
            }
            else
            {
                ctx->SetS32(2, unchecked((int)0x00530000)); // lui
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 0x0039D540UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918) /* lw */);
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // daddu
                ctx->SetS32(5, 6);
                ctx->SetU64(31, 0x0039D550UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, unchecked((int)0x00500000)); // lui
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20)) /* sw */;
                ctx->SetS32(3, (int)((int)ctx->GetS32(3) + unchecked((int)0xFFFF8B98))); // addiu
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3)) /* sw */;
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)) /* lwc1 */;
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 48)); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_0039D578 (0x39D578 - 0x39D678)
    public static unsafe void sub_0039D578(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x39D578u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + unchecked((int)0xFFFFFFD0)));
        ctx->SetU64(5, ctx->GetS64(5) < 2L ? (ulong)1 : (ulong)0); // slti
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)) /* sd */;
        bool atLeastTwo = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(20)) /* swc1 */;
        if (!atLeastTwo)
        {
            ctx->SetS32(3, unchecked((int)0x00530000)); // lui
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFABEC) /* lw */);
        }
        else
        {
            ctx->SetS32(2, unchecked((int)0x00530000)); // lui
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9958) /* lw */);
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + unchecked((int)0xFFFF9958))); // addiu
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8) /* lw */);
            ctx->SetS32(3, (int)((int)ctx->GetS32(5) + unchecked((int)0xFFFFFFFF)));
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 2));
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ctx->GetS32(4)));
            ctx->SetS32(5, (int)((int)ctx->GetS32(5) + ctx->GetS32(4)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xFFFFFFFC) /* lw */);
            ctx->SetU64(31, 0x0039D5CCUL);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFC) /* lw */);
            sub_003A8808(ctx, ram);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0)); // mov.s
            ctx->SetU64(31, 0x0039D5D8UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
            sub_003A8808(ctx, ram);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20)) /* mov.s */;
            ctx->SetU64(31, 0x0039D5E4UL);
            ctx->SetFpuBits(13, ctx->GetFpuBits(0)); // mov.s
            sub_0035DD48(ctx, ram);
            ctx->SetS32(7, unchecked((int)0x004A0000)); // lui
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xFFFFF620) /* lw */);
            bool branchTaken_2 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0)); // mov.s
            if (!branchTaken_2)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)) /* lw */);
                ctx->SetS32(3, unchecked((int)0x004A0000)); // lui
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12) /* lw */);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFDF74) /* lw */);
                ctx->SetU64(6, ctx->GetU64(2) | (ulong)unchecked((long)(int)0x00000004)); // ori
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0xFFFFF620, ctx->GetU32(4)) /* sw */;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6)) /* sw */;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4) /* lw */);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)) /* lw */);
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? (ulong)1 : (ulong)0); // slt
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8) /* lw */);
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 1)); // addiu
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16)) /* sw */;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4)) /* sw */;
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2)); // and
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)) /* sw */;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20)) /* sw */;
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
            }
            else
            {
                ctx->SetS32(2, unchecked((int)0x00530000)); // lui
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 0x0039D664UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918) /* lw */);
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // daddu
                ctx->SetS32(5, 6);
                ctx->SetU64(31, 0x0039D674UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, unchecked((int)0x00500000)); // lui
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20)) /* sw */;
                ctx->SetS32(3, (int)((int)ctx->GetS32(3) + unchecked((int)0xFFFF8B98))); // addiu
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3)) /* sw */;
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)) /* lwc1 */;
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 48)); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
