/*
 * Updates an object whose base address arrives in register 4 and is kept in register 16. It scales
 * a float returned by a call, subtracts it from the float at offset 1800 and clamps the result
 * between two bounds chosen by a flag. Under several further conditions it pulls the three floats
 * at offsets 1788 to 1796 toward a point fetched onto the stack. Registers follow MIPS
 * conventions: register 29 is the stack pointer, register 31 the return address set before each
 * call, register 0 reads as zero, and float results come back in F[0]. Register 2 ends as 0 on the
 * early exit and as 1 whenever the main body runs.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003091B8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher's entry check returns true, the method returns before touching the
        // stack, so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x003091B8, ctx, ram)) return;
        // Opens a 112-byte frame and saves the registers this method overwrites; the epilogue
        // reads them back from the same offsets 80, 96, 64 and 48, so the two must stay paired.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetU64(31, 0x003091D4);
        // Adding register 0 copies the argument, so register 16 holds the object base across every
        // call below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003460F0(ctx, ram);
        // The word at offset 1780 acts as a state; the value 3 routes through the extra check
        // below, and any other value goes straight to the main body.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1780));
        ctx->SetS32(2, 3);
        var condition_003091DC = ctx->GetU64(3) != ctx->GetU64(2);
        // The float returned by sub_003460F0 is parked in F[20], a saved register, so it survives
        // the later calls.
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        bool condition_003091FC = false;
        // In state 3, sub_0035D6E8 gets F[20] as its argument in F[12]; if its result is below the
        // constant loaded into F[1], the main body is skipped and register 2 is left at 0.
        if (!condition_003091DC)
        {
            ctx->SetU64(31, 0x003091EC);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_0035D6E8(ctx, ram);
            ctx->SetS32(1, 0x3F000000);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            condition_003091FC = ctx->Cop1Condition;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        if (!condition_003091FC)
        {
            // The word at offset 0 points to a second structure; its field at 132 scales F[20],
            // and its field at 440 equal to 1 picks the bounds at 52 and 48 instead of 36 and 32.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, 1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 132));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 440));
            var condition_00309214 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
            if (condition_00309214)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52));
            else
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1800));
            ctx->SetS32(3, 1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // The scaled amount is subtracted and written back to offset 1800, which is reread
            // below before clamping.
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1800, ctx->GetFpuBits(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 440));
            if (ctx->GetU64(2) == ctx->GetU64(3))
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48));
            else
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1800));
            // A value below the lower bound is replaced by that bound, otherwise Min caps it at
            // the upper bound in F[1]; with bounds 0 and 8, -1 becomes 0, 10 becomes 8 and 5 stays
            // 5.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
            bool condition_00309268 = !ctx->Cop1Condition;
            ctx->SetS32(3, 1);
            if (!condition_00309268)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 440));
                bool condition_00309278 = ctx->GetU64(2) == ctx->GetU64(3);
                if (condition_00309278)
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48));
                else
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32));
            }
            else
            {
                ctx->F[12] = Ps2Float.Min(ctx->F[12], ctx->F[1]);
            }
            // The state is reread after the clamp; outside state 3, sub_003099D0 is called with
            // the object and its float result is stored at offset 1808.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1780));
            ctx->SetS32(2, 3);
            bool condition_003092A8 = ctx->GetU64(3) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1800, ctx->GetFpuBits(12));
            if (!condition_003092A8)
            {
                ctx->SetU64(31, 0x00309298);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003099D0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1808, ctx->GetFpuBits(0));
            }
            // sub_0030DD18 receives the frame base and the object, then sub_00345D20 receives them
            // in the reverse order; the latter's result in register 2 gates the step below.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003092A8);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0030DD18(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003092B8);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00345D20(ctx, ram);
            // Register 17 becomes 1 only when sub_00345D20 returned nonzero, the word at offset
            // 688 of the structure read from 0x510000 + 20224 differs from 8 (the XOR is zero only
            // on equality), and the state at 1780 differs from 2.
            var condition_00309308 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 0x510000);
            if (condition_00309308)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20224));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 688));
                ctx->SetU64(3, ctx->GetU64(3) ^ 8);
                var condition_00309320 = ctx->GetU64(3) == ctx->GetU64(0);
                if (!condition_00309320)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1780));
                    ctx->SetU64(2, ctx->GetU64(2) ^ 2);
                    ctx->SetU64(17, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
                }
            }
            var condition_00309354 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            // The pull toward the point runs only when register 17 is set and F[20] is greater
            // than zero.
            if (!condition_00309354)
            {
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                bool condition_00309364 = !ctx->Cop1Condition;
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                if (!condition_00309364)
                {
                    ctx->SetU64(31, 0x00309308);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // After this call the floats at sp+32, 36 and 40 are read as a point; the
                    // object's position minus that point is stored at sp+16 to 24, and its length
                    // is computed.
                    sub_0030DD18(ctx, ram);
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1788));
                    ctx->SetS32(3, ctx->GetS32(16) + 1788);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                    ctx->F[5] = Ps2Float.Sub(ctx->F[6], ctx->F[0]);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(5));
                    ctx->F[4] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(3));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                    ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(4));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1640));
                    ctx->SetS32(1, 0x3FC00000);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    // The length is divided by the float at offset 1640, and the move happens only
                    // if that ratio is below the constant in F[2].
                    ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
                    bool condition_003093D8 = !ctx->Cop1Condition;
                    ctx->SetS32(2, 0x4A0000);
                    if (!condition_003093D8)
                    {
                        ctx->F[1] = Ps2Float.Abs(ctx->F[20]);
                        // The unsigned addition wraps, so this offset reads a global float below
                        // the 0x4A0000 base; it multiplies the absolute value of F[20] to give the
                        // step factor.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA79C));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                        ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                        // Each coordinate loses factor times its difference, moving the position
                        // toward the point; a factor of 0.25 and an x difference of 4 lowers x by
                        // 1. The scaled vector overwrites sp+32 to 40, and the z update reads it
                        // back from sp+40.
                        ctx->F[3] = Ps2Float.Sub(ctx->F[6], ctx->F[2]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1788, ctx->GetFpuBits(3));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(2));
                    }
                    // Register 2 is reset to 1 because the address base loaded above had replaced
                    // it.
                    ctx->SetS32(2, 1);
                }
            }
        }
        // Restores the saved registers from the frame, releases the 112 bytes and hands control to
        // the dispatcher with the restored return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
