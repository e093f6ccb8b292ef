/*
 * Tests a four-float vector at the address in register 5 against coefficient sets at fixed offsets
 * from the address in register 4. It returns 1 in register 2 as soon as one test fails and 0 only
 * when every test passes. Each test takes the dot product of the vector's first three components
 * with three coefficients, adds a fourth, and compares the result against the vector's fourth
 * component w. The tests run in the order 672, 688, 736, 720, 704, followed by a last bound at 760
 * that reuses the 736 result. Every exit returns through RuntimeDispatcher.OnReturn to the address
 * in register 31.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003EBB20(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has taken this entry address, the body is skipped
        // and nothing is computed here.
        if (RuntimeDispatcher.CheckEntry(0x003EBB20u, ctx, ram))
        {
            return;
        }
        // F5, F6 and F7, and F8 below, hold x, y, z and w; they are never overwritten, so every
        // later test reuses them.
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 0));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 4));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 672));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 676));
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 8));
        ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[2]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 680));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 684));
        ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[1]);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 12));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        // Fails when w < x*a + y*b + z*c + d. Example: vector (1, 2, 3, 0.5) with coefficients (0,
        // 0, 1, -2) gives 3 - 2 = 1, and 0.5 < 1, so the function returns 1.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[8], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            // Register 2 is the MIPS return-value register; 1 means a test failed.
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 688));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 692));
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 696));
        ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[2]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 700));
        ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[8], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Unlike the other sets, this sum plus its fourth coefficient is kept in F4 for the final
        // check.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 736));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 740));
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 744));
        ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[2]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 748));
        ctx->F[3] = Ps2Float.Mul(ctx->F[7], ctx->F[3]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 752));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[8]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[4] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
        // Fails when the sum is below (value at 752) - w, which makes this a lower bound instead
        // of the upper bound used by the other tests.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[1]);
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 720));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 724));
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 728));
        ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[2]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 732));
        ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[8], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 704));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 708));
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 712));
        ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[2]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 716));
        ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[8], ctx->F[0]);
        bool outside = ctx->Cop1Condition;
        // 1 is written before the branch as the default, and only the fully passing path
        // overwrites it.
        ctx->SetS32(2, 1);
        if (!outside)
        {
            // Builds an upper bound for the 736 sum: the value at 760 plus w. F4 still holds that
            // sum because the tests after it only write F0 to F3.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 760));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[8]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[4]);
            // Equal values pass, because only a strictly smaller bound fails.
            if (!ctx->Cop1Condition)
            {
                // Register 0 is the MIPS zero register, so this stores 0: the vector passed every
                // test.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        // Reached with 1 in register 2 when either the 704 test or the 760 bound failed.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
