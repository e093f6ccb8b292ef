/*
 * Two guest routines run against a CpuContext register file and a RAM buffer, and each first asks
 * RuntimeDispatcher.CheckEntry whether to skip its body. sub_0033E870 builds a local object at its
 * frame base from its first argument, then finds two 16-bit positions in it with sub_00263650,
 * using values that sub_00261C50 derives from a base constant plus 21536 and 21544. When the span
 * between those positions has the length that sub_003DFC40 gives for the second argument and
 * sub_003DFD30 reports zero, the fourth argument gets the part before the span, the third
 * argument, and the part after it. Otherwise it gets the whole local object. Register 2 returns 1
 * or 0, and the saved registers are restored before OnReturn.
 */
using System;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>0x0033E870</summary>
    public static unsafe void sub_0033E870(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, including frame setup, so
        // nothing here is touched.
        if (RuntimeDispatcher.CheckEntry(0x0033E870u, ctx, ram)) return;
        // Reserves a 688-byte frame. The local object sits at offset 0 and the saved registers sit
        // from +528 upward, all undone by the matching reads and the +688 at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -688);
        // Full 128-bit saves of registers 16-23 and 30 are interleaved with argument copies: 16,
        // 21, 30 and 19 receive arguments 4-7. Adding register 0, which reads as zero, is how a
        // plain copy is written.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 672u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 592u, ctx->GetVec(21));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544u, ctx->GetVec(30));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 624u, ctx->GetVec(19));
        ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 656u, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 576u, ctx->GetVec(22));
        // sub_002631B0 gets the frame base, the frame address with bit 3 set, and 256.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560u, ctx->GetVec(23));
        ctx->SetU64(5, ctx->GetU64(29) | 8ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 640u, ctx->GetVec(18));
        ctx->SetS32(6, 256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 608u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 528u, ctx->GetU64(31));
        // Register 31 is loaded with the guest address after each call before the callee runs.
        // Only the value saved at +528 reaches OnReturn.
        ctx->SetU64(31, 0x0033E8C0ul);
        ctx->SetS32(17, 5373952);
        sub_002631B0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, -1);
        ctx->SetU64(31, 0x0033E8D4ul);
        // 16 and 17 both take the same base constant. The first argument 16 held has already been
        // passed to sub_00263210 with -1 and the local object.
        ctx->SetS32(16, 5373952);
        sub_00263210(ctx, ram);
        ctx->SetU64(31, 0x0033E8DCul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_002631E0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033E8E8ul);
        // 23 keeps the result of sub_002631E0 on the local object. It later bounds the trailing
        // copy in a signed compare.
        ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        // 22 keeps the result of sub_003DFC40 on the second argument. A span is only compared when
        // its length equals this.
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033E8F4ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00263200(ctx, ram);
        ctx->SetU64(31, 0x0033E8FCul);
        // sub_00263650 gets the local object, the value from sub_00261C50 and start 0. The low 16
        // bits of its result become the first position in 17.
        ctx->SetS32(4, ctx->GetS32(17) + 21536);
        sub_00261C50(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033E90Cul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00263650(ctx, ram);
        // Same search with base+21544; its low 16 bits become the second position in 16.
        ctx->SetS32(4, ctx->GetS32(16) + 21544);
        ctx->SetU64(31, 0x0033E918ul);
        ctx->SetU64(17, ctx->GetU64(2) & 65535ul);
        sub_00261C50(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033E928ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00263650(ctx, ram);
        // 0xFFFF means not found. A failed search, or a first position not strictly below the
        // second, sends control to the fallback. 20, the success flag, starts cleared.
        ctx->SetU64(3, ctx->GetU64(0) | 65535ul);
        bool b0 = ctx->GetU64(17) == ctx->GetU64(3);
        ctx->SetU64(16, ctx->GetU64(2) & 65535ul);
        bool useFallback = b0 || ctx->GetU64(16) == ctx->GetU64(3);
        if (!useFallback)
        {
            ctx->SetU64(2, ((ctx->GetU64(17) < ctx->GetU64(16)) ? 1u : 0u));
            bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            useFallback = b1;
        }
        if (!useFallback)
        {
            // Length strictly between the positions, masked to 16 bits: positions 3 and 10 give
            // 10-3-1 = 6.
            ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(17));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(18, ctx->GetU64(2) & 65535ul);
            while (true)
            {
                bool b2 = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetS32(2, 5373952);
                bool advance = true;
                // A zero-length span, or one whose length differs from 22, is skipped by
                // advancing.
                if (!(b2) && ctx->GetU64(18) == ctx->GetU64(22))
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0033E974ul);
                    // sub_00263518 gives the local object at position 17+1. sub_003DFD30 compares
                    // it with the second argument over the span length, and a zero result counts
                    // as a match.
                    ctx->SetS32(5, ctx->GetS32(17) + 1);
                    sub_00263518(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0033E984ul);
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003DFD30(ctx, ram);
                    bool b3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 5373952);
                    if (!(b3))
                    {
                        // When the first position is non-zero, sub_00263310's result for the local
                        // object goes to the fourth argument with 17 as the count. The third
                        // argument then follows with -1.
                        bool b4 = ctx->GetU64(17) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                        if (!(b4))
                        {
                            ctx->SetU64(31, 0x0033E99Cul);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_00263310(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0033E9ACul);
                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00263210(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                        }
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0033E9BCul);
                        ctx->SetS32(6, -1);
                        sub_00263210(ctx, ram);
                        // The part after the second position is added only when 16+1 is below 23
                        // (signed). With second position 10 and 23 = 11, nothing is added.
                        ctx->SetS32(5, ctx->GetS32(16) + 1);
                        ctx->SetU64(2, ((Int64)ctx->GetU64(5) < (Int64)ctx->GetU64(23)) ? 1u : 0u);
                        bool b5 = ctx->GetU64(2) == ctx->GetU64(0);
                        // 20 = 1 ends the loop with 2 = 1 and no fallback.
                        ctx->SetS32(20, 1);
                        if (!(b5))
                        {
                            ctx->SetU64(31, 0x0033E9D4ul);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_00263518(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0033E9E4ul);
                            ctx->SetS32(6, -1);
                            sub_00263210(ctx, ram);
                            ctx->SetS32(20, 1);
                        }
                        advance = false;
                    }
                }
                if (advance)
                {
                    // 2 still holds the base constant set at the top of this iteration. The search
                    // restarts one past the second position, and that position is passed as the
                    // start to both sub_00263650 calls.
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetU64(31, 0x0033E9F8ul);
                    ctx->SetS32(4, ctx->GetS32(2) + 21536);
                    sub_00261C50(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0033EA08ul);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00263650(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) & 65535ul);
                    // The base is reloaded because the calls overwrite 2.
                    ctx->SetS32(2, 5373952);
                    ctx->SetU64(31, 0x0033EA18ul);
                    ctx->SetS32(4, ctx->GetS32(2) + 21544);
                    sub_00261C50(ctx, ram);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0033EA28ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00263650(ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(0) | 65535ul);
                    bool b6 = ctx->GetU64(17) == ctx->GetU64(3);
                    ctx->SetU64(16, ctx->GetU64(2) & 65535ul);
                    // The same not-found and ordering rules as before the loop decide between
                    // another pass and the fallback.
                    if (b6 || ctx->GetU64(16) == ctx->GetU64(3))
                    {
                        useFallback = true;
                        break;
                    }
                    ctx->SetU64(2, ((ctx->GetU64(17) < ctx->GetU64(16)) ? 1u : 0u));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        useFallback = true;
                        break;
                    }
                    ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(17));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(18, ctx->GetU64(2) & 65535ul);
                }
                // Only a match sets 20, so the loop leaves here solely after success, returning 1.
                bool b7 = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!(b7)) break;
            }
        }
        if (useFallback)
        {
            // The fallback runs sub_00263200 on the fourth argument, passes it the whole local
            // object from sub_00263310 with -1, and returns 0.
            ctx->SetU64(31, 0x0033EA44ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00263200(ctx, ram);
            ctx->SetU64(31, 0x0033EA4Cul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00263310(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033EA5Cul);
            ctx->SetS32(6, -1);
            sub_00263210(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restores every saved register, including the return address, from the same offsets as
        // the saves.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 672u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 656u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 640u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 624u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544u));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 528u));
        ctx->SetS32(29, ctx->GetS32(29) + 688);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>0x0033EAB0</summary>
    public static unsafe void sub_0033EAB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0033EAB0u, ctx, ram)) return;
        // Raises the stack pointer by 176 without saving anything, then runs the routine 8 bytes
        // further on in its place. No OnReturn is issued here.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        sub_0033EAB8(ctx, ram);
    }
}
