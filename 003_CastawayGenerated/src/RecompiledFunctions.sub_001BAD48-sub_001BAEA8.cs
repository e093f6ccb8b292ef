/*
 * Two routines work on an emulated register context (CpuContext) and a flat RAM buffer, reading
 * guest memory through Ps2Memory. Arguments arrive in registers 4 and 5, register 29 is the stack
 * pointer, register 31 holds the return address, and results go out in register 2 or FPU register
 * 0. sub_001BAD48 scans up to two arrays of 20-byte records for one that overlaps a box given in
 * register 5, unless a global word sends the request to sub_001ECBE8 instead. sub_001BAEA8 turns
 * an index into a 44-byte entry and then into a 20-byte record, and returns the float distance
 * from the record's midpoint to a point stored in the entry. Both return at once when
 * RuntimeDispatcher.CheckEntry reports true, and both end by passing register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Returns in register 2 a pointer to an overlapping record, or 0 if none overlaps. A record
    /// whose word at +16 equals 0x7FFFFFFF ends the search at once; otherwise the last overlapping
    /// record found wins.
    /// </summary>
    public static void sub_001BAD48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001BAD48u, ctx, ram))
        {
            return;
        }
        // The global word is read from 0x490000 + 9224 = 0x492408. The 16-byte stack frame holds
        // only register 31, which is restored before either exit.
        ctx->SetS32(2, 4784128);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(2) + 9224u)))));
        var b000021 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31));
        // A nonzero global word hands the work to sub_001ECBE8. The new register 4 is the word at
        // +56 of the object that register 4's first word points to. Register 5 passes through
        // unchanged, and the callee's register 2 becomes the result.
        if (!b000021)
        {
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4)))));
            ctx->SetU64(31, 0x001BAD68u);
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(2) + 56u)))));
            sub_001ECBE8(ctx, ram);
            // The flag is always 1, so this path always jumps straight to the frame pop, after
            // reloading register 31 itself.
            var delay = 1;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29))));
            if (delay != 0) goto L_001BAEA4;
        }
        // The word at register 4 + 4 points to a start/end pair. Records are walked from start in
        // 20-byte steps until the cursor equals end, so equal start and end skips the scan.
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(4) + 4u)))));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(2) + 4u)))));
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2)))));
        var b000084 = ctx->GetU64(6) == ctx->GetU64(3);
        // Register 8 holds the last overlapping record seen. It starts at 0, which is what comes
        // back when nothing overlaps.
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b000084)
        {
            // 2147418112 | 65535 builds 0x7FFFFFFF, the value matched against each overlapping
            // record's word at +16.
            ctx->SetS32(7, 2147418112);
            ctx->SetS32(10, ((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(5)))));
            ctx->SetU64(9, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(7, (ctx->GetU64(7) | 65535u));
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8u)))));
            while (true)
            {
                // These four tests form a strict overlap check on two axes. It needs box[0] <
                // rec[8] and rec[0] < box[8], then box[4] < rec[12] and rec[4] < box[12]. Any
                // failed test advances to the next record.
                ctx->SetU64(2, (((long)ctx->GetS64(10) < (long)ctx->GetS64(2)) ? 1ul : 0ul));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(6, ctx->GetS32(6) + 20);
                    goto L_001BADD0;
                }
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 8u)))));
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(6)))));
                ctx->SetU64(2, (((long)ctx->GetS64(2) < (long)ctx->GetS64(3)) ? 1ul : 0ul));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(6, ctx->GetS32(6) + 20);
                    goto L_001BADD0;
                }
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 4u)))));
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 12u)))));
                ctx->SetU64(2, (((long)ctx->GetS64(2) < (long)ctx->GetS64(3)) ? 1ul : 0ul));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(6, ctx->GetS32(6) + 20);
                    goto L_001BADD0;
                }
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 12u)))));
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 4u)))));
                ctx->SetU64(2, (((long)ctx->GetS64(2) < (long)ctx->GetS64(3)) ? 1ul : 0ul));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(6, ctx->GetS32(6) + 20);
                    goto L_001BADD0;
                }
                // The record overlaps, so it is remembered even when the sentinel test below
                // fails. A sentinel match returns it immediately.
                ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 16u)))));
                var b000254 = ctx->GetU64(2) == ctx->GetU64(7);
                ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
                if (b000254) goto L_001BAECC;
                ctx->SetS32(6, ctx->GetS32(6) + 20);
            // The +8 word of the next record is preloaded here because the first test of the loop
            // reads it from register 2.
            L_001BADD0:
                if (ctx->GetU64(6) == ctx->GetU64(9)) goto L_001BADF0;
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8u)))));
            }
        }
    L_001BADF0:
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(4) + 8u)))));
        var b000368 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        if (!b000368)
        {
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(3) + 4u)))));
            ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3)))));
            // An empty second array returns whatever the first scan left in register 8.
            if (ctx->GetU64(6) == ctx->GetU64(2))
            {
                ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
                goto L_001BAECC;
            }
            ctx->SetS32(4, 2147418112);
            ctx->SetS32(9, ((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(5)))));
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(4) | 65535u));
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8u)))));
            while (true)
            {
                ctx->SetU64(2, (((long)ctx->GetS64(9) < (long)ctx->GetS64(2)) ? 1ul : 0ul));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(6, ctx->GetS32(6) + 20);
                    goto L_001BAE7C;
                }
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 8u)))));
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(6)))));
                ctx->SetU64(2, (((long)ctx->GetS64(2) < (long)ctx->GetS64(3)) ? 1ul : 0ul));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(6, ctx->GetS32(6) + 20);
                    goto L_001BAE7C;
                }
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 4u)))));
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 12u)))));
                ctx->SetU64(2, (((long)ctx->GetS64(2) < (long)ctx->GetS64(3)) ? 1ul : 0ul));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(6, ctx->GetS32(6) + 20);
                    goto L_001BAE7C;
                }
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 12u)))));
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 4u)))));
                ctx->SetU64(2, (((long)ctx->GetS64(2) < (long)ctx->GetS64(3)) ? 1ul : 0ul));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(6, ctx->GetS32(6) + 20);
                    goto L_001BAE7C;
                }
                // This overwrites register 8, so an overlap in the second array replaces one found
                // in the first.
                ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 16u)))));
                var b000745 = ctx->GetU64(2) == ctx->GetU64(4);
                ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
                if (b000745) goto L_001BAECC;
                ctx->SetS32(6, ctx->GetS32(6) + 20);
            L_001BAE7C:
                if (ctx->GetU64(6) == ctx->GetU64(7)) break;
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8u)))));
            }
        }
        // Falling out of the scan returns the last overlapping record, or 0.
        ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
    L_001BAECC:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29))));
    // Pops the frame. The hand-off path joins here after restoring register 31 itself.
    L_001BAEA4:
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in F[0] the distance between a record's midpoint and a point held in a table entry.
    /// Any failed lookup step returns 0.0 instead.
    /// </summary>
    public static void sub_001BAEA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001BAEA8u, ctx, ram))
        {
            return;
        }
        // An index below 2 (unsigned) goes straight to the zero result. So indices 0 and 1 never
        // yield a distance.
        ctx->SetU64(2, ((ctx->GetU64(5) < 2ul) ? 1ul : 0ul));
        var b000021 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        if (!b000021) goto notbar;
        // An index that is negative as a signed 64-bit value is cleared to 0, and the zero-pointer
        // check below turns that into the zero result.
        if (ctx->GetS64(5) < 0)
        {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // The entry table runs from the word at register 4 + 80 to the word at +84. The span
            // is multiplied by a fixed constant and shifted right arithmetically by 2, giving the
            // bound that the index must stay below (unsigned).
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(7) + 84u)))));
            ctx->SetS32(3, -1171390464);
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(7) + 80u)))));
            ctx->SetU64(3, (ctx->GetU64(3) | 35747u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            var mul0 = (long)ctx->GetS32(2) * ctx->GetS32(3);
            // LO and HI receive the two halves of the product, sign-extended from 32 bits, so the
            // context's multiply state matches. Only the low word feeds the calculation.
            ctx->LO = (ulong)(int)mul0; ctx->HI = (ulong)(int)(mul0 >> 32);
            ctx->SetS32(2, (int)mul0);
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(2)) ? 1ul : 0ul));
            var b000255 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 44);
            // An index at or above the bound clears register 5, which leads to the zero result.
            if (!b000255)
            {
                var delay = 1;
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (delay != 0) goto L_001BAF78;
            }
            // Entry address = index × 44 + table start. For example, index 3 with start 0x100000
            // gives 0x100084.
            var mul1 = (long)ctx->GetS32(5) * ctx->GetS32(2);
            ctx->LO = (ulong)(int)mul1; ctx->HI = (ulong)(int)(mul1 >> 32);
            ctx->SetS32(3, (int)mul1);
            ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(4));
        }
    L_001BAF78:
        if (ctx->GetU64(5) == ctx->GetU64(0)) goto notbar;
        // The entry's first word indexes a record array whose start/end pair is found through
        // register 4's first word. A negative index, or one not below the bound taken from that
        // span, gives the zero result.
        ctx->SetS32(9, ((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(5)))));
        if (ctx->GetS64(9) < 0) goto notbar;
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(7)))));
        ctx->SetS32(4, -859045888);
        ctx->SetU64(4, (ctx->GetU64(4) | 52429u));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2)))));
        ctx->SetS32(10, ((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3)))));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(3) + 4u)))));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(10));
        var mul2 = (long)ctx->GetS32(2) * ctx->GetS32(4);
        ctx->LO = (ulong)(int)mul2; ctx->HI = (ulong)(int)(mul2 >> 32);
        ctx->SetS32(2, (int)mul2);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, ((ctx->GetU64(9) < ctx->GetU64(2)) ? 1ul : 0ul));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto notbar;
        // The entry's second word is checked against the span from register 4 + 12 to +16 in the
        // same way. It is only validated and plays no part in the distance.
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 4u)))));
        if (ctx->GetS64(6) < 0) goto notbar;
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(7) + 12u)))));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(7) + 16u)))));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        var mul3 = (long)ctx->GetS32(2) * ctx->GetS32(4);
        ctx->LO = (ulong)(int)mul3; ctx->HI = (ulong)(int)(mul3 >> 32);
        ctx->SetS32(2, (int)mul3);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, ((ctx->GetU64(6) < ctx->GetU64(2)) ? 1ul : 0ul));
        var b004247 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 20);
        if (b004247) goto notbar;
        ctx->SetS32(8, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 24u)))));
        var mul4 = (long)ctx->GetS32(9) * ctx->GetS32(4);
        ctx->LO = (ulong)(int)mul4; ctx->HI = (ulong)(int)(mul4 >> 32);
        ctx->SetS32(2, (int)mul4);
        ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 20u)))));
        // Record address = first-word index × 20 + array start.
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(10));
        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(4) + 12u)))));
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(4) + 8u)))));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(4) + 4u)))));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4)))));
        // Rec[4] + rec[12] and rec[0] + rec[8] give doubled midpoints on the two axes.
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
        // The sign bit is added before the arithmetic shift so that halving rounds toward zero. A
        // sum of -5 becomes -4, then -2, whereas -5 >> 1 alone would give -3.
        ctx->SetS32(4, ((int)(((uint)ctx->GetU32(3)) >> 31)));
        ctx->SetS32(5, ((int)(((uint)ctx->GetU32(2)) >> 31)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        ctx->SetS32(3, ctx->GetS32(3) >> 1);
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        // The entry's words at +20 and +24 are subtracted from the two midpoints to give integer
        // offsets.
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(7));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
        // Both offsets are converted to float, squared, summed and square-rooted. For example,
        // offsets 3 and 4 give 9 + 16 = 25, and sqrt gives 5.0.
        ctx->SetFpuBits(0, ctx->GetU32(3));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, ctx->GetU32(2));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    // Register 0 is used as zero throughout, so its bits make F[0] 0.0f for every rejected lookup.
    notbar:
        ctx->SetFpuBits(0, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
