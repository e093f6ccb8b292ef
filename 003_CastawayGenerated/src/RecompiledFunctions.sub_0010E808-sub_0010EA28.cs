using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0010E808(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it took over this entry, return before the frame is
        // allocated so the stack pointer is left untouched.
        if (RuntimeDispatcher.CheckEntry(0x0010E808u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -192); // addiu $sp, $sp, -0xc0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16)); // sq $s0, 0xa0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17)); // sq $s1, 0x90($sp)
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0)); // daddu $s0, $a2, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18)); // sq $s2, 0x80($sp)
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $s1, $a1, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19)); // sq $s3, 0x70($sp)
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $s2, $a0, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20)); // sq $s4, 0x60($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31)); // sd $ra, 0x50($sp)
        bool b_0010e858 = (long)ctx->GetS64(16) < 0L; // bltz $s0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176, ctx->GetFpuBits(20)); // swc1 $f20, 0xb0($sp)

        if (!b_0010e858)
        {
            ctx->SetFpuBits(2, ctx->GetU32(16)); // mtc1 $s0, $f2
            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2)); // cvt.s.w $f2, $f2
        }
        else
        {
            // A negative 64-bit value means the low 32 bits are treated as unsigned. Halve them,
            // OR the dropped low bit back in so rounding stays correct, convert, then double. For
            // example, 0x80000002 halves to 0x40000001, converts, and doubles to about
            // 2147483648.0.
            ctx->SetU64(2, ctx->GetU64(16) & 1UL); // andi $v0, $s0, 1
            ctx->SetS32(3, (int)ctx->GetU32(16) >>> 1); // srl $v1, $s0, 1
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3)); // or $v0, $v0, $v1
            ctx->SetFpuBits(2, (uint)ctx->GetU32(2)); // mtc1 $v0, $f2
            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2)); // cvt.s.w $f2, $f2
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[2]); // add.s $f2, $f2, $f2
        }
        // 0x3fc90fdb is the single-precision bit pattern of pi/2, so the angle becomes the float
        // at 0xc8 plus n quarter turns.
        ctx->SetS32(1, 1070137344); // lui $at, 0x3fc8
        ctx->SetU64(1, ctx->GetU64(1) | 4059UL); // ori $at, $at, 0xfdb
        ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $at, $f0
        ctx->SetS32(19, ctx->GetS32(17) + 168); // addiu $s3, $s1, 0xa8
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200)); // lwc1 $f1, 0xc8($s1)
        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]); // mul.s $f0, $f2, $f0
        // 0x40490fdb is pi. An angle above it has 2*pi (0x40c90fdb) taken off until it is at most
        // pi. For example, 3.0 with n = 1 gives about 4.5708, which drops to about -1.7124.
        ctx->SetS32(1, 1078525952); // lui $at, 0x4049
        ctx->SetU64(1, ctx->GetU64(1) | 4059UL); // ori $at, $at, 0xfdb
        ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 $at, $f2
        ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]); // add.s $f0, $f1, $f0
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]); // c.lt.s $f2, $f0
        bool b_0010e8e0 = !ctx->Cop1Condition; // bc1f
        ctx->SetS32(20, ctx->GetS32(29) + 32); // addiu $s4, $sp, 0x20

        if (!b_0010e8e0)
        {
            ctx->SetS32(1, 1086914560); // lui $at, 0x40c9
            ctx->SetU64(1, ctx->GetU64(1) | 4059UL); // ori $at, $at, 0xfdb
            ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1 $at, $f1
            // The first subtraction needs no test because the compare above already found the
            // angle above pi. The loop repeats that same test.
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]); // sub.s $f0, $f0, $f1

            while (true)
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]); // c.lt.s $f2, $f0
                if (!ctx->Cop1Condition) break; // bc1fl
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]); // sub.s $f0, $f0, $f1
            }
        }
        // The lower bound is -2*pi (0xc0c90fdb), not -pi. The angle is only raised while it is at
        // or below -2*pi, so the kept value lies above -2*pi and at most pi.
        ctx->SetS32(1, -1068957696); // lui $at, 0xc0c9
        ctx->SetU64(1, ctx->GetU64(1) | 4059UL); // ori $at, $at, 0xfdb
        ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1 $at, $f1
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]); // c.le.s $f0, $f1
        bool b_0010e934 = !ctx->Cop1Condition; // bc1f

        if (b_0010e934)
        {
            // The negated angle is held in f20, which this function saves and restores, so both
            // calls below receive the same argument.
            ctx->F[20] = Ps2Float.Neg(ctx->F[0]); // neg.s $f20, $f0
        }
        else
        {
            ctx->SetS32(1, 1086914560); // lui $at, 0x40c9
            ctx->SetU64(1, ctx->GetU64(1) | 4059UL); // ori $at, $at, 0xfdb
            ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 $at, $f2
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]); // add.s $f0, $f0, $f2

            while (true)
            {
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]); // c.le.s $f0, $f1
                if (!ctx->Cop1Condition) break; // bc1fl
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]); // add.s $f0, $f0, $f2
            }
            ctx->F[20] = Ps2Float.Neg(ctx->F[0]); // neg.s $f20, $f0
        }
        // ra is set to the address past the call's delay slot so the callee returns here. The
        // argument move must stay before the call, as it ran in the delay slot.
        ctx->SetU64(31, 1108268UL); // jal sub_0035D600
        ctx->SetFpuBits(12, ctx->GetFpuBits(20)); // mov.s $f12, $f20
        sub_0035D600(ctx, ram);
        // The first result is parked in the frame because the second call may overwrite f0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0)); // swc1 $f0, 0x0($sp)
        ctx->SetU64(31, 1108280UL); // jal sub_0035D7F0
        ctx->SetFpuBits(12, ctx->GetFpuBits(20)); // mov.s $f12, $f20
        sub_0035D7F0(ctx, ram);
        // The scale defaults to 1.0 (0x3f800000) when no table method is called.
        ctx->SetS32(1, 1065353216); // lui $at, 0x3f80
        ctx->SetFpuBits(4, ctx->GetU32(1)); // mtc1 $at, $f4
        ctx->SetS32(2, 1); // addiu $v0, $zero, 0x1
        // The store to sp+4 that follows ran in the branch delay slot, so it happens on every path
        // and must precede the read of sp+4 further down.
        bool b_0010e97c = ctx->GetU64(16) == ctx->GetU64(2); // beq $s0, $v0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0)); // swc1 $f0, 0x4($sp)

        // 0 = no call, 1 = slot at 0x228, 2 = slot at 0x220
        int slot;
        // An n of 1 or 3 uses the slot at 0x220, and 0 or 2 uses 0x228. Any other n, negative or
        // above 3, calls nothing and keeps the 1.0 scale.
        if (b_0010e97c)
        {
            slot = 2;
        }
        else
        {
            // This is a signed compare, so a negative n takes the below-two side and, being
            // neither 0 nor 1, ends with no call.
            ctx->SetU64(2, (long)ctx->GetS64(16) < 2L ? 1UL : 0UL); // slti $v0, $s0, 0x2
            bool l0010e980 = ctx->GetU64(2) == ctx->GetU64(0); // bnez $v0
            // The 2 loaded here is the operand of the equality test in the other branch.
            ctx->SetS32(2, 2); // addiu $v0, $zero, 0x2

            if (!l0010e980)
            {
                bool b_0010e988 = ctx->GetU64(16) == ctx->GetU64(0); // beqz $s0
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lwc1 $f1, 0x0($sp)

                if (b_0010e988)
                {
                    slot = 1;
                }
                else
                {
                    // v0 receives the output pointer on every path, so the routine always returns
                    // it.
                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0)); // daddu $v0, $s2, $zero
                    slot = 0;
                }
            }
            else
            {
                bool b_0010e98c = ctx->GetU64(16) == ctx->GetU64(2); // beq $s0, $v0
                ctx->SetS32(2, 3); // addiu $v0, $zero, 0x3

                if (b_0010e98c)
                {
                    slot = 1;
                }
                else
                {
                    bool b_0010e9a0 = ctx->GetU64(16) == ctx->GetU64(2); // beq $s0, $v0
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lwc1 $f1, 0x0($sp)

                    if (b_0010e9a0)
                    {
                        slot = 2;
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0)); // daddu $v0, $s2, $zero
                        slot = 0;
                    }
                }
            }
        }

        if (slot == 1)
        {
            // The object's first word points to a table. Each slot there holds a signed 16-bit
            // offset added to the object to form the first argument, then a function address.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v0, 0x0($s1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 552)); // lh $a0, 0x228($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 556)); // lw $v1, 0x22c($v0)
        }
        else if (slot == 2)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v0, 0x0($s1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 544)); // lh $a0, 0x220($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 548)); // lw $v1, 0x224($v0)
        }

        if (slot != 0)
        {
            ctx->SetU64(31, 1108388UL); // jalr $v1
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu $a0, $s1, $a0
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            ctx->SetFpuBits(4, ctx->GetFpuBits(0)); // mov.s $f4, $f0
            // f1 is reloaded after the call because the callee may change FPU registers. Every
            // path reaches the products below with f1 holding the first result.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lwc1 $f1, 0x0($sp)
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0)); // daddu $v0, $s2, $zero
        }

        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)); // lwc1 $f2, 0x4($sp)
        // The output gets the float at 0xa8 plus scale times the first result, and the float at
        // 0xac plus scale times the second. For example, scale 2, results 0.5 and -0.25, and bases
        // 10 and 4 give 11 and 3.5.
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[1]); // mul.s $f1, $f4, $f1
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168)); // lwc1 $f3, 0xa8($s1)
        ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[2]); // mul.s $f2, $f4, $f2
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4)); // lwc1 $f0, 0x4($s3)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8)); // lwc1 $f4, 0x8($s3)
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]); // add.s $f3, $f3, $f1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(1)); // swc1 $f1, 0x40($sp)
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]); // add.s $f0, $f0, $f2
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(4)); // swc1 $f4, 0x28($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(2)); // swc1 $f2, 0x44($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(1)); // swc1 $f1, 0x30($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(0)); // swc1 $f0, 0x24($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(2)); // swc1 $f2, 0x34($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(0)); // sw $zero, 0x38($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(3)); // swc1 $f3, 0x20($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(3)); // swc1 $f3, 0x10($sp)
        // Only two floats at the output pointer are written. The second is read back from frame
        // offset 0x24, where it was just stored.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetFpuBits(3)); // swc1 $f3, 0x0($s2)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160)); // lq $s0, 0xa0($sp)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)); // lwc1 $f0, 0x4($s4)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144)); // lq $s1, 0x90($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetFpuBits(0)); // swc1 $f0, 0x4($s2)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128)); // lq $s2, 0x80($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112)); // lq $s3, 0x70($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq $s4, 0x60($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80)); // ld $ra, 0x50($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176)); // lwc1 $f20, 0xb0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(0)); // swc1 $f0, 0x14($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 192); // addiu $sp, $sp, 0xc0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    /// <summary>
    /// Returns in f0 the result of the object's table method at 0x230. When a second object is
    /// reached below, it returns the smaller of that result and the same method's result on the
    /// second object.
    /// </summary>
    public static void sub_0010EA28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0010EA28u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96); // addiu $sp, $sp, -0x60
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16)); // sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17)); // sq $s1, 0x30($sp)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $s0, $a0, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18)); // sq $s2, 0x20($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetFpuBits(21)); // swc1 $f21, 0x58($sp)
        // s2 records whether the second result was obtained, which decides between a plain copy
        // and a min at the end.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $s2, $zero, $zero
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(20)); // swc1 $f20, 0x50($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31)); // sd $ra, 0x10($sp)
        ctx->SetFpuBits(20, ctx->GetU32(0)); // mtc1 $zero, $f20
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $v1, 0x0($s0)
        // Frame slot 0 starts at 0.0 and only receives a value when the second object is reached.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(20)); // swc1 $f20, 0x0($sp)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 560)); // lh $a0, 0x230($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 564)); // lw $v0, 0x234($v1)
        ctx->SetU64(31, 1108584UL); // jalr $v0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $a0, $s0, $a0
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(20)); // swc1 $f20, 0x0($sp)
        ctx->SetFpuBits(21, ctx->GetFpuBits(0)); // mov.s $f21, $f0
        ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0)); // daddu $s1, $sp, $zero
        // This scans four 32-bit pointers from 0x6c8 for the first whose target has a non-zero
        // word at 0x2b0. Every entry up to the hit is dereferenced, so each must point to readable
        // memory. Entry i sits at 0x6c8 + 4*i; i = 2 reads 0x6d0.
        ctx->SetS32(6, ctx->GetS32(16) + 1736); // addiu $a2, $s0, 0x6c8
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $a1, $zero, $zero
        ctx->SetS32(2, (int)ctx->GetU32(5) << 2); // sll $v0, $a1, 2

        bool b_0010eaac = false;
        bool b_0010eac0;
        do
        {
            ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2)); // addu $v0, $a2, $v0
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw $v1, 0x0($v0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 688)); // lw $a0, 0x2b0($v1)
            b_0010eaac = ctx->GetU64(4) != ctx->GetU64(0); // bnez $a0
            ctx->SetS32(2, ctx->GetS32(5) + 1); // addiu $v0, $a1, 0x1

            if (b_0010eaac) break;
            // The counter is kept to 8 bits, and the scan stops after index 3.
            ctx->SetU64(5, ctx->GetU64(2) & 255UL); // andi $a1, $v0, 0xff
            ctx->SetU64(3, ctx->GetU64(5) < 4UL ? 1UL : 0UL); // sltiu $v1, $a1, 0x4
            b_0010eac0 = ctx->GetU64(3) != ctx->GetU64(0); // bnezl $v1
            ctx->SetS32(2, (int)ctx->GetU32(5) << 2); // sll $v0, $a1, 2
        } while (b_0010eac0);

        // v0 becomes a flag: 1 when an entry matched, 0 when all four held zero.
        if (b_0010eaac)
        {
            ctx->SetS32(2, 1); // addiu $v0, $zero, 0x1
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $v0, $zero, $zero
        }

        if (ctx->GetU64(2) != ctx->GetU64(0)) // beqz $v0
        {
            ctx->SetU64(31, 1108680UL); // jal sub_001DCBA0
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144)); // lw $a0, 0x90($s0)
            sub_001DCBA0(ctx, ram);
            ctx->SetU64(31, 1108688UL); // jal sub_0024D730
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $a0, $v0, $zero
            sub_0024D730(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $a1, $v0, $zero
            // A zero result from sub_0024D730 skips the second object and leaves s2 at 0.
            bool b_0010eb50 = ctx->GetU64(5) == ctx->GetU64(0); // beqz $a1
            if (!b_0010eb50)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80)); // lw $v1, 0x50($a1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)); // lh $a0, 0x10($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)); // lw $v0, 0x14($v1)
                ctx->SetU64(31, 1108720UL); // jalr $v0
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu $a0, $a1, $a0
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                // A zero return here also skips. Only a non-zero result is followed to the pointer
                // at 0x5f0.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // s0 is repointed at the second object. The first is no longer needed because
                    // its result already sits in f21.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520)); // lw $s0, 0x5f0($v0)
                    ctx->SetS32(18, 1); // addiu $s2, $zero, 0x1
                    ctx->SetU64(31, 1108744UL); // jal sub_0010EB58
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu $a0, $s0, $zero
                    // sub_0010EB58 runs on the second object before its method at 0x230 is
                    // queried.
                    sub_0010EB58(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $v0, 0x0($s0)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 560)); // lh $a0, 0x230($v0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 564)); // lw $v1, 0x234($v0)
                    ctx->SetU64(31, 1108764UL); // jalr $v1
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $a0, $s0, $a0
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0)); // swc1 $f0, 0x0($s1)
                }
            }
        }

        bool b_0010eb68 = ctx->GetU64(18) != ctx->GetU64(0); // bnez $s2
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lwc1 $f0, 0x0($sp)

        if (!b_0010eb68)
        {
            ctx->SetFpuBits(0, ctx->GetFpuBits(21)); // mov.s $f0, $f21
        }
        else
        {
            // This runs only when the second result exists, and the smaller of the two is
            // returned.
            ctx->F[0] = Ps2Float.Min(ctx->F[21], ctx->F[0]); // min.s $f0, $f21, $f0
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $s0, 0x40($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $s1, 0x30($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $s2, 0x20($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld $ra, 0x10($sp)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88)); // lwc1 $f21, 0x58($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80)); // lwc1 $f20, 0x50($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 96); // addiu $sp, $sp, 0x60
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }
}
