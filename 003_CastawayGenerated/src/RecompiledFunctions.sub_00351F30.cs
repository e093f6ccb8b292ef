/*
 * Builds four rows of four single-precision floats in a 176-byte stack frame and copies them to
 * the 64-byte block whose address arrives in register 4. It loads a pointer from a fixed global
 * address, reads four floats at offsets 136 to 148 of the structure it points to, derives a
 * three-component vector from them and normalizes it. That vector, a pointer to the frame's first
 * row and a second fixed address go to sub_003C81C0, with 1.0 in FPU register 12. Afterwards each
 * of the first three rows is scaled to unit length unless its length is exactly zero, and the
 * fourth row becomes (0, 0, 0, 1). Registers 16, 17, 31, f20 and f21 are saved on entry and
 * restored before returning through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        /// <summary>
        /// ctx serves as the register file and ram as guest memory, accessed through Ps2Memory;
        /// arguments and results travel only through registers and memory, not through C#
        /// parameters.
        /// </summary>
        public static unsafe void sub_00351F30(CpuContext* ctx, byte* ram) {
            // When CheckEntry reports true the body is skipped before any register or stack
            // change, so the dispatcher's handling stands in for the whole call.
            if (RuntimeDispatcher.CheckEntry(3481392u, ctx, ram)) return;
            ctx->SetS32(3, 5308416);
            // Frame layout: 0..27 holds scratch values, 32..95 the four result rows, 96..111
            // scratch for row 3, 112 the saved link register, 128 and 144 saved registers 17 and
            // 16, and 160 and 168 saved f20 and f21.
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            // The uint offset wraps modulo 2^32, so it acts as a negative displacement from
            // register 3.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294944420u)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(16));
            // Register 3 now points at offset 136 of the loaded structure; its elements at +0, +4,
            // +8 and +12 (x, y, z, w below) are the inputs.
            ctx->SetS32(3, ctx->GetS32(2) + 136);
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetU64(31));
            // Adding register 0, which is hardwired to zero, copies the output pointer into
            // register 17 so it survives the call, since register 4 is reused as an argument.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 168u), (uint)ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 160u), (uint)ctx->GetFpuBits(20));
            // FPU registers cannot take immediates, so this fixed bit pattern travels through
            // integer register 1.
            ctx->SetS32(1, -1027080192);
            ctx->SetFpuBits(4, ctx->GetU32(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 136u)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 148u)));
            // x and y are negated before they are multiplied by w.
            ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
            ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
            // f6 = w + constant, f5 = -x*w, f4 = -y*w; these form the vector stored at sp+16, +20
            // and +24 as (f5, f4, f6).
            ctx->F[6] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
            ctx->F[5] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            // Negated x, y and z are also stored at sp+0, +4 and +8.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)ctx->GetFpuBits(1));
            ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), (uint)ctx->GetFpuBits(2));
            ctx->F[3] = Ps2Float.Neg(ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), (uint)ctx->GetFpuBits(6));
            // The squares of the three components are summed for the vector's length.
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), (uint)ctx->GetFpuBits(5));
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20u), (uint)ctx->GetFpuBits(4));
            ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), (uint)ctx->GetFpuBits(3));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            // Example: components (3, 0, 4) give a length of 5, so the branch below scales them by
            // 0.2 to (0.6, 0, 0.8).
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // Register 0 reads as zero, so f20 holds 0.0; it serves as the zero for every later
            // comparison and fill.
            ctx->SetFpuBits(20, ctx->GetU32(0));
            // An exact-zero length skips normalization, so no division by zero occurs and the
            // stored vector stays all zero.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[20]);
            if (!ctx->Cop1Condition) {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // The reciprocal is computed once and applied to all three components.
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), (uint)ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), (uint)ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20u), (uint)ctx->GetFpuBits(0));
            }
            // 1065353216 is the IEEE-754 single-precision bit pattern of 1.0; f21 keeps it as the
            // numerator for the later row reciprocals.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(21, ctx->GetU32(1));
            // Register 16 holds the first row's address, sp+32, and remains the base for reading
            // row 0 after the call.
            ctx->SetS32(16, ctx->GetS32(29) + 32);
            ctx->SetS32(5, 5439488);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + 4664);
            ctx->SetS32(6, ctx->GetS32(29) + 16);
            // Register 31 gets a link value before the call; the caller's value is reloaded from
            // sp+112 near the end.
            ctx->SetU64(31, 3481636ul);
            // f12 carries 1.0 as the call's floating-point argument.
            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
            // The rows at sp+32..79 are read afterwards exactly as the callee leaves them.
            sub_003C81C0(ctx, ram);
            // Row 0 is treated as a four-component vector; for example (0, 2, 0, 0) has length 2
            // and becomes (0, 1, 0, 0).
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[20]);
            // The flag is copied into a local before register 2 is set, and the branch tests that
            // copy.
            bool cop1Condition_4022704 = ctx->Cop1Condition;
            ctx->SetS32(2, ctx->GetS32(29) + 48);
            if (!cop1Condition_4022704) {
                // The first element is scaled from its register copy in f4, while the other three
                // are re-read from memory and scaled by the same reciprocal.
                ctx->F[3] = Ps2Float.Div(ctx->F[21], ctx->F[2]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), (uint)ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), (uint)ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), (uint)ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12u), (uint)ctx->GetFpuBits(2));
            }
            // Row 1 at sp+48 gets the same length check and scaling, based on register 2.
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[20]);
            // Both branches point register 2 at row 2 (sp+64), so the next block uses the same
            // base either way.
            if (ctx->Cop1Condition) {
                ctx->SetS32(2, ctx->GetS32(29) + 64);
            } else {
                ctx->F[3] = Ps2Float.Div(ctx->F[21], ctx->F[2]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), (uint)ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u)));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4u), (uint)ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8u), (uint)ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 12u), (uint)ctx->GetFpuBits(2));
                ctx->SetS32(2, ctx->GetS32(29) + 64);
            }
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
            ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[20]);
            // Both branches store 0.0 at sp+96, the first element of the scratch block for row 3.
            if (ctx->Cop1Condition) {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96u), (uint)ctx->GetFpuBits(20));
            } else {
                ctx->F[3] = Ps2Float.Div(ctx->F[21], ctx->F[2]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), (uint)ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u)));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4u), (uint)ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8u), (uint)ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 12u), (uint)ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96u), (uint)ctx->GetFpuBits(20));
            }
            // Row 3 at sp+80 becomes (0, 0, 0, 1): its first two elements come from f20, and the
            // last two are copied from sp+104 and sp+108.
            ctx->SetS32(2, ctx->GetS32(29) + 80);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 100u), (uint)ctx->GetFpuBits(20));
            ctx->SetFpuBits(0, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 104u), (uint)ctx->GetFpuBits(20));
            // 1.0 is written to sp+108 before f21 is restored below, so the value survives the
            // restore and reaches sp+92.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 108u), (uint)ctx->GetFpuBits(21));
            ctx->SetFpuBits(1, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80u), (uint)ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4u), (uint)ctx->GetFpuBits(1));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 104u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8u), (uint)ctx->GetFpuBits(0));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 168u)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 108u)));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 12u), (uint)ctx->GetFpuBits(1));
            // Each 16-byte row is loaded whole so it can be copied to the output as one 128-bit
            // store.
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            ctx->SetVec(4, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
            ctx->SetVec(5, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
            // The destination must hold 64 writable bytes; rows go to +0, +16, +32 and +48, and
            // the store order does not change the result.
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetVec(3));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(17) + 48u), ctx->GetVec(2));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(17) + 16u), ctx->GetVec(4));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(17) + 32u), ctx->GetVec(5));
            // Register 17 is restored only after its last use as the output base.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
            // The frame is released before OnReturn is handed the restored link register.
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
