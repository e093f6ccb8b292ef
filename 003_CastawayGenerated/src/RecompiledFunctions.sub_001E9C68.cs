/*
 * Computes four integer weights from two 3D points and a 2D direction, writes them through the
 * pointers in registers 7 to 10, and returns 0 or 1 in register 2. The distance between the points
 * at registers 4 and 6 is measured against a near limit in F12 and a far limit in F13, giving a
 * scale that falls from 1 toward 0 across that range. The offset's X and Y are then compared with
 * the direction at register 5 through a normalized cross and dot product. Each weight is sqrt((1 ±
 * that value) × 0.5) × 1024 × scale. Scratch values live in a 48-byte stack frame that every path
 * releases before OnReturn resumes at register 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>Address: 0x001E9C68</summary>
        public static unsafe void sub_001E9C68(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, return at once, before register 29 or any output word
            // has been changed.
            if (RuntimeDispatcher.CheckEntry(0x001E9C68u, ctx, ram)) return;
            // 0x3F800000 is 1.0f; F6 holds 1.0 as a clamp bound and reciprocal numerator until it
            // is reused near the end.
            ctx->SetS32(1, 1065353216); // 0x3F800000
            ctx->SetFpuBits(6, ctx->GetU32(1));
            // Open a 48-byte frame: offsets 0 to 8 hold the point offset, 16 and 20 the direction,
            // 32 and 36 the cross and dot pair. Every exit runs through the shared label that adds
            // the 48 back.
            ctx->SetS32(29, ctx->GetS32(29) + -48); // 0xFFD0
            // Zero all four output words first, so each early exit leaves them at 0 unless a later
            // branch rewrites them.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(0));
            // Raise the near limit F12 to at least 1.0: 0.4 becomes 1.0, while 3.0 stays.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[6]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0));
            bool cond_1eacbc = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(0));
            if (!cond_1eacbc)
            {
                ctx->SetFpuBits(12, ctx->GetFpuBits(6));
            }
            // Raise the far limit F13 to at least F12 + 1, which keeps the later divisor F13 − F12
            // at 1 or more.
            ctx->F[0] = Ps2Float.Add(ctx->F[12], ctx->F[6]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[13], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(13, ctx->GetFpuBits(0));
            }
            // Point A comes from register 4 and point B from register 6, three consecutive floats
            // each. B − A is saved on the stack and F3 ends as its length.
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
            ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(1));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            ctx->F[3] = Ps2Float.Sqrt(ctx->F[3]);
            // 0x41400000 is 12.0f, so F1 becomes the larger of 2 × F13 and F13 + 12. With F13 = 10
            // that is 22 rather than 20.
            ctx->SetS32(1, 1094713344); // 0x41400000
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[1] = Ps2Float.Add(ctx->F[13], ctx->F[13]);
            ctx->F[0] = Ps2Float.Add(ctx->F[13], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(1, ctx->GetFpuBits(0));
            }
            // At or beyond that outer cutoff, the function returns 0, set by the next line from
            // register 0, with all outputs still zero.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[3]);
            bool cond_1ead50 = ctx->Cop1Condition;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond_1ead50)
            {
                // Inside the outer cutoff but at or past F13, the outputs are rewritten as zero
                // and the function returns 1.
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[13], ctx->F[3]);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(0));
                    bool cond_1eadc4 = true;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0));
                    if (cond_1eadc4) goto L_1eadf4;
                }
                // At a distance of 1.0 or less, every output gets 1024 and the function also
                // returns 1.
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[6]);
                bool cond_1eadcc = !ctx->Cop1Condition;
                ctx->SetS32(2, 1024); // 0x400
                if (!cond_1eadcc)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
                    bool cond_1eade8 = true;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                    if (cond_1eade8) goto L_1eadf4;
                }
                // Scale = 1 − (dist − F12) / (F13 − F12), capped at 1. With F12 = 2 and F13 = 10,
                // dist = 6 gives 1 − 4/8 = 0.5, and dist = 1.5 gives 1.0625, which is capped to 1.
                ctx->F[1] = Ps2Float.Sub(ctx->F[13], ctx->F[12]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[12]);
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[12] = Ps2Float.Sub(ctx->F[6], ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[6], ctx->F[12]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(12, ctx->GetFpuBits(6));
                }
                // The two halves form the bit pattern 0x3A83126F, about 0.001f. A scale below it
                // returns 1 with all outputs zero.
                ctx->SetS32(1, 981663744); // 0x3A830000
                ctx->SetU64(1, ctx->GetU64(1) | 4719);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[12]);
                bool cond_1eae14 = !ctx->Cop1Condition;
                ctx->SetS32(2, 1); // 0x1
                if (cond_1eae14) goto L_1ea108;
                // A 2D direction is read with X at register 5 and Y at +4, copied to the stack and
                // normalized. A zero-length direction is left as is, which makes the cross and dot
                // below both zero.
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(3));
                ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(2));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                // F5 takes the bits of register 0, which is 0.0f, and serves as the zero test and
                // lower clamp from here on.
                ctx->SetFpuBits(5, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[5]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
                else
                {
                    ctx->F[0] = Ps2Float.Div(ctx->F[6], ctx->F[0]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                // Cross = d.x·n.y − d.y·n.x goes to sp+32 and dot = d.x·n.x + d.y·n.y goes to
                // sp+36. Only the offset's X and Y are used.
                ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                ctx->F[3] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(3));
                ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(4));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                // Dividing by the length of the (cross, dot) pair puts both in −1..1. When both
                // are zero they are left unchanged, so every weight below becomes about 724 ×
                // scale.
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[5]);
                bool cond_1eaf60 = ctx->Cop1Condition;
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                if (!cond_1eaf60)
                {
                    ctx->F[0] = Ps2Float.Div(ctx->F[6], ctx->F[0]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                }
                // Form 1 + cross, 1 − cross, 1 + dot and 1 − dot, each raised to at least 0.0,
                // which keeps every square-root argument non-negative.
                ctx->F[3] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[5]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(3, ctx->GetFpuBits(5));
                }
                ctx->F[1] = Ps2Float.Sub(ctx->F[6], ctx->F[1]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[5]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(1, ctx->GetFpuBits(5));
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                ctx->F[4] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[5]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(4, ctx->GetFpuBits(5));
                }
                ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[6], ctx->F[5]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(6, ctx->GetFpuBits(5));
                }
                // 0x3F000000 is 0.5f and 0x44800000 is 1024.0f. Each weight is sqrt(term × 0.5) ×
                // 1024 × scale, converted by CvtWS and added to the word already at its output
                // address.
                ctx->SetS32(1, 1056964608); // 0x3F000000
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                ctx->SetS32(1, 1149239296); // 0x44800000
                ctx->SetFpuBits(3, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                // Register 8 gets the 1 + cross weight, register 7 the 1 − cross, register 9 the 1
                // + dot and register 10 the 1 − dot. With cross 0, dot 1 and scale 0.5, they get
                // about 362, 362, 512 and 0. Because the words were zeroed on entry, each addition
                // leaves just its weight unless two output pointers coincide.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
                ctx->SetFpuBits(5, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(5));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(3));
                ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[2]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[12], ctx->F[1]);
                ctx->SetFpuBits(4, (uint)Ps2Float.CvtWS(ctx->F[1]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(4));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(3));
                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[2]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(3));
                ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
                ctx->F[2] = Ps2Float.Mul(ctx->F[12], ctx->F[2]);
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]));
                ctx->SetS32(3, (int)ctx->GetFpuBits(0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(2));
                // All paths that reach this label return 1 in register 2.
                L_1eadf4:
                ctx->SetS32(2, 1); // 0x1
            }
            // Shared exit: release the 48-byte frame, then let the dispatcher continue at the
            // return address in register 31.
            L_1ea108:
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
