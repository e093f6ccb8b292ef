/*
 * Advances a float at offset 96 of the object that register 5 points to, driven by a state byte at
 * offset 188. In state 1 it steps a progress value at offset 108, shapes it with a cubic curve and
 * interpolates between the words at 112 and 116. In state 2 it blends from the current value
 * toward 116 and snaps to 116 within the tolerance at 104. Any other state keeps the value as
 * read. The result is clamped and stored, the state is cleared when it equals 116, and
 * sub_003F4828 is called with a flag saying whether the result is nonzero.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object pointer in register 5 and a second pointer in register 4, whose word at 92
    /// scales the step. Registers 16 and 31 are saved on the stack and restored before
    /// RuntimeDispatcher.OnReturn.
    /// </summary>
    public static unsafe void sub_003F2A00(CpuContext* ctx, byte* ram)
    {
        // Returns at once when RuntimeDispatcher.CheckEntry reports true; no register or memory
        // has been changed yet.
        if (RuntimeDispatcher.CheckEntry(4139520, ctx, ram)) return;
        // Reserves 32 bytes of stack: register 31 goes at offset 0 and the 128-bit register 16 at
        // offset 16, matching the restores at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, (int)(1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 holds the object pointer for the whole body; adding register 0 copies
        // register 5.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // The state byte is zero-extended and compared with register 2, which is set to 1 just
        // above.
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 188));
        var t0 = ctx->GetU64(3) == ctx->GetU64(2);
        // Read before the branch, so any state other than 1 or 2 keeps the stored value at 96 as
        // its result in F2.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
        if (t0)
        {
            ctx->SetS32(2, (int)(4849664));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 92));
            // The global word's address is a high part in register 2 plus an offset that wraps
            // below it in 32-bit arithmetic.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120));
            // Step = global × word 92 of register 4 ÷ word 120, added to the progress at 108. For
            // example, a global of 0.5, a scale of 2 and a divisor of 4 give a step of 0.25.
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108));
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[3]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            // Clamps progress into F5: below register 0's value it becomes that value, otherwise
            // Min caps it at the loaded constant.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[2]);
            var t1 = ctx->Cop1Condition;
            // This write stores the unclamped sum; the later write to offset 108 replaces it with
            // the clamped F5.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108, ctx->GetFpuBits(2));
            if (t1)
            {
                ctx->SetS32(1, (int)(1065353216));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[5] = Ps2Float.Min(ctx->F[2], ctx->F[0]);
            }
            else
            {
                ctx->SetFpuBits(5, ctx->GetFpuBits(1));
            }

            // With t = F5, c = word 124 and d = word 128, this evaluates (d + k1 + c)t³ + (k2 − d
            // − 2c)t² + c·t, where k1 and k2 are the constants loaded into F0 and F1; t is applied
            // one multiply at a time.
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128));
            ctx->SetS32(1, (int)(-1073741824));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
            ctx->F[0] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            ctx->SetS32(1, (int)(1077936128));
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[4] = Ps2Float.Add(ctx->F[2], ctx->F[2]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
            ctx->SetFpuBits(3, ctx->GetU32(0));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[2] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            // The curve value is clamped the same way as the progress before it is used.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[2]);
            var t2 = ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108, ctx->GetFpuBits(5));
            if (t2)
            {
                ctx->SetS32(1, (int)(1065353216));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[2] = Ps2Float.Min(ctx->F[2], ctx->F[0]);
            }
            else
            {
                ctx->SetFpuBits(2, ctx->GetFpuBits(3));
            }

            // Linear interpolation: word 112 + (word 116 − word 112) × shaped value, so a shaped
            // value at the lower bound yields word 112.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->F[2] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        }
        else
        {
            // Tests the same state byte against 2; register 3 still holds it.
            ctx->SetS32(2, (int)(2));
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(2, (int)(4849664));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 92));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108));
                ctx->SetFpuBits(1, ctx->GetU32(0));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[3]);
                // Same progress step as state 1, but the clamped progress goes straight into F2
                // with no curve.
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[2]);
                var t3 = ctx->Cop1Condition;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108, ctx->GetFpuBits(2));
                if (t3)
                {
                    ctx->SetS32(1, (int)(1065353216));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[2] = Ps2Float.Min(ctx->F[2], ctx->F[0]);
                }
                else
                {
                    ctx->SetFpuBits(2, ctx->GetFpuBits(1));
                }

                // Blends from the current value at 96 toward the target at 116 by the clamped
                // progress, then clamps the blend.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108, ctx->GetFpuBits(2));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(3, ctx->GetU32(0));
                ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                ctx->F[2] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[2]);
                if (!ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(0, ctx->GetFpuBits(3));
                }
                else
                {
                    ctx->SetS32(1, (int)(1065353216));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Min(ctx->F[2], ctx->F[0]);
                }
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116));
                ctx->SetFpuBits(2, ctx->GetFpuBits(0));
                // Snaps to the target when |target − value| is under the tolerance at 104; an
                // equal distance does not snap because CompareLt is strict.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
                ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
                ctx->F[0] = Ps2Float.Abs(ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(2, ctx->GetFpuBits(3));
                }
            }
        }

        // Landing exactly on the target resets the state byte and the progress at 108 to zero, so
        // the next call keeps the value unchanged.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116));

        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 188, (byte)(ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108, ctx->GetU32(0));
        }
        // Clamps the result between register 0's value and the constant before it is stored at 96.
        ctx->SetFpuBits(1, ctx->GetU32(0));
        ctx->SetFpuBits(0, ctx->GetFpuBits(2));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(0, ctx->GetFpuBits(1));
        }
        ctx->SetS32(1, (int)(1065353216));
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(0, ctx->GetFpuBits(2));
        }
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(0, ctx->GetFpuBits(1));
        }
        // This test sets the register 6 flag for sub_003F4828: 1 when the stored value is nonzero,
        // 0 otherwise.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
        var t4 = ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96, ctx->GetFpuBits(0));
        if (!t4)
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // Register 31 holds the return key for the call; both calls pass the object pointer in
            // register 5.
            ctx->SetU64(31, (ulong)(4140084));
            ctx->SetS32(6, (int)(1));
            sub_003F4828(ctx, ram);
            ctx->SetS32(1, (int)(-1082130432));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // Only the nonzero path writes the constant into word 88 after the call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88, ctx->GetFpuBits(0));
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(4140112));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003F4828(ctx, ram);
        }

        // Restores registers 16 and 31 and releases the 32 stack bytes before handing the return
        // key to RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
