/*
 * Appends one 8-byte entry to the 100-slot ring at +272 of the object in register 4, where +1072
 * holds the index of the oldest slot and +1076 the number of slots in use. Each entry is written
 * by sub_00463750, called with the slot address, the caller's register 5 unchanged, and 8. While
 * fewer than 100 slots are used, the count grows. At 100, the oldest slot is overwritten and the
 * start index moves forward by one, wrapping at 100.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// MIPS: 0x00356a40 - 0x00356af0
    /// </summary>
    public static unsafe void sub_00356A40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00356A40u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1076u));
        // The compare is signed, so a negative count is treated as room left.
        ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 100L) ? 1 : 0));
        bool bufferFull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, 8);
        if (!bufferFull)
        {
            // No modulo is applied here. The start index is zeroed by sub_00356A08 and advanced
            // only in the full branch, so it is 0 while the count is below 100. For example, a
            // count of 3 writes slot 3 at obj+296.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1072u));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            ctx->SetS32(4, (int)ctx->GetU32(4) << 3);
            ctx->SetS32(4, ctx->GetS32(4) + 272);
            ctx->SetU64(31, 3500668ul); // 0x00356a7c
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            sub_00463750(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1076u));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1076u, ctx->GetU32(3));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1072u));
            // 100 goes into callee-saved register 16 so it survives the sub_00463750 call and
            // serves again as the divisor when the start index advances.
            ctx->SetS32(16, 100);
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7);
            }
            ctx->SetS32(6, 8);
            // In a full ring the sum is start plus 100, so the remainder picks the oldest slot;
            // for example, start 7 and count 100 give index 7.
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            {
                int __num = ctx->GetS32(2);
                int __den = ctx->GetS32(16);
                if (__den == 0)
                {
                    ctx->LO = (ulong)(__num < 0 ? 1L : -1L);
                    ctx->HI = (ulong)__num;
                }
                else if (__num == int.MinValue && __den == -1)
                {
                    ctx->LO = 0xFFFF_FFFF_8000_0000UL;
                    ctx->HI = 0UL;
                }
                else
                {
                    ctx->LO = (ulong)(__num / __den);
                    ctx->HI = (ulong)(__num % __den);
                }
            }
            ctx->SetU64(4, ctx->HI);
            ctx->SetS32(4, (int)ctx->GetU32(4) << 3);
            ctx->SetS32(4, ctx->GetS32(4) + 272);
            ctx->SetU64(31, 3500732ul); // 0x00356abc
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            sub_00463750(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1072u));
            ctx->SetS32(2, 100);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7);
            }
            // The start index advances by one and wraps, so 99 becomes 0, while the count stays at
            // 100.
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            {
                int __num = ctx->GetS32(3);
                int __den = ctx->GetS32(16);
                if (__den == 0)
                {
                    ctx->LO = (ulong)(__num < 0 ? 1L : -1L);
                    ctx->HI = (ulong)__num;
                }
                else if (__num == int.MinValue && __den == -1)
                {
                    ctx->LO = 0xFFFF_FFFF_8000_0000UL;
                    ctx->HI = 0UL;
                }
                else
                {
                    ctx->LO = (ulong)(__num / __den);
                    ctx->HI = (ulong)(__num % __den);
                }
            }
            ctx->SetU64(2, ctx->HI);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1072u, ctx->GetU32(2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
