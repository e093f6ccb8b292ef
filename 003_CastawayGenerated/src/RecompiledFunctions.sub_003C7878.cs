/*
 * Inverts a 4x4 single-precision matrix read from the address in GPR 5 and writes the result to
 * the address in GPR 4. It treats the input as affine: only the upper 3x3 block (bytes 0x00–0x08,
 * 0x10–0x18, 0x20–0x28) and the translation row (0x30–0x38) are read, and the fourth column is
 * never read. It first takes the 3x3 determinant by cofactor expansion. If that is zero it returns
 * 0 in GPR 2 and writes nothing. Otherwise it writes the cofactors scaled by 1/det, the negated
 * transformed translation and a fourth column of 0, 0, 0, 1, and returns 1.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Below, a[i][j] means the float at input byte 16*i + 4*j, and out[k] the float at output
        /// byte k. Every Ps2Float operation goes through the emulated FPU helpers, not native C#
        /// float arithmetic.
        /// </summary>
        public static unsafe void sub_003C7878(CpuContext* ctx, byte* ram) {
            // If the dispatcher reports true for this entry address, the body is skipped entirely,
            // including the OnReturn call.
            if (RuntimeDispatcher.CheckEntry(0x003C7878, ctx, ram)) { return; }
            // Loads and multiplies are interleaved. Each register's role changes as it is
            // reloaded, so the same register names do not mean the same element from one block to
            // the next.
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000024u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000000u));
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000014u));
            // These steps build det = a00(a11a22 − a21a12) − a10(a01a22 − a21a02) + a20(a01a12 −
            // a11a02), kept in F0 until the final subtraction lands it in F2.
            ctx->F[5] = Ps2Float.Mul(ctx->F[0], ctx->F[9]);
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000028u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[10]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000018u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000010u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000004u));
            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[7]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000008u));
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000020u));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[9]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[8]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[7]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[10]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            // GPR 0 is the MIPS zero register, so F11 becomes +0.0f. It is the comparison value
            // here and the source of the zero stores at out[12], out[28] and out[44].
            ctx->SetFpuBits(11, ctx->GetU32(0));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
            // F2 is the finished determinant. For an identity block it is 1·1·1 = 1.
            ctx->F[2] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            // An exact equality test: only a determinant comparing equal to zero takes the failure
            // path. A tiny nonzero determinant still proceeds and yields very large results.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[11]);
            bool sub_003C7878_0x003c7c04_branch_0 = ctx->Cop1Condition;
            // GPR 2 is set to 1 before the branch, so the success path returns 1 without touching
            // it again.
            ctx->SetS32(2, 1);
            if (!(sub_003C7878_0x003c7c04_branch_0)) {
                // 1065353216 is 0x3F800000, the IEEE single bit pattern for 1.0. F12 keeps it
                // until it is stored at out[60].
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Mul(ctx->F[9], ctx->F[7]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[10], ctx->F[8]);
                // F9 = 1/det stays live to the end and scales every written element except the
                // zeros and the final 1.
                ctx->F[9] = Ps2Float.Div(ctx->F[12], ctx->F[2]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[9]);
                // out[0] = (a11a22 − a21a12)/det. Each output element is a cofactor of the
                // transposed block, so the result's 3x3 part is the inverse of the input's 3x3
                // part.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(0));
                // Inputs are re-read from memory after each store, so the results match a true
                // inverse only when the input and output blocks do not overlap.
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000028u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000008u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000004u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000024u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[9]);
                // out[4] = (a21a02 − a01a22)/det.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000018u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000008u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000004u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000014u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                // The zero in F11 is stored now, while F11 still holds it. F11 is reloaded with
                // a21 further down, so any zero store placed after that reload would write a21
                // instead.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetFpuBits(11));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[9]);
                // out[8] = (a01a12 − a11a02)/det.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000010u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000028u));
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000018u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000020u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[9]);
                // out[16] = (a20a12 − a10a22)/det.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000028u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000008u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000000u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000020u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[9]);
                // out[20] = (a00a22 − a20a02)/det.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000018u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000008u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000000u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000010u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetFpuBits(11));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[9]);
                // out[24] = (a10a02 − a00a12)/det.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000010u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000024u));
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000014u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000020u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[9]);
                // The sum is negated before scaling, giving out[32] = (a10a21 − a20a11)/det.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000000u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000024u));
                ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000004u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000020u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[9]);
                // out[36] = (a20a01 − a00a21)/det.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000000u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000014u));
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000004u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000010u));
                // The last zero in the fourth column; F11 is overwritten two statements later.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetFpuBits(11));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[9]);
                // out[40] = (a00a11 − a10a01)/det, completing the inverse 3x3 block.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetFpuBits(0));
                // The next three blocks combine the translation t = (a[3][0], a[3][1], a[3][2])
                // from bytes 0x30–0x38 with 3x3 minors, giving the translation row of the inverse.
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000010u));
                ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000024u));
                ctx->F[0] = Ps2Float.Neg(ctx->F[4]);
                ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000028u));
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000038u));
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[10]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000034u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[11]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000020u));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000014u));
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000018u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000030u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[8]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
                ctx->F[5] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[11]);
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[10]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[8]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[9]);
                // out[48] is the first inverse translation component. For an identity block with t
                // = (5, 6, 7), the terms reduce to −t0·a11·a22 = −5.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000024u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000000u));
                ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000028u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[10]);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000038u));
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[11]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000034u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000020u));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000004u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000008u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000030u));
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[8]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[7]);
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
                ctx->F[5] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[10]);
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[11]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[8]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[9]);
                // out[52] is the second component. In the same example, only −a00·a22·t1 survives,
                // giving −6.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000000u));
                ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000014u));
                ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000018u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[10]);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000038u));
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[11]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000034u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000010u));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000004u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000008u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000030u));
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[8]);
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[7]);
                ctx->F[5] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[10]);
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[11]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[9]);
                // out[56] is the final subtraction, t0·a11·a02 minus the accumulated sum. In the
                // example that is 0 − 7 = −7, so the translation row becomes (−5, −6, −7).
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetFpuBits(0));
                // out[60] receives the 1.0 from F12, so the output's fourth column reads 0, 0, 0,
                // 1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60u, ctx->GetFpuBits(12));
                // Control goes back through the dispatcher using the address in GPR 31 rather than
                // a plain C# return alone.
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            // The singular path: GPR 2 becomes zero plus zero, so the caller sees 0, and the
            // output block is left untouched.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
