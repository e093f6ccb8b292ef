/*
 * Tests whether two points moving in straight lines come within a given distance of each other,
 * and if they do, fills an output record. Registers 4 to 7 point to two-float pairs: A0 and A2 are
 * start points, and A1 and A3 are the amounts added per unit of t. The distance is F12 + F13. It
 * solves |(A2 + t·A3) − (A0 + t·A1)|² = (F12 + F13)² as a quadratic in t, range-checks and clamps
 * the smaller root, and writes a point, a unit direction and t through register 8. Register 2
 * returns 1 on a hit and 0 otherwise. A 112-byte stack frame serves as scratch for moving float
 * pairs through 64-bit general registers.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results live in ctx in MIPS style: register 29 is the stack pointer, 31 the
    /// return address and register 0 reads as zero, while the F array holds floats. ram is the
    /// guest memory base that every Ps2Memory call addresses.
    /// </summary>
    public static unsafe void sub_0032F538(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the method returns
        // before touching the stack, so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x0032F538, ctx, ram)) return;
        // Loads A0.x into F4 and, further down, A0.y into F0. F13 becomes F12 + F13, the combined
        // distance that is squared below.
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->F[13] = Ps2Float.Add(in ctx->F[13], in ctx->F[12]);
        // Forms D = A2 − A0 in F3/F2 and E = A3 − A1 in F1/F0. Loads and subtractions are
        // interleaved, and F4 is reloaded with A1.x only after D.x has been formed from A0.x.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        ctx->F[3] = Ps2Float.Sub(in ctx->F[3], in ctx->F[4]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        ctx->F[2] = Ps2Float.Sub(in ctx->F[2], in ctx->F[0]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->F[13] = Ps2Float.Mul(in ctx->F[13], in ctx->F[13]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        ctx->F[1] = Ps2Float.Sub(in ctx->F[1], in ctx->F[4]);
        // D goes to sp+32..39, is read back as one 64-bit value into register 2, and is written to
        // sp+0. E follows the same path through register 11 to sp+16. The reads of sp+0 and sp+16
        // below depend on these copies.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(3));
        ctx->F[0] = Ps2Float.Sub(in ctx->F[0], in ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 39);
        Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 32);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 16);
        // 1082130432 is the IEEE-754 single-precision bit pattern of 4.0, moved into F5 through
        // register 1.
        ctx->SetS32(1, 1082130432);
        ctx->SetFpuBits(5, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        // Builds the quadratic coefficients: c = |D|² − (F12+F13)² in F4, b = 2(D·E) in F6 and a =
        // |E|² in F3. Example: D = (3,0), E = (−1,0) and distance 1 give a = 1, b = −6, c = 8.
        ctx->F[4] = Ps2Float.Mul(in ctx->F[0], in ctx->F[0]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->F[6] = Ps2Float.Mul(in ctx->F[1], in ctx->F[1]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
        ctx->F[0] = Ps2Float.Mul(in ctx->F[0], in ctx->F[3]);
        ctx->F[1] = Ps2Float.Mul(in ctx->F[1], in ctx->F[2]);
        ctx->F[4] = Ps2Float.Add(in ctx->F[4], in ctx->F[6]);
        ctx->F[2] = Ps2Float.Mul(in ctx->F[2], in ctx->F[2]);
        ctx->F[0] = Ps2Float.Add(in ctx->F[0], in ctx->F[1]);
        ctx->F[3] = Ps2Float.Mul(in ctx->F[3], in ctx->F[3]);
        ctx->F[4] = Ps2Float.Sub(in ctx->F[4], in ctx->F[13]);
        ctx->F[6] = Ps2Float.Add(in ctx->F[0], in ctx->F[0]);
        ctx->F[3] = Ps2Float.Add(in ctx->F[3], in ctx->F[2]);
        // F0 ends as the discriminant b² − 4ac, and F2 is set to zero from register 0 for the
        // comparisons that follow. With the example, 36 − 32 = 4.
        ctx->F[5] = Ps2Float.Mul(in ctx->F[4], in ctx->F[5]);
        ctx->F[0] = Ps2Float.Mul(in ctx->F[6], in ctx->F[6]);
        ctx->SetFpuBits(2, ctx->GetU32(0));
        ctx->F[5] = Ps2Float.Mul(in ctx->F[3], in ctx->F[5]);
        ctx->F[0] = Ps2Float.Sub(in ctx->F[0], in ctx->F[5]);
        // A negative discriminant means no real t, so root finding is skipped. Register 2, used as
        // the root count, is zeroed on both paths.
        ctx->Cop1Condition = Ps2Float.CompareLt(in ctx->F[0], in ctx->F[2]);
        bool noRoots = ctx->Cop1Condition;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noRoots)
        {
            // Computes q = −0.5·(b + sign(b)·√disc); -1090519040 is the bit pattern of −0.5.
            // Taking the sign of b makes the sum add magnitudes. Example: b = −6 and √4 = 2 give q
            // = −0.5·(−6 − 2) = 4.
            ctx->SetFpuBits(1, ctx->GetFpuBits(0));
            ctx->F[1] = Ps2Float.Sqrt(in ctx->F[1]);
            ctx->Cop1Condition = Ps2Float.CompareLt(in ctx->F[6], in ctx->F[2]);
            if (ctx->Cop1Condition)
            {
                ctx->F[1] = Ps2Float.Neg(in ctx->F[1]);
            }
            ctx->F[1] = Ps2Float.Add(in ctx->F[6], in ctx->F[1]);
            ctx->SetS32(1, -1090519040);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // When a is zero, the root q/a is skipped and the count stays 0. Otherwise t1 = q/a
            // goes to sp+32 and the count becomes 1. Example: 4/1 = 4.
            ctx->Cop1Condition = Ps2Float.CompareEq(in ctx->F[3], in ctx->F[2]);
            bool zeroDenominator = ctx->Cop1Condition;
            ctx->F[1] = Ps2Float.Mul(in ctx->F[1], in ctx->F[0]);
            if (!zeroDenominator)
            {
                ctx->F[0] = Ps2Float.Div(in ctx->F[1], in ctx->F[3]);
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
            }
            // The second root c/q is computed only when q is nonzero. The two roots are then
            // ordered so that sp+32 holds the smaller and sp+36 the larger, and the count is
            // incremented. Example: 8/4 = 2 is smaller than 4, so sp+32 becomes 2 and sp+36
            // becomes 4.
            ctx->Cop1Condition = Ps2Float.CompareEq(in ctx->F[1], in ctx->F[2]);
            if (!ctx->Cop1Condition)
            {
                ctx->F[0] = Ps2Float.Div(in ctx->F[4], in ctx->F[1]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                ctx->Cop1Condition = Ps2Float.CompareLt(in ctx->F[0], in ctx->F[1]);
                bool keepOrder = !ctx->Cop1Condition;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(0));
                if (!keepOrder)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
                }
                ctx->SetS32(2, ctx->GetS32(2) + 1);
            }
        }
        // Only the smaller root, read from sp+32, is tested from here on; sp+36 is not read again.
        bool noHit = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        bool inRange = false;
        if (!noHit)
        {
            // Each bound is assembled from an upper half set by SetS32 with low bits ORed in, then
            // moved to F0. A root strictly below the lower bound or strictly above the upper bound
            // is rejected. Register 2 is zeroed again on this path, so a rejected root returns 0.
            ctx->SetS32(1, -1165819904);
            ctx->SetU64(1, ctx->GetU64(1) | 4719);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(in ctx->F[1], in ctx->F[0]);
            bool belowRange = ctx->Cop1Condition;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!belowRange)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetU64(1, ctx->GetU64(1) | 8389);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(in ctx->F[0], in ctx->F[1]);
                inRange = !ctx->Cop1Condition;
            }
        }
        // Any failed check leaves inRange false and register 2 at zero.
        if (!inRange)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Clamps t into [0, 1]. A root that is not ≥ 0 becomes 0; otherwise Min caps it at
            // 1.0, whose bit pattern is 1065353216. Example: a t slightly above 1 becomes 1.0.
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLe(in ctx->F[0], in ctx->F[1]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetFpuBits(1, ctx->GetFpuBits(0));
            }
            else
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Min(in ctx->F[1], in ctx->F[0]);
            }
            // t is stored at [t0+16] and in sp+32. Register 2 briefly holds t0+8 as the base
            // address for the direction's second component.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 16, ctx->GetFpuBits(1));
            ctx->SetS32(2, ctx->GetS32(8) + 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(1));
            // Builds P = A0 + t·A1 in F4/F1 and copies it to sp+0 through register 11. sp+64/68
            // receive only the scaled terms and are not read back here.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->F[0] = Ps2Float.Mul(in ctx->F[0], in ctx->F[1]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->F[2] = Ps2Float.Mul(in ctx->F[2], in ctx->F[1]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(2));
            ctx->F[1] = Ps2Float.Add(in ctx->F[1], in ctx->F[0]);
            ctx->F[4] = Ps2Float.Add(in ctx->F[4], in ctx->F[2]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 55);
            Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 48);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(29));
            // Builds Q = A2 + t·A3 the same way and copies it to sp+16 through register 9.
            // sp+80/84 again receive only the scaled terms.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            ctx->F[3] = Ps2Float.Mul(in ctx->F[3], in ctx->F[0]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->F[5] = Ps2Float.Mul(in ctx->F[5], in ctx->F[0]);
            ctx->F[1] = Ps2Float.Add(in ctx->F[1], in ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(3));
            ctx->F[2] = Ps2Float.Add(in ctx->F[2], in ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(2));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 55);
            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 48);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 16);
            // P − Q is written to sp+0 and copied as a pair to [t0+8..15] through register 5.
            // Example: t = 2, A0 = A1 = (0,0), A2 = (3,0), A3 = (−1,0) give Q = (1,0) and P − Q =
            // (−1,0).
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
            ctx->F[0] = Ps2Float.Sub(in ctx->F[0], in ctx->F[2]);
            ctx->F[1] = Ps2Float.Sub(in ctx->F[1], in ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 15);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(8) + 8);
            // Normalizes the pair at [t0+8] in place. When its length is exactly zero, it is left
            // unscaled instead of being divided by zero. Both branches leave the y component in
            // F1.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->F[1] = Ps2Float.Mul(in ctx->F[2], in ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(in ctx->F[0], in ctx->F[0]);
            ctx->F[1] = Ps2Float.Add(in ctx->F[1], in ctx->F[0]);
            ctx->F[1] = Ps2Float.Sqrt(in ctx->F[1]);
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(in ctx->F[1], in ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            }
            else
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Div(in ctx->F[0], in ctx->F[1]);
                ctx->F[2] = Ps2Float.Mul(in ctx->F[2], in ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8, ctx->GetFpuBits(2));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                ctx->F[1] = Ps2Float.Mul(in ctx->F[1], in ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(1));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            }
            // Writes A0 + F12·n to [t0+0..7] through register 10, using A0 freshly read through
            // register 4 rather than P, and sets register 2 to 1. Example: n = (−1,0), F12 = 0.5
            // and A0 = (0,0) give (−0.5, 0).
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(2, 1);
            ctx->F[1] = Ps2Float.Mul(in ctx->F[1], in ctx->F[12]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            ctx->F[2] = Ps2Float.Mul(in ctx->F[2], in ctx->F[12]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->F[3] = Ps2Float.Add(in ctx->F[3], in ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetFpuBits(1));
            ctx->F[0] = Ps2Float.Add(in ctx->F[0], in ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 55);
            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 48);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(8) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(8));
        }
        // Releases the 112-byte frame and returns through register 31, with register 2 carrying
        // the result.
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
