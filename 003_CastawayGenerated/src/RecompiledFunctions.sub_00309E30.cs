/*
 * Computes a position from the three arguments held in registers 4, 5 and 6, using CpuContext for
 * every register and Ps2Memory for every access to the emulated ram. Register 29 is the stack
 * pointer and register 31 the return address. The first word of the register-4 object points at
 * two 3-float vectors, and their difference yields a vector perpendicular to it in the plane of
 * the first two components. Helper calls build a 4x4 float matrix on the stack from that vector
 * and from floats of the register-6 block, and the negated difference, transformed by that matrix,
 * is written to the register-5 vector. When the block's float at offset 20 reaches a threshold, a
 * second matrix is built and its first row plus translation row is stored at offset 1644 of the
 * register-4 object. Finally the register-5 vector is rescaled, multiplied by the block's float at
 * offset 12 and added to the block's first three floats, and the sum replaces the register-5
 * vector.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00309E30(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the function returns
        // before touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x00309E30u, ctx, ram))
        {
            return;
        }
        // Opens a 304-byte frame. Registers 16 to 19 are saved as 128-bit values at 224 to 272,
        // the return address at 208, and FPU registers 20 and 21 at 288 and 296. The restores at
        // the end read the same offsets, so the two must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -304);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(17));
        // Copies arguments 4, 5 and 6 into registers 19, 18 and 17 by adding register 0, so they
        // survive the calls: 19 holds the object, 18 the output vector and 17 the parameter block.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(18));
        // Each helper called before the transform gets the stack pointer in register 4, and the
        // 4x4 floats read back from sp+0 to sp+63 are what they leave there.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 296u, ctx->GetFpuBits(21));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU64(31));
        // Every call is preceded by loading register 31 with a return address. The one saved at
        // sp+208 is restored for OnReturn at the end.
        ctx->SetU64(31, 3186276UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetFpuBits(20));
        RecompiledFunctions.sub_003DB680(ctx, ram);
        // Register 3 becomes the pointer in the object's first word. The floats at 172 to 180 (A)
        // and 184 to 192 (B) are read as two 3-float vectors.
        ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)))));
        ctx->SetS32(2, ctx->GetS32(3) + 184);
        ctx->SetS32(4, ctx->GetS32(3) + 172);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 184u));
        // Forms the difference d with F4 = B.x - A.x, F2 = B.y - A.y and F0 = B.z - A.z. For A =
        // (1,2,3) and B = (4,6,3), d is (3,4,0).
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->F[4] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
        ctx->F[5] = Ps2Float.Neg(ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(2));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        // Register 0 is stored at sp+88 and read back into F21. F21 keeps that bit pattern until
        // it is restored and serves as the comparison value in both length checks and as the third
        // component written below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(0));
        ctx->F[3] = Ps2Float.Neg(ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(4));
        // F2 accumulates d.y squared plus d.x squared, which is the length of the first two
        // components only. The vector (-d.y, d.x, F21) goes to sp+112 to sp+120, and (-d.x, -d.y,
        // F21) already sits at sp+80 to sp+88.
        ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(5));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(0));
        ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
        // When that length equals F21 the vector stays unscaled and no division by it happens. For
        // d = (3,4,0) the length is 5, so the branch runs.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[21]);
        bool condBranchTaken1 = ctx->Cop1Condition;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        if (!condBranchTaken1)
        {
            // The constant is divided by the length and the quotient scales the first two
            // components, while the third stays F21. With length 5, (-4,3) becomes (-4·c/5,
            // 3·c/5).
            ctx->SetS32(1, unchecked((int)(1065353216)));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(21));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        }
        // Copies the perpendicular vector to sp+96 and passes it in register 5. F12 carries the
        // block's float at offset 20 times F20, and F20 is built from the constant loaded here and
        // reused for both later offset-16 scalings.
        ctx->SetS32(2, ctx->GetS32(29) + 112);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
        ctx->SetS32(5, ctx->GetS32(29) + 96);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(1, unchecked((int)(1015939072)));
        ctx->SetU64(1, ctx->GetU64(1) | 64054UL);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetU64(31, 3186512UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(0));
        RecompiledFunctions.sub_003C7C98(ctx, ram);
        // The second helper receives the block's float at offset 16 times F20 in F12 and works on
        // the same matrix at sp.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3186528UL);
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
        RecompiledFunctions.sub_003DBCF0(ctx, ram);
        // Transforms v = (sp+80, sp+84, sp+88) by the matrix whose rows sit at sp+0, 16, 32 and
        // 48. x = v.x·m[0] + v.y·m[16] + v.z·m[32] + m[48], and y and z use column offsets 4 and 8
        // the same way, so the row at 48 acts as a translation.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        ctx->F[7] = Ps2Float.Mul(ctx->F[5], ctx->F[7]);
        ctx->F[6] = Ps2Float.Mul(ctx->F[5], ctx->F[6]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[9]);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->F[8] = Ps2Float.Mul(ctx->F[4], ctx->F[8]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
        // F10 becomes the threshold tested against the block's float at offset 20 after the
        // transform.
        ctx->SetS32(1, unchecked((int)(1119027200)));
        ctx->SetU64(1, ctx->GetU64(1) | 62915UL);
        ctx->SetFpuBits(10, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
        // The transformed point lands at sp+112 to sp+120.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(1));
        // Each LoadDoubleLeft and LoadDoubleRight pair reads 8 bytes at the given base whatever
        // its alignment, and the following word read adds the third float. Together they form a
        // 12-byte copy, here sp+112 to sp+80 and then sp+80 to the output at register 18.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 119u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 112u);
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80u);
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(3));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
        // The block below runs only when F10 <= the block's float at offset 20, and otherwise that
        // part of the object is left unchanged.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[10], ctx->F[0]);
        bool condBranchTaken2 = !ctx->Cop1Condition;
        // Register 16 is set to sp+128 on both paths. Inside the block it is the base of a second
        // 64-byte matrix area.
        ctx->SetS32(16, ctx->GetS32(29) + 128);
        if (!condBranchTaken2)
        {
            // Builds the second matrix at sp+128 with the first helper, then the helper at
            // 003DB990 with the block's float at offset 16 times F20.
            ctx->SetU64(31, 3186760UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            RecompiledFunctions.sub_003DB680(ctx, ram);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3186776UL);
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
            RecompiledFunctions.sub_003DB990(ctx, ram);
            // Adds the translation row (sp+176 to sp+184) to the first row (sp+128 to sp+136) and
            // copies the sum, by way of sp+192, to offsets 1644 to 1655 of the object in register
            // 19.
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184u));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
            ctx->SetS32(1, unchecked((int)(1065353216)));
            ctx->SetFpuBits(4, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(21));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 199u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 192u);
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 1651u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 1644u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 1652u, ctx->GetU32(3));
        }
        // Reads the transformed point back from the output and takes the square root of the sum of
        // its three squared components.
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(4));
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(3));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[21]);
        // At a length equal to F21 the vector is scaled as read, without rescaling. In both paths
        // F0 ends up holding the block's float at offset 12.
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        }
        else
        {
            // Rescales all three components by the constant over the length. For (3,0,4) the
            // length is 5, giving (3c/5, 0, 4c/5).
            ctx->SetS32(1, unchecked((int)(1065353216)));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        }
        // Multiplies the vector by the block's float at offset 12 and adds the block's floats at
        // 0, 4 and 8. The offset goes to sp+144 to sp+152 and the sum to sp+128 to sp+136.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(1));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(3));
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(5));
        // Register 16 can be restored early because the copy that follows addresses the sum
        // through register 29 alone.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 135u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 128u);
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u))));
        // Overwrites the output at register 18 with the sum, replacing the transformed point
        // written earlier.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(3));
        // Restores the other saved registers, pops the 304-byte frame and hands the restored
        // return address to the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 296u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetS32(29, ctx->GetS32(29) + 304);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
