/*
 * Two routines share one CPU context and emulated RAM, and each is guarded by a dispatcher entry
 * check that uses register 29 as the stack pointer. sub_003EC7A4 builds a three-component
 * difference vector from blocks pointed to by registers 2, 4 and 6 and from the incoming F4 and
 * F5, then scales it by its length. Depending on whether the scaled third component falls below a
 * fixed threshold, it writes one of two 12-byte results to the address in register 5. sub_003EC998
 * only releases a 192-byte frame and continues in sub_003EC9A0.
 */
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Reserves a 48-byte frame, with sp+0..8 as the working vector and sp+16..24 as a staging
    /// area. Inputs are F4, F5 and F12 plus pointers in registers 2, 4, 5 and 6, and the routine
    /// returns through register 31.
    /// </summary>
    public static unsafe void sub_003EC7A4(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true the whole body is skipped, including the frame
        // adjustment, so the stack pointer is not changed.
        if (RuntimeDispatcher.CheckEntry(0x003EC7A4U, ctx, ram))
            return;
        // block_003ec7a4
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -48));
        // Difference vector: the first component is word 640 of register 4's block minus F4, the
        // second is word 4 of register 2's block minus word 4 of register 6's block, and the third
        // is word 8 of register 2's block minus F5.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 640)));
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
        // The components are stored at sp+16, +20 and +24 in first, second, third order, even
        // though they were computed out of order.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(0));
        // The unaligned left/right doubleword pair at +23/+16, plus the word load at +24, copies
        // the 12-byte vector from sp+16 to sp+0; the same pattern is used below for the output
        // copies.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 23));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 16));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 7));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(6));
        // block_003ec7fc
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
        // Squared length of the vector at sp+0..8, followed by a square root; for example, (3, 0,
        // 4) gives 5.
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // Register 0 always reads zero, so F6 holds a zero that is used for the compares below and
        // stored on the first path.
        ctx->SetFpuBits(6, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[6]);
        // A zero-length vector is left unchanged, which avoids the division; F4 simply reloads the
        // third component.
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
        }
        else
        {
            // block_003ec83c
            ctx->SetS32(1, 1065353216);
            // Each component is multiplied by the loaded constant divided by the length and
            // written back to sp+0..8; with constant c and vector (3, 0, 4), the third component
            // becomes 4c/5.
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(0));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
        }
        // The threshold is assembled from two immediates, and the branch depends on whether the
        // scaled third component is below it. F3 receives the first component, which the first
        // path then squares.
        ctx->SetS32(1, 1043398656);
        ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 50227));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[0]);
        var tmp0 = !ctx->Cop1Condition;
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        if (!tmp0)
        {
            // block_003ec860
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
            // On the below-threshold path the third component at sp+8 is cleared to zero, and only
            // the first two components are scaled by their planar length; this is again skipped
            // when that length is zero.
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(6));
            ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[6]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            }
            else
            {
                // block_003ec8ac
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            }
            // block_003ec89c
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
            // The staged result is the negated vector with its third component from the cleared
            // slot, and it is copied to register 5's address.
            ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
            ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[3] = Ps2Float.Neg(ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(1));
            // F0 becomes F12 minus the constant, which becomes the output's third word.
            ctx->F[0] = Ps2Float.Sub(ctx->F[12], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetFpuBits(3));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 23));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(5) + 7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(5) + 0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8), ctx->GetU32(3));
            // This second store to offset 8 overwrites the word copied just above, so the final
            // triple is (-x, -y, F12 - c).
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8), ctx->GetFpuBits(0));
        }
        else
        {
            // block_003ec8d0
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 648)));
            // On the at-or-above-threshold path, t = (F12 - word 648 of register 4's block) /
            // third component; for example, F12 = 10, word 648 = 6 and a third component of 0.5
            // give t = 8. The products t*x, t*y and t*z go to sp+32..40.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            ctx->F[0] = Ps2Float.Sub(ctx->F[12], ctx->F[0]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 640)));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[4]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetFpuBits(1));
            // The result is the base point (word 640 of register 4's block, then words 4 and 8 of
            // register 2's block) moved by t times the vector; it is staged at sp+16..24 and
            // copied to register 5's address.
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(3));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetFpuBits(2));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 23));
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 16));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(5) + 7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(5) + 0));
            // The copied third word is then overwritten with F12, so the output's third component
            // equals F12 exactly rather than the computed sum.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8), ctx->GetU32(8));
            // block_003ec918
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8), ctx->GetFpuBits(12));
        }
        // block_003ec950
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 48));
        // Releases the 48-byte frame and hands control back to the dispatcher with the return
        // address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Releases a 192-byte stack frame and then runs sub_003EC9A0 with the same context and RAM; it
    /// performs no return dispatch of its own.
    /// </summary>
    public static unsafe void sub_003EC998(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003EC998U, ctx, ram))
            return;
        // block_003ec998
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 192));
        // sub_003EC9A0 runs with the stack pointer already raised by 192.
        sub_003EC9A0(ctx, ram);
    }
}
