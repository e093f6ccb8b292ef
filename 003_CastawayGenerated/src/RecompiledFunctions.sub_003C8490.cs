/*
 * Reads three groups of four floats from a stack buffer filled by sub_0011D0B8. It scales each
 * group to unit length, derives three floats from their components with sub_0035DAE0, and writes
 * those floats to the address that arrived in register 4. Guest registers live in ctx and guest
 * memory in ram: register 29 is the stack pointer, 31 the return address, and 16 holds the output
 * address across the calls. Registers 16, 31, f20 and f21 are saved in a 128-byte frame on entry
 * and restored before OnReturn, because the body overwrites all four. Register 2 also holds the
 * output address on return.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Estimated Function: sub_003C8490
        public static unsafe void sub_003C8490(CpuContext* ctx, byte* ram) {
            // 3966096 is 0x3C8490, this function's own guest address as given in its name. When
            // CheckEntry returns true, the whole body is skipped, including the frame setup, and
            // nothing is written.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(3966096u, ctx, ram)) return;
            // Opens a 128-byte frame. sp+0 to sp+47 holds the three float groups, sp+64 to sp+72
            // holds the three results, and sp+80 to sp+127 holds the saved registers.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            // Register 16 is saved as a full 128-bit value. f20 and f21 go to sp+112 and sp+120
            // just below.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
            // Adding register 0 is the MIPS move idiom. Register 16 keeps the caller's register 4
            // because register 4 is reused for the argument below.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(21));
            // The callee receives sp as its pointer argument in register 4. Every value read from
            // sp+0 to sp+40 afterwards comes from that buffer.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // This is an address inside this function (entry plus 32), put in register 31 for the
            // call. Overwriting 31 here is why the caller's value was saved at sp+80.
            ctx->SetU64(31, 3966128ul);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(20));
            sub_0011D0B8(ctx, ram);
            // For the first group, f5, f6 and f7 take sp+0, sp+4 and sp+8, and f4 takes sp+12.
            // Their squares are summed and square-rooted into f1 as the group's Euclidean length.
            ctx->SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(6, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            ctx->SetFpuBits(7, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
            ctx->SetFpuBits(4, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
            ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // Copies the bits of register 0, the MIPS zero register, so f21 holds +0.0. It is the
            // zero for all three length checks and the third result in one branch.
            ctx->SetFpuBits(21, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[21]);
            bool cond_838660A4 = ctx->Cop1Condition;
            // Register 2 points to the second group at sp+16. It is set before the branch so that
            // it holds on either path.
            ctx->SetS32(2, ctx->GetS32(29) + 16);
            // A zero length leaves the group untouched, so there is no division by zero. Otherwise
            // 1065353216 is the bit pattern of 1.0f, so f0 becomes the reciprocal length. For
            // example, (3, 0, 4, 0) has length 5 and reciprocal 0.2, and is stored back as (0.6,
            // 0, 0.8, 0).
            if (!cond_838660A4) {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
                // Each scaled component goes back to the slot it was read from, so the group is
                // normalised in place.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(1));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(3));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
            }
            // The second group at sp+16 gets the same length computation, with register 2 as the
            // base for its last three components.
            ctx->SetFpuBits(4, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[21]);
            // Both paths leave register 2 at sp+32, the third group, so the next block always
            // reads from the right base.
            if (ctx->Cop1Condition) {
                ctx->SetS32(2, ctx->GetS32(29) + 32);
            } else {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
                // The first component is stored before the other three are reloaded, because f0 is
                // reused for the third component.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(2));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(3));
                ctx->SetS32(2, ctx->GetS32(29) + 32);
            }
            // The third group at sp+32 is handled exactly like the second.
            ctx->SetFpuBits(4, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[21]);
            bool cond_838664A0 = ctx->Cop1Condition;
            // f0 is preloaded with sp+0 for the step after the branch.
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!cond_838664A0) {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(2));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(3));
                // The scaling overwrote f0, so sp+0 is reloaded here. This way both paths reach
                // the next step with the same f0.
                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            // f20 becomes sqrt(x² + y²) of the first two components of the now-normalised first
            // group. f20 is read again after the first call in each branch below.
            ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->F[20] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[20] = Ps2Float.Sqrt(ctx->F[20]);
            // 905969664 is loaded as raw float bits into f0 and compared with f20. The second
            // branch runs only when CompareLt reports the constant strictly below f20. Otherwise
            // the first branch runs.
            ctx->SetS32(1, 905969664);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
            bool cond_838666C4 = ctx->Cop1Condition;
            if (!cond_838666C4) {
                // Here f12 and f13 carry the two arguments and f0 the result of sub_0035DAE0. The
                // first call gets the negated word at sp+36 and the word at sp+20, and its result
                // goes to sp+64.
                ctx->SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                ctx->SetFpuBits(13, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetU64(31, 3966652ul);
                ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
                sub_0035DAE0(ctx, ram);
                ctx->SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                // The second call takes the negated word at sp+8 and f20. The first result in f0
                // is stored to sp+64 before that call overwrites f0.
                ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
                ctx->SetU64(31, 3966672ul);
                ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
                sub_0035DAE0(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(0));
                // In this case the third result is the +0.0 held in f21, with no third call.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(21));
            } else {
                // This case makes three calls. They give sp+64 from (sp+24, sp+40), sp+68 from
                // (negated sp+8, f20), and sp+72 from (sp+4, sp+0). Each result in f0 is stored
                // before the next call.
                ctx->SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                ctx->SetU64(31, 3966596ul);
                ctx->SetFpuBits(13, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                sub_0035DAE0(ctx, ram);
                ctx->SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
                ctx->SetU64(31, 3966616ul);
                ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
                sub_0035DAE0(ctx, ram);
                ctx->SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetFpuBits(13, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(31, 3966632ul);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(0));
                sub_0035DAE0(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(0));
            }
            // The three results are copied to consecutive floats at the address kept in register
            // 16. Register 2 is set to that same address.
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
            ctx->SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(1));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(2));
            // The saved registers are restored from their sp-relative slots first. sp itself is
            // restored last, since every one of these loads depends on it.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetFpuBits(21, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
            ctx->SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            // Control passes to the dispatcher with the caller's return address back in register
            // 31.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
