/*
 * Computes two direction-based results with sub_0035DAE0 and returns their sum in F0, wrapped into
 * a fixed range. The first direction is the difference of the first two components of the points
 * at register 5 plus 1788 and plus 1632, normalised in the plane. The second is the point read at
 * register 4, with register 0's low word as its third component, normalised in three dimensions.
 * Registers 16 and 31, F20 and F21 are saved in a 112-byte stack frame and restored before the
 * return goes through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001524E8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, before the stack pointer is
        // lowered, so no frame is left to unwind.
        if (RuntimeDispatcher.CheckEntry(0x001524E8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, ctx->GetS32(5) + 1632);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetS32(3, ctx->GetS32(5) + 1788);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(20));
        // Register 16 keeps the output address for the second result; the store near the end is
        // skipped when it equals register 0.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(21));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1788u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1632u));
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        // F11 and F10 are the component differences at offsets 0 and 4 between the two points; the
        // third components (F4, F3) are only copied to the stack.
        ctx->F[11] = Ps2Float.Sub(ctx->F[9], ctx->F[6]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->F[10] = Ps2Float.Sub(ctx->F[8], ctx->F[7]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->F[2] = Ps2Float.Mul(ctx->F[11], ctx->F[11]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        ctx->F[1] = Ps2Float.Mul(ctx->F[10], ctx->F[10]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        // F20 gets register 0's low word through the stack slot at +8, and serves below as the
        // value a length is compared with to skip division.
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(5));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(9));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(11));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(10));
        // The difference vector sits at +48, +52 and +56, the register-4 vector at +0, +4 and +8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(0));
        ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
        // A length equal to F20 leaves the difference unscaled. Example: a difference of (3, 4)
        // gives F2 = 9 + 16 = 25 and a length of 5, so each component is multiplied by the
        // constant in F0 divided by 5.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[20]);
        var branchTaken = ctx->Cop1Condition;
        // F12 is reloaded inside the branch too, because the branch rewrites the slot at +52.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        if (!branchTaken) {
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(20));
        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[10], ctx->F[0]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[11], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        }
        // Register 31 is set to the return address the callee hands back to the dispatcher;
        // sub_0035DAE0 takes its inputs in F12 and F13 and leaves its result in F0.
        ctx->SetU64(31, 1385920u);
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        sub_0035DAE0(ctx, ram);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // F21 keeps the first call's result across the second call.
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        // The slot at +8 still holds register 0's low word, so F3 is the third component of the
        // register-4 vector.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // As above, a length equal to F20 skips normalisation, and F12 is reloaded afterwards
        // either way.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[20]);
        branchTaken = ctx->Cop1Condition;
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        if (!branchTaken) {
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // Unlike the first call, the second gets both components negated.
        ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
        ctx->SetU64(31, 1386044u);
        ctx->F[13] = Ps2Float.Neg(ctx->F[13]);
        sub_0035DAE0(ctx, ram);
        // Only the second call's result is stored here, before the first result is added to it.
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
        }
        // The sum is then wrapped: the first loop adds the constant built in F2 until the sum is
        // no longer below F1's lower bound.
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[21]);
        ctx->SetS32(1, -1068957696);
        ctx->SetU64(1, ctx->GetU64(1) | 4059);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        branchTaken = ctx->Cop1Condition;
        if (branchTaken) {
        ctx->SetS32(1, 1086914560);
        ctx->SetU64(1, ctx->GetU64(1) | 4059);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        while (true)
        {
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            if (!(ctx->Cop1Condition)) break;
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        }
        }
        ctx->SetS32(1, 1078525952);
        ctx->SetU64(1, ctx->GetU64(1) | 4059);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // The second check uses a different bound in F1 and subtracts the same step until the
        // value is no longer above it, so F0 ends inside both bounds when the step fits between
        // them.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        branchTaken = ctx->Cop1Condition;
        if (!branchTaken) {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        } else {
        ctx->SetS32(1, 1086914560);
        ctx->SetU64(1, ctx->GetU64(1) | 4059);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        while (true)
        {
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            if (!(ctx->Cop1Condition)) break;
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        // Restores the saved registers in the reverse of the prologue and releases the 112-byte
        // frame before handing control back through the dispatcher.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
