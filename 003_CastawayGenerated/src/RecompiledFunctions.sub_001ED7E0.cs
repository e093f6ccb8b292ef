/*
 * Classifies the step from the signed byte pair (ax, ay) at register 4 to the pair (bx, by) at
 * register 5, returning 8 when both pairs are equal. Otherwise it returns an axis code (0/1 for y,
 * 2/3 for x) or a diagonal code (4/5 for x+y, 6/7 for x−y). It compares dx = |bx−ax|, dy = |by−ay|
 * and half the absolute changes in x−y and x+y. The sign of the matching change then picks the
 * even or odd code.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001ED7E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001ED7E0u, ctx, ram)) return;
        ctx->SetS32(7, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 2 ends as 1 only when both bytes match, and code 8 is then returned at once.
        if (ctx->GetU64(7) == ctx->GetU64(6))
        {
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1u));
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1u));
            ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
            ctx->SetU64(2, ctx->GetU64(2) < 1 ? (ulong)1 : (ulong)0);
        }
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1u));
        }
        else
        {
            ctx->SetS32(2, 8);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Register 8 becomes dx; register 12 keeps the signed bx−ax for the 2/3 choice.
        ctx->SetS32(12, ctx->GetS32(7) - ctx->GetS32(6));
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1u));
        ctx->SetU64(8, ctx->GetU64(12) + ctx->GetU64(0));
        if (!(ctx->GetS64(12) >= 0))
            ctx->SetS32(8, ctx->GetS32(0) - ctx->GetS32(8));
        // Registers 11, 10, 9 and 5 take ax−ay, ax+ay, bx−by and bx+by. Register 4 keeps by−ay for
        // the 0/1 choice, and register 7 becomes dy.
        ctx->SetS32(11, ctx->GetS32(6) - ctx->GetS32(3));
        ctx->SetS32(10, ctx->GetS32(6) + ctx->GetS32(3));
        ctx->SetS32(9, ctx->GetS32(7) - ctx->GetS32(2));
        ctx->SetS32(4, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(5, ctx->GetS32(7) + ctx->GetS32(2));
        ctx->SetS32(3, ctx->GetS32(9) - ctx->GetS32(11));
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        if (!(ctx->GetS64(4) >= 0))
            ctx->SetS32(7, ctx->GetS32(0) - ctx->GetS32(7));
        // Picks the subtraction order that gives a nonnegative difference. The added sign bit is
        // then zero, so the halving below is exact truncation.
        if (!(ctx->GetS64(3) < 0))
        {
            ctx->SetS32(2, (int)ctx->GetU32(3) >>> 31);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            goto HANDLE_PS2_LABEL_L0;
        }
        ctx->SetS32(2, ctx->GetS32(11) - ctx->GetS32(9));
        ctx->SetS32(3, (int)ctx->GetU32(2) >>> 31);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
    HANDLE_PS2_LABEL_L0:
        ctx->SetS32(3, ctx->GetS32(5) - ctx->GetS32(10));
        ctx->SetS32(6, ctx->GetS32(2) >> 1);
        if (!(ctx->GetS64(3) < 0))
        {
            ctx->SetS32(2, (int)ctx->GetU32(3) >>> 31);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            goto HANDLE_PS2_LABEL_L1;
        }
        ctx->SetS32(2, ctx->GetS32(10) - ctx->GetS32(5));
        ctx->SetS32(3, (int)ctx->GetU32(2) >>> 31);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
    HANDLE_PS2_LABEL_L1:
        ctx->SetS32(3, ctx->GetS32(2) >> 1);
        // When dy exceeds dx and neither half-change is below dx, the y axis wins: 1 if by−ay is
        // nonnegative, else 0.
        ctx->SetU64(2, ctx->GetS64(8) < ctx->GetS64(7) ? (ulong)1 : (ulong)0);
        bool notBelowFirst = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(8) ? (ulong)1 : (ulong)0);
        if (!notBelowFirst)
        {
            bool skip = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetS64(7) < ctx->GetS64(8) ? (ulong)1 : (ulong)0);
            if (skip)
                goto HANDLE_PS2_LABEL_L2;
            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(8) ? (ulong)1 : (ulong)0);
            skip = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetS64(7) < ctx->GetS64(8) ? (ulong)1 : (ulong)0);
            if (skip)
                goto HANDLE_PS2_LABEL_L2;
            ctx->SetS32(2, -1);
            ctx->SetU64(4, ctx->GetS64(2) < ctx->GetS64(4) ? (ulong)1 : (ulong)0);
            goto HANDLE_PS2_LABEL_L5;
        }
        ctx->SetU64(2, ctx->GetS64(7) < ctx->GetS64(8) ? (ulong)1 : (ulong)0);
    HANDLE_PS2_LABEL_L2:
        bool notBelowSecond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(7) ? (ulong)1 : (ulong)0);
        // Mirror test for x: dx above dy, with neither half-change below dy, gives 3 when bx ≥ ax
        // and 2 otherwise. Example: (0,0) to (3,1) gives dx 3, dy 1 and halves 1 and 2, so code 3.
        if (!notBelowSecond)
        {
            bool skip = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(8) ? (ulong)1 : (ulong)0);
            if (skip)
                goto HANDLE_PS2_LABEL_L3;
            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(7) ? (ulong)1 : (ulong)0);
            skip = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(8) ? (ulong)1 : (ulong)0);
            if (skip)
                goto HANDLE_PS2_LABEL_L3;
            ctx->SetS32(2, -1);
            ctx->SetS32(4, 3);
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(12) ? (ulong)1 : (ulong)0);
            ctx->SetS32(3, 2);
            if (ctx->GetU64(2) == 0)
                ctx->SetU64(4, ctx->GetU64(3));
            goto HANDLE_PS2_LABEL_L5;
        }
        // All remaining cases are diagonal. Codes 4/5 need the x−y half-change below dx, below dy
        // and below the x+y half-change; every other case gets 6/7.
        ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(8) ? (ulong)1 : (ulong)0);
    HANDLE_PS2_LABEL_L3:
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(3, ctx->GetS64(9) < ctx->GetS64(11) ? (ulong)1 : (ulong)0);
        }
        else
        {
            ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(7) ? (ulong)1 : (ulong)0);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(3, ctx->GetS64(9) < ctx->GetS64(11) ? (ulong)1 : (ulong)0);
            }
            else
            {
                ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(3) ? (ulong)1 : (ulong)0);
                bool notBelowThird = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetS64(5) < ctx->GetS64(10) ? (ulong)1 : (ulong)0);
                if (!notBelowThird)
                {
                    // Gives 4 when bx+by < ax+ay, else 5. Example: (0,0) to (2,2) gives halves 0
                    // and 2, and 0 is below dx, dy and 2, so the code is 5.
                    ctx->SetS32(4, 5);
                    ctx->SetS32(2, 4);
                    goto HANDLE_PS2_LABEL_L4;
                }
                ctx->SetU64(3, ctx->GetS64(9) < ctx->GetS64(11) ? (ulong)1 : (ulong)0);
            }
        }
        // Gives 7 when bx−by < ax−ay, else 6.
        ctx->SetS32(4, 6);
        ctx->SetS32(2, 7);
    HANDLE_PS2_LABEL_L4:
        if (ctx->GetU64(3) != 0)
        {
            ctx->SetU64(4, ctx->GetU64(2));
        }
    // The code goes back in register 2 to the address in register 31; no stack frame is used.
    HANDLE_PS2_LABEL_L5:
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
