namespace Castaway.Generated;

using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    #region sub_00417568

    /// <summary>
    /// sub_00417568
    /// </summary>
    public static unsafe void sub_00417568(CpuContext* ctx, byte* ram)
    {
        // Turns the two bytes at a1 into a float pair and passes them on. Each byte has 127
        // subtracted. The result is then divided by 128 when it is zero or above, and by 127 when
        // it is below zero, so every byte maps into [-1, 1]. For example, 255 becomes 128/128 =
        // 1.0, 0 becomes -127/127 = -1.0, 127 becomes 0, and 128 becomes 1/128. f3 and f2 receive
        // the two offset values and f1 and f0 their divisors. When CheckEntry returns true, the
        // dispatcher has taken the entry and nothing here runs.
        if (RuntimeDispatcher.CheckEntry(0x00417568, ctx, ram)) return;
        // lbu [2], [$a1 + 0x0]
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
        // addiu [3], [$zero], -1
        ctx->SetS32(3, -1);
        // lbu [4], [$a1 + 0x1]
        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1));
        // addiu [6], [$zero], 127
        ctx->SetS32(6, 127);
        // addiu [8], [2], -0x7f
        ctx->SetS32(8, (int)(ctx->GetS32(2) + -127));
        // addiu [9], [$zero], 128
        ctx->SetS32(9, 128);
        // slt [2], [3], [8]
        ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(8)) ? 1UL : 0UL));
        // mtc1 [3], [8]
        ctx->SetFpuBits(3, ctx->GetU32(8));
        // cvt.s [$f3], [$f3]
        ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
        // movz [9], [6], [2]
        if (ctx->GetU64(2) == 0UL)
            ctx->SetU64(9, ctx->GetU64(6));
        // addiu [8], [4], -0x7f
        ctx->SetS32(8, (int)(ctx->GetS32(4) + -127));
        // mtc1 [1], [9]
        ctx->SetFpuBits(1, ctx->GetU32(9));
        // cvt.s [$f1], [$f1]
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        // addiu [5], [$zero], 128
        ctx->SetS32(5, 128);
        // slt [3], [3], [8]
        ctx->SetU64(3, ((ctx->GetS64(3) < ctx->GetS64(8)) ? 1UL : 0UL));
        // daddu [9], [6], [0]
        ctx->SetU64(9, ctx->GetU64(6) + ctx->GetU64(0));
        // movn [9], [5], [3]
        if (ctx->GetU64(3) != 0UL)
            ctx->SetU64(9, ctx->GetU64(5));
        // mtc1 [2], [8]
        ctx->SetFpuBits(2, ctx->GetU32(8));
        // cvt.s [$f2], [$f2]
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
        // mtc1 [0], [9]
        ctx->SetFpuBits(0, ctx->GetU32(9));
        // cvt.s [$f0], [$f0]
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        // jal function 0x004175cc
        sub_004175CC(ctx, ram);
    }

    #endregion

    #region sub_004175CC

    /// <summary>
    /// sub_004175cc
    /// </summary>
    public static unsafe void sub_004175CC(CpuContext* ctx, byte* ram)
    {
        // Writes a clamped, rescaled (x, -y) pair to a3 and a3+4. x is f3/f1 and y is f2/f0. Their
        // length is clamped to 1.0 (the bits 0x3F800000). A length below 0.375 (0x3EC00000) yields
        // (0, 0). Otherwise the length is remapped by (len - 0.375) * 1.6, so 0.375 gives 0, 0.5
        // gives 0.2 and 1.0 gives 1.0. The direction is kept, and the second component is stored
        // negated. A 16-byte stack frame holds x and y across the steps.
        if (RuntimeDispatcher.CheckEntry(0x004175CC, ctx, ram)) return;
        // addiu [29], [29], -0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // div.s [$f3], [$f3], [$f1]
        ctx->F[3] = Ps2Float.Div(ctx->F[3], ctx->F[1]);
        // div.s [$f2], [$f2], [$f0]
        ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[0]);
        // mul.s [$f1], [$f3], [$f3]
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        // sw [$f3], [$sp + 0x0]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
        // mul.s [$f0], [$f2], [$f2]
        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        // sw [$f2], [$sp + 0x4]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
        // add.s [$f1], [$f1], [$f0]
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        // mfc1 [4], [$f1]
        ctx->SetFpuBits(4, ctx->GetFpuBits(1));
        // sqrt.s [$f4], [$f4]
        ctx->F[4] = Ps2Float.Sqrt(ctx->F[4]);
        // lui [1], 16256
        ctx->SetS32(1, (int)(1065353216));
        // mtc1 [1], [$f5]
        ctx->SetFpuBits(5, ctx->GetU32(1));
        // c.lt.s [$f5], [$f4]
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[4]);
        // c.lt.s [$f4], [$f0]
        // movt [4], [1]
        if (ctx->Cop1Condition)
            ctx->SetFpuBits(4, ctx->GetFpuBits(5));
        // lui [1], 16064
        ctx->SetS32(1, (int)(1052770304));
        // mtc1 [1], [$f0]
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // f4 holds the clamped length here, and f0 holds 0.375. This comparison decides whether
        // the input counts as zero.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[0]);
        // Both paths pop the 16-byte frame before returning, so sp is balanced either way.
        if (!ctx->Cop1Condition)
        {
            // sub.s [$f4], [$f4], [$f0]
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
        }
        else
        {
            // mtc1 [0], [$f0]
            ctx->SetFpuBits(0, ctx->GetU32(0));
            // swc1 [$f0], [$a3 + 0x0]
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetFpuBits(0));
            // swc1 [$f0], [$a3 + 0x4]
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetFpuBits(0));
            // addiu [29], [29], 0x10
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
            // jr [31]
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            // Below the threshold, both outputs are written as float 0 and nothing later runs, so
            // the normalising division is never reached with a small length.
            return;
        }
        // lui [1], 16332
        ctx->SetS32(1, (int)(1070333952));
        // ori [1], [1], 0xcccd
        ctx->SetU64(1, ctx->GetU64(1) | 0xCCCDUL);
        // mtc1 [1], [$f0]
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // mul.s [$f4], [$f4], [$f0]
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        // c.lt.s [$f5], [$f4]
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[4]);
        // movt [4], [1]
        if (ctx->Cop1Condition)
            ctx->SetFpuBits(4, ctx->GetFpuBits(5));
        // sqrt.s [$f1], [$f1]
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // mtc1 [0], [$f0]
        ctx->SetFpuBits(0, ctx->GetU32(0));
        // f1 is the square root of the unclamped x²+y². When it equals 0, the 1/len step is
        // skipped so no division by zero happens, and the stored x and y are used as they are.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        // The flag is captured before the stack reload so that the branch tests the length, not
        // anything changed by the load.
        bool c = ctx->Cop1Condition;
        // lw [0], [$sp + 0x4]
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        // x and y are scaled by 1/len to unit length, and both stack slots are rewritten so that
        // the shared tail below reads the normalised values.
        if (!c)
        {
            // div.s [$f0], [$f5], [$f1]
            ctx->F[0] = Ps2Float.Div(ctx->F[5], ctx->F[1]);
            // mul.s [$f1], [$f2], [$f0]
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            // mul.s [$f0], [$f3], [$f0]
            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            // sw [$f1], [$sp + 0x4]
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
            // sw [$f0], [$sp + 0x0]
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            // lw [0], [$sp + 0x4]
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        // lw [1], [$sp + 0x0]
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // mul.s [$f0], [$f0], [$f4]
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
        // mul.s [$f1], [$f1], [$f4]
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
        // neg.s [$f2], [$f0]
        ctx->F[2] = Ps2Float.Neg(ctx->F[0]);
        // sw [$f0], [$sp + 0x4]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
        // sw [$f1], [$sp + 0x0]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
        // swc1 [$f1], [$a3 + 0x0]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetFpuBits(1));
        // swc1 [$f2], [$a3 + 0x4]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetFpuBits(2));
        // addiu [29], [29], 0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        // jr [31]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    #endregion

    #region sub_004176E8

    /// <summary>
    /// sub_004176e8
    /// </summary>
    public static unsafe void sub_004176E8(CpuContext* ctx, byte* ram)
    {
        // Sets up two slots when sub_00411100 returns non-zero. Registers s0–s7, fp and ra are
        // saved in a 176-byte frame and restored on both paths. When CheckEntry returns true, the
        // dispatcher has taken the entry.
        if (RuntimeDispatcher.CheckEntry(0x004176E8, ctx, ram)) return;
        // addiu [29], [29], -0xb0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -176));
        // sq [20], [$sp + 0x60]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        // sq [16], [$sp + 0xa0]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        // sq [17], [$sp + 0x90]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        // sq [18], [$sp + 0x80]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        // sq [19], [$sp + 0x70]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        // sq [21], [$sp + 0x50]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        // sq [22], [$sp + 0x40]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        // sq [23], [$sp + 0x30]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        // sq [30], [$sp + 0x20]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        // sd [31], [$sp + 0x10]
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // jal function 0x00411100
        ctx->SetU64(31, 4290332);
        // daddu [20], [4], [0]
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        // s4 was set to the incoming a0 just before this call. s4 is callee-saved under the guest
        // convention, so the object survives every call below.
        sub_00411100(ctx, ram);
        // A zero result skips all setup and goes straight to the register restore.
        if (ctx->GetS64(2) != ctx->GetS64(0))
        {
            // a0 = 0 is the argument for sub_00479260.
            ctx->SetS64(4, ctx->GetS64(0) + ctx->GetS64(0));
            // s2 is the slot index. It counts 0 and 1, and the loop below ends once it reaches 2.
            ctx->SetS64(18, ctx->GetS64(0) + ctx->GetS64(0));
            // jal function 0x00479260
            ctx->SetU64(31, 4290352);
            // Each ra value mirrors what jal would leave, so guest code reading ra sees the real
            // return point.
            sub_00479260(ctx, ram);
            // addiu [23], [$s4], 0x70
            ctx->SetS32(23, (int)(ctx->GetS32(20) + 112));
            // jal function 0x003bd250
            ctx->SetU64(31, 4290360);
            // The v0 from this call becomes a0 for sub_003BFC60, with 32, 64, 0 and 0 as the other
            // arguments.
            sub_003BD250(ctx, ram);
            // addiu [21], [$zero], -1
            ctx->SetS32(21, -1);
            // daddu [4], [2], [0]
            ctx->SetS64(4, ctx->GetS64(2) + ctx->GetS64(0));
            // addiu [5], [$zero], 32
            ctx->SetS32(5, 32);
            // addiu [6], [$zero], 64
            ctx->SetS32(6, 64);
            // daddu [7], [0], [0]
            ctx->SetS64(7, ctx->GetS64(0) + ctx->GetS64(0));
            // daddu [8], [0], [0]
            ctx->SetS64(8, ctx->GetS64(0) + ctx->GetS64(0));
            // jal function 0x003bfc60
            ctx->SetU64(31, 4290388);
            // Its result is kept at s4+0x30. fp then points at the word at +0x67c, which receives
            // the same table base that s3 walks, one 4-byte entry per slot.
            sub_003BFC60(ctx, ram);
            // lui [3], 81
            ctx->SetS32(3, (int)(5308416));
            // sw [2], [$s4 + 0x30]
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 48, ctx->GetU32(2));
            // addiu [3], [3], -0x58a8
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -22696));
            // lui [5], 74
            ctx->SetS32(5, (int)(4849664));
            // addiu [4], [$zero], -1
            ctx->SetS32(4, -1);
            // lui [2], 80
            ctx->SetS32(2, (int)(5242880));
            // sw [4], [$sp + 0x4]
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
            // daddu [30], [5], [0]
            ctx->SetS64(30, ctx->GetS64(5) + ctx->GetS64(0));
            // sw [3], [$a1 + 0x67c]
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 1660, ctx->GetU32(3));
            // addiu [22], [2], 0x3498
            ctx->SetS32(22, (int)(ctx->GetS32(2) + 13464));
            // sw [4], [$sp + 0x0]
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
            // daddu [19], [3], [0]
            ctx->SetS64(19, ctx->GetS64(3) + ctx->GetS64(0));
            // sw [0], [$sp + 0x8]
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
            // addiu [4], [$zero], 588
            ctx->SetS32(4, 588);
            // jal function 0x003c03b0
            while (true)
            {
                // ra is set again on each pass because every iteration makes its own call.
                ctx->SetU64(31, 4290456);
                // s1 becomes index*4 while s2 is still the pre-increment index. Once the table
                // base from fp+0x67c is added, it addresses this slot's entry.
                ctx->SetS32(17, (int)ctx->GetU32(18) << 2);
                // a0 is 588 on every pass, because it is reloaded at the loop bottom after the
                // indirect call overwrites it.
                sub_003C03B0(ctx, ram);
                // daddu [16], [2], [0]
                ctx->SetS64(16, ctx->GetS64(2) + ctx->GetS64(0));
                // daddu [4], [16], [0]
                ctx->SetS64(4, ctx->GetS64(16) + ctx->GetS64(0));
                // jal function 0x00459008
                ctx->SetU64(31, 4290468);
                // The new object in s0 is stored into the table and given its field at +0x208 and
                // -1 at +0x210 and +0x214. The ten words from +0x218 to +0x23c are zeroed.
                sub_00459008(ctx, ram);
                // lw [3], [$fp + 0x67c]
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 1660));
                // daddu [5], [$sp + 0x0], [0]
                ctx->SetS64(5, ctx->GetS64(29) + ctx->GetS64(0));
                // sw [16], [$s3 + 0x0]
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(16));
                // sw [18], [$sp + 0x0]
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(18));
                // addu [17], [17], [3]
                ctx->SetS32(17, (int)(ctx->GetS32(17) + ctx->GetS32(3)));
                // sw [22], [$s0 + 0x208]
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 520, ctx->GetU32(22));
                // addiu [18], [18], 0x1
                ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
                // sw [21], [$s0 + 0x214]
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 532, ctx->GetU32(21));
                // addiu [19], [19], 0x4
                ctx->SetS32(19, (int)(ctx->GetS32(19) + 4));
                // sw [21], [$s0 + 0x210]
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 528, ctx->GetU32(21));
                // sw [0], [$s0 + 0x224]
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 548, ctx->GetU32(0));
                // sw [0], [$s0 + 0x220]
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 544, ctx->GetU32(0));
                // sw [0], [$s0 + 0x21c]
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 540, ctx->GetU32(0));
                // sw [0], [$s0 + 0x218]
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 536, ctx->GetU32(0));
                // sw [0], [$s0 + 0x23c]
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 572, ctx->GetU32(0));
                // sw [0], [$s0 + 0x238]
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 568, ctx->GetU32(0));
                // sw [0], [$s0 + 0x234]
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 564, ctx->GetU32(0));
                // sw [0], [$s0 + 0x230]
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 560, ctx->GetU32(0));
                // sw [0], [$s0 + 0x22c]
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 556, ctx->GetU32(0));
                // sw [0], [$s0 + 0x228]
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 552, ctx->GetU32(0));
                // sw [0], [$sp + 0x4]
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
                // lw [6], [$s1 + 0x0]
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                // lw [3], [$a2 + 0x208]
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 520));
                // lh [4], [$v1 + 0xb8]
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184));
                // lw [2], [$v1 + 0xbc]
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188));
                // addu [4], [4], [6]
                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(6)));
                // jalr [31], [2]
                ctx->SetU64(31, 4290576);
                // The function pointer comes from the word at +0xbc of the block that +0x208
                // points to. a0 is the object plus the signed halfword at +0xb8, and a1 is sp,
                // where the slot index was just stored.
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                // slti [3], [18], 0x2
                ctx->SetU64(3, ((ctx->GetS64(18) < 2) ? 1UL : 0UL));
                // bnez [3]
                if (ctx->GetU64(3) == 0UL) break;
                // addiu [4], [$zero], 588
                ctx->SetS32(4, 588);
            }
            // jal function 0x003dc5c0
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            // a0 is s7, which is s4+0x70 and was computed before the loop, with a1 = 32.
            ctx->SetU64(31, 4290600);
            // addiu [5], [$zero], 32
            ctx->SetS32(5, 32);
            // Runs only after both slots exist.
            sub_003DC5C0(ctx, ram);
            // jal function 0x00432b00
            ctx->SetU64(31, 4290608);
            // daddu [4], [20], [0]
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // The incoming object is passed as a0 again from s4, because a0 was reused by every
            // call above.
            sub_00432B00(ctx, ram);
        }
        // lq [16], [$sp + 0xa0]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        // lq [17], [$sp + 0x90]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        // lq [18], [$sp + 0x80]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        // lq [19], [$sp + 0x70]
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // lq [20], [$sp + 0x60]
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // lq [21], [$sp + 0x50]
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // lq [22], [$sp + 0x40]
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // lq [23], [$sp + 0x30]
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // lq [30], [$sp + 0x20]
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // ld [31], [$sp + 0x10]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        // addiu [29], [29], 0xb0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 176));
        // jr [31]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    #endregion

    #region sub_00417860

    /// <summary>
    /// sub_00417860
    /// </summary>
    public static unsafe void sub_00417860(CpuContext* ctx, byte* ram)
    {
        // Releases the two slots and then calls sub_00411168 with the incoming object. s0–s3 and
        // ra are saved in an 80-byte frame. When CheckEntry returns true, the dispatcher has taken
        // the entry.
        if (RuntimeDispatcher.CheckEntry(0x00417860, ctx, ram)) return;
        // addiu [29], [29], -0x50
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        // sq [18], [$sp + 0x20]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // daddu [18], [4], [0]
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // sq [17], [$sp + 0x30]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // sq [19], [$sp + 0x10]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        // sq [16], [$sp + 0x40]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        // daddu [17], [0], [0]
        ctx->SetS64(17, ctx->GetS64(0) + ctx->GetS64(0));
        // sd [31], [$sp + 0x0]
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // jal function 0x00417a88
        ctx->SetU64(31, 4290696);
        // lui [19], 74
        ctx->SetS32(19, (int)(4849664));
        // This call gets the incoming a0 unchanged. It is copied to s2 first because a0 does not
        // survive calls.
        sub_00417A88(ctx, ram);
        // jal function 0x00432b70
        ctx->SetU64(31, 4290704);
        // daddu [4], [18], [0]
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // a0 is restored from s2 because the previous call may have changed it.
        sub_00432B70(ctx, ram);
        // lw [2], [$s3 + 0x67c]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1660));
        // One pass per slot, with s1 as 0 and then 1. v0 must hold the table base from s3+0x67c on
        // entry to each pass.
        while (true)
        {
            // sll [16], [17], 2
            ctx->SetS32(16, (int)ctx->GetU32(17) << 2);
            // daddu [2], [16], [2]
            ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
            // lw [6], [$v0 + 0x0]
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // lw [3], [$a2 + 0x208]
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 520));
            // lh [4], [$v1 + 0xd8]
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 216));
            // lw [5], [$v1 + 0xdc]
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220));
            // addu [4], [4], [6]
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(6)));
            // jalr [31], [5]
            ctx->SetU64(31, 4290744);
            // Calls the function at +0xdc of the slot's +0x208 block, with a0 set to the object
            // plus the halfword at +0xd8.
            RuntimeDispatcher.CallIndirect(ctx->GetU32(5), ctx, ram);
            // lw [2], [$s3 + 0x67c]
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1660));
            // addu [16], [16], [2]
            ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
            // lw [16], [$s0 + 0x0]
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // The slot entry is read again after the call. A zero pointer here skips the second
            // call.
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            // addiu [5], [$zero], 3
            ctx->SetS32(5, 3);
            // a1 = 3 is set on both paths, so it is left in a1 even when the slot is empty.
            if (!isNull)
            {
                // lw [2], [$s0 + 0x208]
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 520));
                // lh [4], [$v0 + 0x8]
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                // lw [3], [$v0 + 0xc]
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                // addu [4], [4], [16]
                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(16)));
                // jalr [31], [3]
                ctx->SetU64(31, 4290784);
                // Calls the function at +0xc of the same block, with a0 set to the object plus the
                // halfword at +0x8, and a1 = 3.
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            }
            // addiu [17], [17], 0x1
            ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
            // slti [2], [17], 0x2
            ctx->SetU64(2, ((ctx->GetS64(17) < 2) ? 1UL : 0UL));
            // The loop condition is captured before v0 is overwritten by the table-base reload
            // that the next pass needs.
            bool more = ctx->GetU64(2) != ctx->GetU64(0);
            // lw [2], [$s3 + 0x67c]
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1660));
            // bnez [2]
            if (!more) break;
        }
        // jal function 0x004794f0
        ctx->SetU64(31, 4290808);
        sub_004794F0(ctx, ram);
        // addiu [2], [$zero], 1
        ctx->SetS32(2, 1);
        // addiu [2], [2], -0x1
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        // v0 starts at 0, so the loop body runs twice: 0 ≥ 0 continues and -1 stops. v0 is left at
        // -2.
        bool again;
        // This loop touches only v0 and has no other effect.
        do
        {
            // bgez [2]
            again = ctx->GetS64(2) >= 0L;
            // addiu [2], [2], -0x1
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        } while (again);
        // jal function 0x00411168
        ctx->SetU64(31, 4290848);
        // daddu [4], [18], [0]
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // The incoming object is passed again from s2 before the saved registers are restored.
        sub_00411168(ctx, ram);
        // lq [16], [$sp + 0x40]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // lq [17], [$sp + 0x30]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // lq [18], [$sp + 0x20]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq [19], [$sp + 0x10]
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld [31], [$sp + 0x0]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu [29], [29], 0x50
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        // jr [31]
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    #endregion
}
