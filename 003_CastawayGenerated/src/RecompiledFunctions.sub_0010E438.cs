// Source: sub_0010E438

using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Saves $s0-$s3, $ra, $f20 and $f21 in a 0x60-byte frame and restores them all before
    /// returning. $s1, $s2 and $s3 keep the three incoming arguments. $f21 starts at zero and
    /// carries an optional difference into the final sum.
    /// </summary>
    public static unsafe void sub_0010E438(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher took over this entry, so we return before any frame
        // is built and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry((uint)0X0010E438, ctx, ram)) return;
        // addiu $sp, $sp, -0x60
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -96));
        // sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48), ctx->GetVec(17));
        // sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(18));
        // daddu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $s3, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(19));
        // daddu $s2, $a1, $zero
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // swc1 $f21, 0x58($sp)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 88), ctx->GetFpuBits(21));
        // daddu $s3, $a2, $zero
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        // sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64), ctx->GetVec(16));
        // sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        // mtc1 $zero, $f21
        ctx->SetFpuBits(21, ctx->GetU32(0));
        // jal 0x121230
        ctx->SetU64(31, (ulong)(0X0010E46C));
        // swc1 $f20, 0x50($sp)
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 80), ctx->GetFpuBits(20));
        // The return address and the delay-slot store of $f20 are applied before the call,
        // matching MIPS order. $f20 must be saved before it is overwritten with the first compared
        // value.
        sub_00121230(ctx, ram);
        // A zero result skips every lookup. $f21 stays zero and $v0 takes the word at $s2+0x2B8,
        // the same value every failure path below loads for the final test.
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // lw $v0, 0x2B8($s2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 696)));
        }
        else
        {
            // jal 0x1DCBA0
            ctx->SetU64(31, (ulong)(0X0010E47C));
            // lw $a0, 0x90($s1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 144)));
            sub_001DCBA0(ctx, ram);
            // jal 0x24D730
            ctx->SetU64(31, (ulong)(0X0010E484));
            // daddu $a0, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // The result kept in $s0 is an object pointer, and zero means there is none to query.
            sub_0024D730(ctx, ram);
            // daddu $s0, $v0, $zero
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if ((ctx->GetU64(16) == ctx->GetU64(0)))
            {
                // lw $v0, 0x2B8($s2)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 696)));
            }
            else
            {
                // lw $v1, 0x50($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 80)));
                // lh $a0, 0x10($v1)
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 16))));
                // lw $v0, 0x14($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 20)));
                // jalr $v0
                ctx->SetU64(31, (ulong)(0X0010E4A4));
                // daddu $a0, $s0, $a0
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                // Table call: $v1 is the word at $s0+0x50, the signed halfword at +0x10 is added
                // to $s0 to form $a0, and the word at +0x14 is the target.
                RuntimeDispatcher.CallIndirect((uint)(ctx->GetU64(2)), ctx, ram);
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // lw $v0, 0x2B8($s2)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 696)));
                }
                else
                {
                    // lw $v0, 0x0($s1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17))));
                    // lh $a0, 0x230($v0)
                    ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 560))));
                    // lw $v1, 0x234($v0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 564)));
                    // jalr $v1
                    ctx->SetU64(31, (ulong)(0X0010E4C0));
                    // daddu $a0, $s1, $a0
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    // The same pattern through the table at +0x230/+0x234 of the object $s1 points
                    // to. Its float result is moved into $f20 next.
                    RuntimeDispatcher.CallIndirect((uint)(ctx->GetU64(3)), ctx, ram);
                    // lw $v1, 0x50($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 80)));
                    // mov.s $f20, $f0
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                    // lh $a0, 0x10($v1)
                    ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 16))));
                    // lw $v0, 0x14($v1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 20)));
                    // jalr $v0
                    ctx->SetU64(31, (ulong)(0X0010E4D8));
                    // daddu $a0, $s0, $a0
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // The same $s0 entry is called again, and a nonzero result is an object whose
                    // field at +0x5F0 points to the second object to query.
                    RuntimeDispatcher.CallIndirect((uint)(ctx->GetU64(2)), ctx, ram);
                    if ((ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        // lw $v0, 0x2B8($s2)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 696)));
                    }
                    else
                    {
                        // lw $a1, 0x5F0($v0)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 1520)));
                        // lw $v0, 0x0($a1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5))));
                        // lh $a0, 0x230($v0)
                        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 560))));
                        // lw $v1, 0x234($v0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 564)));
                        // jalr $v1
                        ctx->SetU64(31, (ulong)(0X0010E4F8));
                        // daddu $a0, $a1, $a0
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        // bc1tl only runs the subtraction when $f0 < $f20, so $f21 is never
                        // negative. For example, $f20=5 and $f0=3 give $f21=2, while $f0=6 leaves
                        // it 0.
                        RuntimeDispatcher.CallIndirect((uint)(ctx->GetU64(3)), ctx, ram);
                        // c.lt.s $f0, $f20
                        ctx->Cop1Condition = Ps2Float.CompareLt((ctx->F[0]), (ctx->F[20]));
                        // bc1tl 0x10E504
                        if ((ctx->Cop1Condition))
                        {
                            // sub.s $f21, $f20, $f0
                            (ctx->F[21]) = Ps2Float.Sub((ctx->F[20]), (ctx->F[0]));
                        }
                        // lw $v0, 0x2B8($s2)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 696)));
                    }
                }
            }
        }
        // bnel $v0, $zero, 0x10E588
        if (!((ctx->GetU64(2) == ctx->GetU64(0))))
        {
            // lq $s0, 0x40($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64)));
        }
        else
        {
            // lw $v0, 0x2BC($s2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 700)));
            // The flags follow the branch layout. callAgain means the second sub_00121290 call
            // runs, and adjust means the scaled handler call runs.
            bool callAgain = true;
            bool adjust = false;
            // When the word at $s2+0x2BC is zero, the first sub_00121290 call is skipped and
            // control goes straight to the second.
            if (!((ctx->GetU64(2) == ctx->GetU64(0))))
            {
                // jal 0x121290
                ctx->SetU64(31, (ulong)(0X0010E528));
                // daddu $a0, $s1, $zero
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00121290(ctx, ram);
                // beql $v0, $zero, 0x10E550
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // lwc1 $f0, 0x6E4($s1)
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 1764)));
                    // beql loads $f0 only when the branch is taken, so only this path and the one
                    // below reach adjust with $f0 read from $s1+0x6E4.
                    callAgain = false;
                    adjust = true;
                }
                else
                {
                    // lw $v0, 0x2BC($s2)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 700)));
                    // bne $v0, $zero, 0x10E588
                    bool skipRest = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    // lq $s0, 0x40($sp)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64)));
                    // A nonzero recheck of $s2+0x2BC ends the routine. $s0 has already been
                    // restored above.
                    if (skipRest)
                    {
                        callAgain = false;
                    }
                }
            }
            if (callAgain)
            {
                // jal 0x121290
                ctx->SetU64(31, (ulong)(0X0010E544));
                // daddu $a0, $s1, $zero
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // beq is not a likely branch, so the $s0 reload runs whether or not the result is
                // zero. Zero means no adjustment.
                sub_00121290(ctx, ram);
                // beq $v0, $zero, 0x10E588
                bool finished = (ctx->GetU64(2) == ctx->GetU64(0));
                // lq $s0, 0x40($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64)));
                if (!finished)
                {
                    // lwc1 $f0, 0x6E4($s1)
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 1764)));
                    adjust = true;
                }
            }
            // $f12 = |float at $s1+0x6DC - $f0| + $f21, then times the constant placed in $f1. For
            // example, 10, 4 and 2 give 8 times that constant. $a1 is $s3+0x30, and the handler
            // comes from the table of the object at $s2+0x2C0.
            if (adjust)
            {
                // addiu $a1, $s3, 0x30
                ctx->SetS32(5, unchecked(ctx->GetS32(19) + 48));
                // lwc1 $f12, 0x6DC($s1)
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 1756)));
                // lw $v0, 0x2C0($s2)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 704)));
                // sub.s $f12, $f12, $f0
                (ctx->F[12]) = Ps2Float.Sub((ctx->F[12]), (ctx->F[0]));
                // lui $at, 0x3D80
                ctx->SetS32(1, 1031798784);
                // mtc1 $at, $f1
                ctx->SetFpuBits(1, ctx->GetU32(1));
                // lh $a0, 0x10($v0)
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 16))));
                // lw $v1, 0x14($v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20)));
                // abs.s $f12, $f12
                (ctx->F[12]) = Ps2Float.Abs((ctx->F[12]));
                // daddu $a0, $s2, $a0
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                // add.s $f12, $f12, $f21
                (ctx->F[12]) = Ps2Float.Add((ctx->F[12]), (ctx->F[21]));
                // jalr $v1
                ctx->SetU64(31, (ulong)(0X0010E584));
                // mul.s $f12, $f12, $f1
                (ctx->F[12]) = Ps2Float.Mul((ctx->F[12]), (ctx->F[1]));
                // The multiply sits in the delay slot, so $f12 is final before the handler runs.
                RuntimeDispatcher.CallIndirect((uint)(ctx->GetU64(3)), ctx, ram);
                // lq $s0, 0x40($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64)));
            }
        }
        // lq $s1, 0x30($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48)));
        // lq $s2, 0x20($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
        // lq $s3, 0x10($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        // ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        // lwc1 $f21, 0x58($sp)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 88)));
        // lwc1 $f20, 0x50($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 80)));
        // jr $ra
        // addiu $sp, $sp, 0x60
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96));
        // $sp is back at its entry value and $ra has been reloaded from the frame, so the
        // dispatcher sees the caller's return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
