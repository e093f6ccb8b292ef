/*
 * Takes the vector at GPR 7 (called v below) and an axis at GPR 6, and writes v's component along
 * the axis minus its component along a perpendicular in-plane direction to the buffer at GPR 4.
 * When both directions are non-zero, this mirrors v about the axis. The axis is normalized in
 * place unless its length is exactly zero. The cross product axis × v is built and normalized in a
 * 48-byte stack frame, and a second cross product gives the perpendicular direction used for the
 * second projection.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003CA280(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the whole body is skipped, so no stack
        // space is reserved and no memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x003CA280u, ctx, ram)) return;
        // The axis components x, y, z from GPR 6 go into F5, F4 and F3. F0 to F2 then hold their
        // squares, whose sum gives the length in F1.
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // GPR 0 is the MIPS zero register, so F8 gets the bit pattern of +0.0 and serves as the
        // zero for both length tests.
        ctx->SetFpuBits(8, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[8]);
        // The test is exact equality, so only a length of 0.0 skips normalization and avoids
        // dividing by zero. A tiny non-zero length is still divided.
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        }
        else
        {
            // 0x3F800000 is the single-precision bit pattern of 1.0, so F0 becomes 1/length. For
            // example, axis (0,0,2) has length 2 and is rewritten in place as (0,0,1).
            ctx->SetS32(1, 0x3F800000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(0));
            // Both branches end by loading v.y into F5, which the cross product below needs.
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        }
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        // F7, F5 and F2 become axis × v, stored at sp+16, sp+20 and sp+24. With axis (0,0,1) and v
        // (1,0,1) this is (0,1,0).
        ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
        ctx->F[7] = Ps2Float.Sub(ctx->F[7], ctx->F[3]);
        ctx->F[5] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(7));
        ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(5));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(2));
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // If the cross product has exactly zero length, as when v is parallel to the axis, it is
        // left unnormalized. The perpendicular direction and its term then come out zero.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[8]);
        bool runTail39 = ctx->Cop1Condition;
        // GPR 3 points at the stored cross product so it can be read back whichever branch ran.
        ctx->SetS32(3, ctx->GetS32(29) + 16);
        if (!runTail39)
        {
            ctx->SetS32(1, 0x3F800000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
        }
        // F8, F11 and F4 reload the normalized axis x, y, z, while F1 and F3 read the cross
        // product back through GPR 3.
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        // GPR 2 receives the output address from GPR 4, so the caller gets the destination pointer
        // back.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        ctx->F[10] = Ps2Float.Mul(ctx->F[1], ctx->F[8]);
        ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->F[9] = Ps2Float.Mul(ctx->F[3], ctx->F[8]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[11]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        ctx->F[6] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[11]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
        // F3, F10 and F2 finish cross × axis, which lies in the plane of axis and v and is
        // perpendicular to the axis. It is stored at sp+0 to sp+8 and is (1,0,0) in the example.
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
        ctx->F[10] = Ps2Float.Sub(ctx->F[10], ctx->F[6]);
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[9]);
        // F1 accumulates dot(v, perpendicular) and F0 accumulates dot(v, axis). Both equal 1 in
        // the example.
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
        ctx->F[9] = Ps2Float.Mul(ctx->F[5], ctx->F[10]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(10));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[11]);
        ctx->F[6] = Ps2Float.Mul(ctx->F[7], ctx->F[2]);
        ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[4]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[9]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
        // Each dot product scales its own direction. The axis projection overwrites sp+16 to
        // sp+24, and the perpendicular projection goes to sp+32 to sp+40.
        ctx->F[8] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(8));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[11]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(4));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[10]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(3));
        // The result is the axis projection minus the perpendicular projection, stored as x, y, z
        // at GPR 4. The example gives (0,0,1) - (1,0,0) = (-1,0,1), which is v mirrored about the
        // z axis.
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
        ctx->F[3] = Ps2Float.Sub(ctx->F[8], ctx->F[3]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(0));
        // The 48-byte frame is released before control returns through the address in GPR 31.
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
