/*
 * Advances a progress record whose address arrives in guest register 4, and keeps a completion
 * fraction at offset 0xe8 of it. sub_0043F990 compares the words at 0xd4 and 0xc0 to pick one of
 * two phases. Each phase then compares the counter at 0xdc with a limit, 0xd8 or 0xc8.
 * StepAndComputeRatio calls sub_004124D8 with record fields, adds the step at 0xd0 to the words at
 * 0xe0 and 0xbc, and increments 0xdc. It then leaves counter divided by limit in F[0].
 * MarkCompleted stores 1.0 at 0xe8 and clears 0xec. Both helpers need register 16 to hold the
 * record address, and the caller's register 16 and return address are saved on the guest stack and
 * restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0043F990(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the function returns at once, before any
        // guest stack or register change.
        if (RuntimeDispatcher.CheckEntry(0x0043F990, ctx, ram)) return;
        // Reserves 0x20 bytes of guest stack: the 128-bit register 16 goes at +0x10 and the return
        // address at +0, and both are read back from the same slots at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));
        // Register 0 reads as zero, so this copies the record address from register 4 into
        // register 16, the base for every later offset.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xd4));
        // This is an unsigned comparison. Both words are sign-extended to 64 bits, which keeps
        // their unsigned 32-bit order, so 0xFFFFFFFF still compares above 5.
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
        // The result is captured here because the next load overwrites register 2 before the
        // branch. True means the word at 0xd4 is not below 0xc0.
        bool t4454944 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xdc));
        if (!t4454944)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xd8));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
            // Zero means the counter at 0xdc has reached or passed 0xd8, so no step is taken.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xdc));
            }
            else
            {
                StepAndComputeRatio(ctx, ram, 4454872UL, 0xd8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xe8, ctx->GetFpuBits(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xdc));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xd8));
            // Completion is marked only when the counter equals the limit exactly, for example
            // after stepping from 11 to 12 with a limit of 12.
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                MarkCompleted(ctx, ram);
            }
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc8));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xcc));
                // A zero step at 0xcc skips the call and leaves the record unchanged.
                if (ctx->GetU64(7) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xb4));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xe0));
                    ctx->SetU64(31, 4455316UL);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xbc));
                    sub_004124D8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xe0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xcc));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xbc));
                    // 0x3f800000 is the IEEE-754 single-precision bit pattern for 1.0, so this
                    // path stores a full fraction at 0xe8 and clears 0xec without changing the
                    // counter at 0xdc.
                    ctx->SetS32(1, 0x3f800000);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xe0, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xe8, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xbc, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xec, ctx->GetU32(0));
                }
            }
            else
            {
                StepAndComputeRatio(ctx, ram, 4455084UL, 0xc8);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xcc));
                // The word at 0xcc is tested before the ratio store, and the store happens on both
                // outcomes. Completion is checked only when that word is zero.
                bool t4455284 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xe8, ctx->GetFpuBits(0));
                if (t4455284)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xdc));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc8));
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        MarkCompleted(ctx, ram);
                    }
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        // Hands the restored return address in register 31 to the dispatcher as the point to
        // continue.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes one step for the record at register 16 and leaves the new count divided by the limit
    /// at totalOffset in F[0], which callers store at 0xe8. returnAddress is placed in register 31
    /// and arguments in registers 4 to 7 before sub_004124D8 is entered.
    /// </summary>
    private static unsafe void StepAndComputeRatio(CpuContext* ctx, byte* ram, ulong returnAddress, uint totalOffset)
    {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xb4));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xe0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xbc));
        ctx->SetU64(31, returnAddress);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xd0));
        sub_004124D8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xe0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xd0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xbc));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xdc));
        // The step at 0xd0 is added to both 0xe0 and 0xbc with 32-bit wrap-around.
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xe0, ctx->GetU32(3));
        ctx->SetS32(5, ctx->GetS32(5) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xbc, ctx->GetU32(2));
        // A count with bit 31 set is negative after sign extension, and it takes the unsigned
        // conversion below.
        bool t4454960 = ctx->GetS64(5) < 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xdc, ctx->GetU32(5));
        if (t4454960)
        {
            // Converts as unsigned: it halves the value, ORs the dropped low bit back in so
            // rounding matches the full value, converts, then doubles. For example, 0x80000001
            // becomes 0x40000001 and ends near 2.147e9.
            ctx->SetS32(3, (int)(ctx->GetU32(5) >> 1));
            ctx->SetU64(2, ctx->GetU64(5) & 1UL);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
        }
        else
        {
            ctx->SetFpuBits(1, ctx->GetU32(5));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + totalOffset));
        bool t4455040 = ctx->GetS64(2) < 0L;
        ctx->SetS32(3, (int)(ctx->GetU32(2) >> 1));
        if (t4455040)
        {
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
        }
        else
        {
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        }
        // Example: a count of 3 and a limit of 12 give 0.25. A limit of zero is passed to
        // Ps2Float.Div as is.
        ctx->F[0] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
    }

    /// <summary>
    /// Leaves 1.0 in F[0] as well as at 0xe8, and writes zero to 0xec. Register 1 keeps the bit
    /// pattern.
    /// </summary>
    private static unsafe void MarkCompleted(CpuContext* ctx, byte* ram)
    {
        ctx->SetS32(1, 0x3f800000);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xec, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xe8, ctx->GetFpuBits(0));
    }
}
