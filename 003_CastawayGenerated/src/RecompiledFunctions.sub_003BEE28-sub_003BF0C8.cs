using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_003BEE28 @ 0x003BEE28
    public static void sub_003BEE28(CpuContext* ctx, byte* ram)
    {
        // Recursive walk from node $a1 over context $a0. It visits every child flagged in the byte
        // at node+0x32, then tests this node's point against the best squared distance held at
        // $a0+0x1CF8. s0–s4 are saved as full quadwords because every recursion level reuses them.
        if (RuntimeDispatcher.CheckEntry(0x3BEE28, ctx, ram)) return;
            // addiu $sp, $sp, -0x70 (rt=$SP, rs=$SP)
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -112)));
            // sq $s2, 0x40($sp) (rt=$S2 (vec), rs=$SP)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x40))), ctx->GetVec(18));
            // sq $s3, 0x30($sp) (rt=$S3 (vec), rs=$SP)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x30))), ctx->GetVec(19));
            // sq $s0, 0x60($sp) (rt=$S0 (vec), rs=$SP)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x60))), ctx->GetVec(16));
            // daddu $s3, $a1, $zero (rd=$S3, rs=$A1, rt=$ZERO)
            ctx->SetU64(19, ((ctx->GetU64(5) + ctx->GetU64(0))));
            // sq $s1, 0x50($sp) (rt=$S1 (vec), rs=$SP)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x50))), ctx->GetVec(17));
            // sq $s4, 0x20($sp) (rt=$S4 (vec), rs=$SP)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x20))), ctx->GetVec(20));
            // sd $ra, 0x10($sp) (rt=$RA, rs=$SP)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x10))), ctx->GetU64(31));
            // lbu $v0, 0x32($s3) (rt=$V0, rs=$S3)
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(19) + (uint)((ushort)0x32))))));
            // A zero child mask skips the child loop entirely.
            bool t17addr = (ctx->GetU64(2) == ctx->GetU64(0));
            // daddu $s2, $a0, $zero (rd=$S2, rs=$A0, rt=$ZERO)
            ctx->SetU64(18, ((ctx->GetU64(4) + ctx->GetU64(0))));
            if (!t17addr) {
            // daddu $s1, $zero, $zero (rd=$S1, rs=$ZERO, rt=$ZERO)
            ctx->SetU64(17, ((ctx->GetU64(0) + ctx->GetU64(0))));
            // addiu $s4, $zero, 0x38 (rt=$S4, rs=$ZERO)
            ctx->SetS32(20, (int)((0 + (uint)((ushort)0x38))));
            // addiu $s0, $s3, 0x22 (rt=$S0, rs=$S3)
            ctx->SetS32(16, (int)((ctx->GetS32(19) + (uint)((ushort)0x22))));
            // Eight passes, one per mask bit. $s1 is the bit number and $s0 walks the halfword
            // child indices from node+0x22, advancing by 2 on every pass, even for clear bits.
            // Example: mask 0x05 visits the indices at node+0x22 and node+0x26.
            do {
                // lbu $v0, 0x32($s3) (rt=$V0, rs=$S3)
                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(19) + (uint)((ushort)0x32))))));
                // srlv $v0, $v0, $s1 (rd=$V0, rt=$V0, rs=$S1)
                ctx->SetS32(2, (int)(((uint)ctx->GetS32(2) >> (int)((ctx->GetU32(17) & 31u)))));
                // andi $v0, $v0, 0x1 (rt=$V0, rs=$V0)
                ctx->SetU64(2, (ctx->GetU64(2) & (ulong)(ushort)((ushort)0x1)));
                // The mask byte is reread from memory on each pass, so a change made during a
                // recursive call affects the bits still to come.
                bool t1addr = (ctx->GetU64(2) == ctx->GetU64(0));
                if (t1addr) {
                // addiu $s1, $s1, 0x1 (rt=$S1, rs=$S1)
                ctx->SetS32(17, (int)((ctx->GetS32(17) + (uint)((ushort)0x1))));
                } else {
                // lhu $v1, 0x0($s0) (rt=$V1, rs=$S0)
                ctx->SetZ32(3, ((ushort)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(16))))));
                // The zero test must use the raw index, before $v1 is overwritten by the scaled
                // product below.
                bool t14addr = (ctx->GetU64(3) == ctx->GetU64(0));
                // mult $v1, $s4 (rs=$V1, rt=$S4)
                {
                    // mult also sets LO/HI; they are kept current even though only the low word is
                    // used.
                    long _p = ((long)ctx->GetS32(3) * (long)ctx->GetS32(20));
                    ctx->LO = ((ulong)((uint)((int)_p)));
                    ctx->HI = ((ulong)((uint)((int)(_p >> 32))));
                }
                // Child nodes are 0x38 bytes apart from the base at $a0+0x1094, so index 3 gives
                // base + 0xA8.
                ctx->SetS32(3, (int)(((int)((long)ctx->GetS32(3) * (long)ctx->GetS32(20)))));
                // Index 0 passes 0 as the node instead of base + 0.
                if (!t14addr) {
                // lw $v0, 0x1094($s2) (rt=$V0, rs=$S2)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + (uint)((ushort)0x1094))))));
                // addu $a1, $v0, $v1 (rd=$A1, rs=$V0, rt=$V1)
                ctx->SetS32(5, (int)((ctx->GetS32(2) + ctx->GetS32(3))));
                } else {
                // daddu $a1, $zero, $zero (rd=$A1, rs=$ZERO, rt=$ZERO)
                ctx->SetU64(5, ((ctx->GetU64(0) + ctx->GetU64(0))));
                }
                // jal 0x003BEE28 (target=$3BEE28)
                ctx->SetU64(31, 0x3BEE98ul);
                // daddu $a0, $s2, $zero (rd=$A0, rs=$S2, rt=$ZERO)
                ctx->SetU64(4, ((ctx->GetU64(18) + ctx->GetU64(0))));
                // Every level gets the same $a0. The return address set above is where the
                // dispatcher resumes after the call.
                sub_003BEE28(ctx, ram);
                // addiu $s1, $s1, 0x1 (rt=$S1, rs=$S1)
                ctx->SetS32(17, (int)((ctx->GetS32(17) + (uint)((ushort)0x1))));
                }
                // sltiu $v0, $s1, 0x8 (rt=$V0, rs=$S1)
                ctx->SetU64(2, ((ctx->GetU64(17) < (ulong)(long)((int)(0x8))) ? 1u : 0u));
                // bne $v0, $zero, 0x003BEE74 (rs=$V0, rt=$ZERO)
                // addiu $s0, $s0, 0x2 (rt=$S0, rs=$S0)
                ctx->SetS32(16, (int)((ctx->GetS32(16) + (uint)((ushort)0x2))));
            } while (ctx->GetU64(2) != ctx->GetU64(0));
            }
            // lw $v0, 0x1C($s3) (rt=$V0, rs=$S3)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(19) + (uint)((ushort)0x1C))))));
            // A zero word at node+0x1C means the node has no point to test.
            bool t11addr = (ctx->GetU64(2) == ctx->GetU64(0));
            // addiu $a0, $zero, 0xC (rt=$A0, rs=$ZERO)
            ctx->SetS32(4, (int)((0 + (uint)((ushort)0xC))));
            if (!t11addr) {
            // lbu $v0, 0x34($s3) (rt=$V0, rs=$S3)
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(19) + (uint)((ushort)0x34))))));
            // addiu $v1, $s2, 0x1CEC (rt=$V1, rs=$S2)
            ctx->SetS32(3, (int)((ctx->GetS32(18) + (uint)((ushort)0x1CEC))));
            // lwc1 $f4, 0x1CEC($s2) (rt=$F4, rs=$S2)
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + (uint)((ushort)0x1CEC)))));
            // mult $v0, $a0 (rs=$V0, rt=$A0)
            {
                long _p = ((long)ctx->GetS32(2) * (long)ctx->GetS32(4));
                ctx->LO = ((ulong)((uint)((int)_p)));
                ctx->HI = ((ulong)((uint)((int)(_p >> 32))));
            }
            // Point address is $a0 + 0x10EC + idx*12, where idx is the byte at node+0x34; idx 2
            // gives $a0+0x1104. Its components at +0, +4 and +8 are differenced against the
            // reference at $a0+0x1CEC.
            ctx->SetS32(2, (int)(((int)((long)ctx->GetS32(2) * (long)ctx->GetS32(4)))));
            // lwc1 $f1, 0x4($v1) (rt=$F1, rs=$V1)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + (uint)((ushort)0x4)))));
            // lwc1 $f5, 0x8($v1) (rt=$F5, rs=$V1)
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + (uint)((ushort)0x8)))));
            // lwc1 $f6, 0x1CF8($s2) (rt=$F6, rs=$S2)
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + (uint)((ushort)0x1CF8)))));
            // addiu $v0, $v0, 0x10EC (rt=$V0, rs=$V0)
            ctx->SetS32(2, (int)((ctx->GetS32(2) + (uint)((ushort)0x10EC))));
            // addu $v0, $s2, $v0 (rd=$V0, rs=$S2, rt=$V0)
            ctx->SetS32(2, (int)((ctx->GetS32(18) + ctx->GetS32(2))));
            // lwc1 $f0, 0x4($v0) (rt=$F0, rs=$V0)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + (uint)((ushort)0x4)))));
            // lwc1 $f2, 0x0($v0) (rt=$F2, rs=$V0)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + (uint)((ushort)0x0)))));
            // sub.s $f0, $f0, $f1 (fd=$F0, fs=$F0, ft=$F1)
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            // lwc1 $f3, 0x8($v0) (rt=$F3, rs=$V0)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + (uint)((ushort)0x8)))));
            // sub.s $f2, $f2, $f4 (fd=$F2, fs=$F2, ft=$F4)
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
            // sub.s $f3, $f3, $f5 (fd=$F3, fs=$F3, ft=$F5)
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[5]);
            // mul.s $f4, $f0, $f0 (fd=$F4, fs=$F0, ft=$F0)
            ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            // swc1 $f0, 0x4($sp) (rt=$F0, rs=$SP)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x4))), ctx->GetFpuBits(0));
            // mul.s $f1, $f2, $f2 (fd=$F1, fs=$F2, ft=$F2)
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
            // swc1 $f2, 0x0($sp) (rt=$F2, rs=$SP)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29))), ctx->GetFpuBits(2));
            // mul.s $f0, $f3, $f3 (fd=$F0, fs=$F3, ft=$F3)
            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            // add.s $f1, $f1, $f4 (fd=$F1, fs=$F1, ft=$F4)
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
            // add.s $f1, $f1, $f0 (fd=$F1, fs=$F1, ft=$F0)
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            // c.lt.s $f1, $f6 (fs=$F1, ft=$F6)
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[6]);
            // The squared distance is summed as (dx² + dy²) + dz² using emulated single-precision
            // ops, and reordering the adds can change the rounded result. Example: dx=1, dy=2,
            // dz=2 gives 9.
            bool t2addr = !(ctx->Cop1Condition);
            // swc1 $f3, 0x8($sp) (rt=$F3, rs=$SP)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x8))), ctx->GetFpuBits(3));
            // Strict less-than, so equal distances keep the point found first. The walk only ever
            // lowers +0x1CF8 and never resets it, so that field must hold a start value before the
            // first call. On a hit, the point index is written to $a0+0x10E8.
            if (!t2addr) {
            // swc1 $f1, 0x1CF8($s2) (rt=$F1, rs=$S2)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(18) + (uint)((ushort)0x1CF8))), ctx->GetFpuBits(1));
            // lbu $v0, 0x34($s3) (rt=$V0, rs=$S3)
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(19) + (uint)((ushort)0x34))))));
            // sw $v0, 0x10E8($s2) (rt=$V0, rs=$S2)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(18) + (uint)((ushort)0x10E8))), ctx->GetU32(2));
            }
            }
            // lq $s0, 0x60($sp) (rt=$S0 (vec), rs=$SP)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x60)))));
            // lq $s1, 0x50($sp) (rt=$S1 (vec), rs=$SP)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x50)))));
            // lq $s2, 0x40($sp) (rt=$S2 (vec), rs=$SP)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x40)))));
            // lq $s3, 0x30($sp) (rt=$S3 (vec), rs=$SP)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x30)))));
            // lq $s4, 0x20($sp) (rt=$S4 (vec), rs=$SP)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x20)))));
            // ld $ra, 0x10($sp) (rt=$RA, rs=$SP)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x10)))));
            // addiu $sp, $sp, 0x70 (rt=$SP, rs=$SP)
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 112)));
            // s0–s4 and $ra come back from this level's own frame, so callers keep their values
            // across the recursion.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003BEF70 @ 0x003BEF70
    public static void sub_003BEF70(CpuContext* ctx, byte* ram)
    {
        // Resets the block at $a0. It stores 0x500000 - 0x2498 = 0x4FDB68 at +0, sets the halfword
        // at +0x1006 to 1, and clears the words at +0x1008 and +0x100C. This is the same
        // +0x1006/+0x1008 state that sub_003BF018 leaves behind. Returns $a0 in $v0.
        if (RuntimeDispatcher.CheckEntry(0x3BEF70, ctx, ram)) return;
            // lui $v0, 0x50 (rt=$V0, imm=0x50)
            ctx->SetS32(2, unchecked((int)((uint)((int)0x50) << 16)));
            // addiu $v1, $zero, 0xFF (rt=$V1, rs=$ZERO)
            ctx->SetS32(3, (int)((0 + (uint)((ushort)0xFF))));
            // addiu $v0, $v0, -0x2498 (rt=$V0, rs=$V0)
            ctx->SetS32(2, (int)((ctx->GetS32(2) + -9368)));
            // sw $v0, 0x0($a0) (rt=$V0, rs=$A0)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + (uint)((ushort)0x0))), ctx->GetU32(2));
            // addiu $v0, $zero, -0x1 (rt=$V0, rs=$ZERO)
            ctx->SetS32(2, (int)((0 + -1)));
            // addiu $v1, $v1, -0x1 (rt=$V1, rs=$V1)
            ctx->SetS32(3, (int)((ctx->GetS32(3) + -1)));
            bool t4;
            do {
                // bne $v1, $v0, 0x003BEF84 (rs=$V1, rt=$V0)
                t4 = !((ctx->GetU64(3) == ctx->GetU64(2)));
                // addiu $v1, $v1, -0x1 (rt=$V1, rs=$V1)
                ctx->SetS32(3, (int)((ctx->GetS32(3) + -1)));
            } while (t4);
            // addiu $v1, $zero, 0x1 (rt=$V1, rs=$ZERO)
            ctx->SetS32(3, (int)((0 + (uint)((ushort)0x1))));
            // daddu $v0, $a0, $zero (rd=$V0, rs=$A0, rt=$ZERO)
            ctx->SetU64(2, ((ctx->GetU64(4) + ctx->GetU64(0))));
            // sh $v1, 0x1006($a0) (rt=$V1, rs=$A0)
            Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(4) + (uint)((ushort)0x1006))), ((ushort)ctx->GetU32(3)));
            // sw $zero, 0x100C($a0) (rt=$ZERO, rs=$A0)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + (uint)((ushort)0x100C))), ctx->GetU32(0));
            // sw $zero, 0x1008($v0) (rt=$ZERO, rs=$V0)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + (uint)((ushort)0x1008))), ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003BEFB8 @ 0x003BEFB8
    public static void sub_003BEFB8(CpuContext* ctx, byte* ram)
    {
        // Stores the same 0x4FDB68 word at $a0+0 as sub_003BEF70, then runs sub_003BF018 on the
        // block. When bit 0 of $a1 is set, it also passes the block to sub_003BFF60 along with the
        // value returned by sub_003BD250.
        if (RuntimeDispatcher.CheckEntry(0x3BEFB8, ctx, ram)) return;
            // addiu $sp, $sp, -0x30 (rt=$SP, rs=$SP)
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -48)));
            // lui $v0, 0x50 (rt=$V0, imm=0x50)
            ctx->SetS32(2, unchecked((int)((uint)((int)0x50) << 16)));
            // sq $s1, 0x10($sp) (rt=$S1 (vec), rs=$SP)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x10))), ctx->GetVec(17));
            // addiu $v0, $v0, -0x2498 (rt=$V0, rs=$V0)
            ctx->SetS32(2, (int)((ctx->GetS32(2) + -9368)));
            // sq $s0, 0x20($sp) (rt=$S0 (vec), rs=$SP)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x20))), ctx->GetVec(16));
            // daddu $s1, $a0, $zero (rd=$S1, rs=$A0, rt=$ZERO)
            ctx->SetU64(17, ((ctx->GetU64(4) + ctx->GetU64(0))));
            // sd $ra, 0x0($sp) (rt=$RA, rs=$SP)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x0))), ctx->GetU64(31));
            // daddu $s0, $a1, $zero (rd=$S0, rs=$A1, rt=$ZERO)
            ctx->SetU64(16, ((ctx->GetU64(5) + ctx->GetU64(0))));
            // jal 0x003BF018 (target=$3BF018)
            ctx->SetU64(31, 0x3BEFE0ul);
            // sw $v0, 0x0($s1) (rt=$V0, rs=$S1)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + (uint)((ushort)0x0))), ctx->GetU32(2));
            // The store to [$a0] sits in the jal delay slot, so it lands before sub_003BF018 reads
            // the block; $a0 is still the block at this point.
            sub_003BF018(ctx, ram);
            // andi $s0, $s0, 0x1 (rt=$S0, rs=$S0)
            ctx->SetU64(16, (ctx->GetU64(16) & (ulong)(ushort)((ushort)0x1)));
            // Only bit 0 of the flags in $a1 is tested; all other bits are ignored.
            bool t3addr = (ctx->GetU64(16) == ctx->GetU64(0));
            // lq $s0, 0x20($sp) (rt=$S0 (vec), rs=$SP)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x20)))));
            // $s0 is restored both before the branch and inside it, following the branch delay
            // slot. Both loads read the same saved slot.
            if (!t3addr) {
            // jal 0x003BD250 (target=$3BD250)
            ctx->SetU64(31, 0x3BEFF4ul);
            sub_003BD250(ctx, ram);
            // daddu $a0, $v0, $zero (rd=$A0, rs=$V0, rt=$ZERO)
            ctx->SetU64(4, ((ctx->GetU64(2) + ctx->GetU64(0))));
            // daddu $a1, $s1, $zero (rd=$A1, rs=$S1, rt=$ZERO)
            ctx->SetU64(5, ((ctx->GetU64(17) + ctx->GetU64(0))));
            // jal 0x003BFF60 (target=$3BFF60)
            ctx->SetU64(31, 0x3BF000ul);
            // The result of sub_003BD250 goes in $a0 and the block in $a1.
            sub_003BFF60(ctx, ram);
            // lq $s0, 0x20($sp) (rt=$S0 (vec), rs=$SP)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x20)))));
            }
            // lq $s1, 0x10($sp) (rt=$S1 (vec), rs=$SP)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x10)))));
            // ld $ra, 0x0($sp) (rt=$RA, rs=$SP)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x0)))));
            // addiu $sp, $sp, 0x30 (rt=$SP, rs=$SP)
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 48)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003BF018 @ 0x003BF018
    public static void sub_003BF018(CpuContext* ctx, byte* ram)
    {
        // If the word at +0x1008 is nonzero, calls the function pointer at +0x1000 with that word
        // in $a0, then clears +0x1008. Both paths write 1 to the halfword at +0x1006 and return 1.
        if (RuntimeDispatcher.CheckEntry(0x3BF018, ctx, ram)) return;
            // addiu $sp, $sp, -0x20 (rt=$SP, rs=$SP)
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -32)));
            // sq $s0, 0x10($sp) (rt=$S0 (vec), rs=$SP)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x10))), ctx->GetVec(16));
            // sd $ra, 0x0($sp) (rt=$RA, rs=$SP)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x0))), ctx->GetU64(31));
            // daddu $s0, $a0, $zero (rd=$S0, rs=$A0, rt=$ZERO)
            ctx->SetU64(16, ((ctx->GetU64(4) + ctx->GetU64(0))));
            // lw $a0, 0x1008($s0) (rt=$A0, rs=$S0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + (uint)((ushort)0x1008))))));
            bool t10addr = (ctx->GetU64(4) == ctx->GetU64(0));
            // addiu $v0, $zero, 0x1 (rt=$V0, rs=$ZERO)
            ctx->SetS32(2, (int)((0 + (uint)((ushort)0x1))));
            if (!t10addr) {
            // lw $v0, 0x1000($s0) (rt=$V0, rs=$S0)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + (uint)((ushort)0x1000))))));
            // jalr $ra, $v0 (rt=$RA, rs=$V0)
            ctx->SetU64(31, 0x3BF040ul);
            uint _tgt = ctx->GetU32(2);
            // +0x1008 is zeroed only after the callback returns, so any value the callback stores
            // there is overwritten.
            RuntimeDispatcher.CallIndirect(_tgt, ctx, ram);
            // sw $zero, 0x1008($s0) (rt=$ZERO, rs=$S0)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16) + (uint)((ushort)0x1008))), ctx->GetU32(0));
            // addiu $v0, $zero, 0x1 (rt=$V0, rs=$ZERO)
            ctx->SetS32(2, (int)((0 + (uint)((ushort)0x1))));
            }
            // ld $ra, 0x0($sp) (rt=$RA, rs=$SP)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x0)))));
            // sh $v0, 0x1006($s0) (rt=$V0, rs=$S0)
            Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(16) + (uint)((ushort)0x1006))), ((ushort)ctx->GetU32(2)));
            // lq $s0, 0x10($sp) (rt=$S0 (vec), rs=$SP)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x10)))));
            // addiu $sp, $sp, 0x20 (rt=$SP, rs=$SP)
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 32)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003BF060 @ 0x003BF060
    public static void sub_003BF060(CpuContext* ctx, byte* ram)
    {
        // Passes the result of sub_003BD250 and the original $a0 to sub_003BFB58, with $a2 = 0.
        if (RuntimeDispatcher.CheckEntry(0x3BF060, ctx, ram)) return;
            // addiu $sp, $sp, -0x20 (rt=$SP, rs=$SP)
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -32)));
            // sq $s0, 0x10($sp) (rt=$S0 (vec), rs=$SP)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x10))), ctx->GetVec(16));
            // sd $ra, 0x0($sp) (rt=$RA, rs=$SP)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x0))), ctx->GetU64(31));
            // jal 0x003BD250 (target=$3BD250)
            ctx->SetU64(31, 0x3BF074ul);
            // daddu $s0, $a0, $zero (rd=$S0, rs=$A0, rt=$ZERO)
            ctx->SetU64(16, ((ctx->GetU64(4) + ctx->GetU64(0))));
            // $s0 was loaded in the jal delay slot, so the original $a0 survives this call.
            sub_003BD250(ctx, ram);
            // daddu $a1, $s0, $zero (rd=$A1, rs=$S0, rt=$ZERO)
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            // daddu $a0, $v0, $zero (rd=$A0, rs=$V0, rt=$ZERO)
            ctx->SetU64(4, ((ctx->GetU64(2) + ctx->GetU64(0))));
            // jal 0x003BFB58 (target=$3BFB58)
            ctx->SetU64(31, 0x3BF084ul);
            // daddu $a2, $zero, $zero (rd=$A2, rs=$ZERO, rt=$ZERO)
            ctx->SetU64(6, ((ctx->GetU64(0) + ctx->GetU64(0))));
            sub_003BFB58(ctx, ram);
            // lq $s0, 0x10($sp) (rt=$S0 (vec), rs=$SP)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x10)))));
            // ld $ra, 0x0($sp) (rt=$RA, rs=$SP)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x0)))));
            // addiu $sp, $sp, 0x20 (rt=$SP, rs=$SP)
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 32)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003BF098 @ 0x003BF098
    public static void sub_003BF098(CpuContext* ctx, byte* ram)
    {
        // Same as sub_003BF060, but calls sub_003BFF60 with two arguments and leaves $a2 unset.
        if (RuntimeDispatcher.CheckEntry(0x3BF098, ctx, ram)) return;
            // addiu $sp, $sp, -0x20 (rt=$SP, rs=$SP)
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -32)));
            // sq $s0, 0x10($sp) (rt=$S0 (vec), rs=$SP)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x10))), ctx->GetVec(16));
            // sd $ra, 0x0($sp) (rt=$RA, rs=$SP)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x0))), ctx->GetU64(31));
            // jal 0x003BD250 (target=$3BD250)
            ctx->SetU64(31, 0x3BF0ACul);
            // daddu $s0, $a0, $zero (rd=$S0, rs=$A0, rt=$ZERO)
            ctx->SetU64(16, ((ctx->GetU64(4) + ctx->GetU64(0))));
            sub_003BD250(ctx, ram);
            // daddu $a1, $s0, $zero (rd=$A1, rs=$S0, rt=$ZERO)
            ctx->SetU64(5, ((ctx->GetU64(16) + ctx->GetU64(0))));
            // daddu $a0, $v0, $zero (rd=$A0, rs=$V0, rt=$ZERO)
            ctx->SetU64(4, ((ctx->GetU64(2) + ctx->GetU64(0))));
            // jal 0x003BFF60 (target=$3BFF60)
            ctx->SetU64(31, 0x3BF0B8ul);
            sub_003BFF60(ctx, ram);
            // lq $s0, 0x10($sp) (rt=$S0 (vec), rs=$SP)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x10)))));
            // ld $ra, 0x0($sp) (rt=$RA, rs=$SP)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x0)))));
            // addiu $sp, $sp, 0x20 (rt=$SP, rs=$SP)
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 32)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003BF0C8 @ 0x003BF0C8
    public static void sub_003BF0C8(CpuContext* ctx, byte* ram)
    {
        // Sets up the block at $a0: count 10 at +0x101C and a descending table at +0x1030. It then
        // calls sub_003BC340, whose result sets the halfword at +0x1004 and fields of the returned
        // object. Finally +0x1024 is cleared.
        if (RuntimeDispatcher.CheckEntry(0x3BF0C8, ctx, ram)) return;
            // addiu $sp, $sp, -0x30 (rt=$SP, rs=$SP)
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -48)));
            // addiu $v0, $zero, 0xA (rt=$V0, rs=$ZERO)
            ctx->SetS32(2, (int)((0 + (uint)((ushort)0xA))));
            // sq $s0, 0x20($sp) (rt=$S0 (vec), rs=$SP)
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x20))), ctx->GetVec(16));
            // daddu $s0, $a0, $zero (rd=$S0, rs=$A0, rt=$ZERO)
            ctx->SetU64(16, ((ctx->GetU64(4) + ctx->GetU64(0))));
            // sd $ra, 0x10($sp) (rt=$RA, rs=$SP)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x10))), ctx->GetU64(31));
            // sw $v0, 0x101C($s0) (rt=$V0, rs=$S0)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16) + (uint)((ushort)0x101C))), ctx->GetU32(2));
            // addiu $a0, $zero, 0x28 (rt=$A0, rs=$ZERO)
            ctx->SetS32(4, (int)((0 + (uint)((ushort)0x28))));
            // lui $v0, 0xFFFF (rt=$V0, imm=0xFFFF)
            ctx->SetS32(2, unchecked((int)((uint)((int)0xFFFF) << 16)));
            // ori $v0, $v0, 0xFFFF (rt=$V0, rs=$V0, imm=0xFFFF)
            ctx->SetU64(2, (ctx->GetU64(2) | (ulong)(ushort)((ushort)0xFFFF)));
            bool t3;
            // Shifts all-ones right until it reaches zero, which takes 32 passes. Each pass
            // decrements $a0 once, so $a0 goes from 40 to 8.
            do {
                // srl $v0, $v0, 1 (rd=$V0, rt=$V0, sa=0x1)
                ctx->SetS32(2, (int)(((uint)ctx->GetS32(2) >> (int)(1u))));
                // bne $v0, $zero (rs=$V0, rt=$ZERO)
                t3 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                // addiu $a0, $a0, -0x1 (rt=$A0, rs=$A0)
                ctx->SetS32(4, (int)((ctx->GetS32(4) + -1)));
            } while (t3);
            // daddu $a2, $zero, $zero (rd=$A2, rs=$ZERO, rt=$ZERO)
            ctx->SetU64(6, ((ctx->GetU64(0) + ctx->GetU64(0))));
            // addiu $a1, $s0, 0x1030 (rt=$A1, rs=$S0)
            ctx->SetS32(5, (int)((ctx->GetS32(16) + (uint)((ushort)0x1030))));
            bool t2;
            // Writes count+1 words, rereading the count at +0x101C on each pass. With 10, that is
            // 11 words at +0x1030..+0x1058 holding 8,7,6,5,4,3,2,1,0,0,0.
            do {
                // sw $a0, 0x0($a1) (rt=$A0, rs=$A1)
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(5))), ctx->GetU32(4));
                // addiu $v1, $a0, -0x1 (rt=$V1, rs=$A0)
                ctx->SetS32(3, (int)((ctx->GetS32(4) + -1)));
                // addiu $a2, $a2, 0x1 (rt=$A2, rs=$A2)
                ctx->SetS32(6, (int)((ctx->GetS32(6) + (uint)((ushort)0x1))));
                // movn $a0, $v1, $a0 (rd=$A0, rs=$V1, rt=$A0)
                if (ctx->GetU64(4) != 0ul) {
                // movn lowers $a0 only while it is nonzero, so the stored values stop at 0 instead
                // of going negative.
                ctx->SetU64(4, ((ctx->GetU64(3))));
                }
                // lw $v0, 0x101C($s0) (rt=$V0, rs=$S0)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + (uint)((ushort)0x101C))))));
                // sltu $v0, $v0, $a2 (rd=$V0, rs=$V0, rt=$A2)
                ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(6)) ? 1u : 0u));
                // beq $v0, $zero (rs=$V0, rt=$ZERO)
                t2 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                // addiu $a1, $a1, 0x4 (rt=$A1, rs=$A1)
                ctx->SetS32(5, (int)((ctx->GetS32(5) + (uint)((ushort)0x4))));
            } while (t2);
            // lui $at, 0x437F (rt=$AT, imm=0x437F)
            ctx->SetS32(1, unchecked((int)((uint)((int)0x437F) << 16)));
            // ori $at, $at, 0xFF3B (rt=$AT, rs=$AT, imm=0xFF3B)
            ctx->SetU64(1, (ctx->GetU64(1) | (ulong)(ushort)((ushort)0xFF3B)));
            // mtc1 $at, $f0 (rt=$AT, fs=$F0)
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // daddu $a0, $s0, $zero (rd=$A0, rs=$S0, rt=$ZERO)
            ctx->SetU64(4, ((ctx->GetU64(16) + ctx->GetU64(0))));
            // daddu $a1, $zero, $zero (rd=$A1, rs=$ZERO, rt=$ZERO)
            ctx->SetU64(5, ((ctx->GetU64(0) + ctx->GetU64(0))));
            // daddu $a2, $zero, $zero (rd=$A2, rs=$ZERO, rt=$ZERO)
            ctx->SetU64(6, ((ctx->GetU64(0) + ctx->GetU64(0))));
            // swc1 $f0, 0x0($sp) (rt=$F0, rs=$SP)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29))), ctx->GetFpuBits(0));
            // daddu $a3, $zero, $zero (rd=$A3, rs=$ZERO, rt=$ZERO)
            ctx->SetU64(7, ((ctx->GetU64(0) + ctx->GetU64(0))));
            // swc1 $f0, 0xC($sp) (rt=$F0, rs=$SP)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0xC))), ctx->GetFpuBits(0));
            // daddu $t0, $sp, $zero (rd=$T0, rs=$SP, rt=$ZERO)
            ctx->SetU64(8, ((ctx->GetU64(29) + ctx->GetU64(0))));
            // swc1 $f0, 0x8($sp) (rt=$F0, rs=$SP)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x8))), ctx->GetFpuBits(0));
            // jal 0x003BC340 (target=$3BC340)
            ctx->SetU64(31, 0x3BF164ul);
            // swc1 $f0, 0x4($sp) (rt=$F0, rs=$SP)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x4))), ctx->GetFpuBits(0));
            // Arguments: $a0 = block, $a1..$a3 = 0, and $t0 = pointer to four equal floats at
            // sp+0..0xC. The last store runs in the delay slot, before the call.
            sub_003BC340(ctx, ram);
            // daddu $a0, $v0, $zero (rd=$A0, rs=$V0, rt=$ZERO)
            ctx->SetU64(4, ((ctx->GetU64(2) + ctx->GetU64(0))));
            // beq $a0, $zero (rs=$A0, rt=$ZERO)
            bool t4 = ((ctx->GetU64(4) == ctx->GetU64(0)));
            // lui $v1, 0x38E3 (rt=$V1, imm=0x38E3)
            ctx->SetS32(3, unchecked((int)((uint)((int)0x38E3) << 16)));
            // A zero result stores 0 at +0x1004 instead of the scaled difference.
            if (!t4) {
            // lw $v0, 0x1008($s0) (rt=$V0, rs=$S0)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + (uint)((ushort)0x1008))))));
            // ori $v1, $v1, 0x8E39 (rt=$V1, rs=$V1, imm=0x8E39)
            ctx->SetU64(3, (ctx->GetU64(3) | (ulong)(ushort)((ushort)0x8E39)));
            // subu $v0, $a0, $v0 (rd=$V0, rs=$A0, rt=$V0)
            ctx->SetS32(2, (int)((ctx->GetS32(4) - ctx->GetS32(2))));
            // mult $v0, $v1 (rs=$V0, rt=$V1)
            {
                // Only the low 32 bits of the product are used; HI is written only to keep the
                // register state exact.
                long _p = ((long)ctx->GetS32(2) * (long)ctx->GetS32(3));
                ctx->LO = ((ulong)((uint)((int)_p)));
                ctx->HI = ((ulong)((uint)((int)(_p >> 32))));
            }
            // Takes the result minus the word at +0x1008, keeps the low word of its product with
            // $v1, shifts it right arithmetically by 3, and masks it to 16 bits. The same value
            // goes to +0x1004 and to the result's +0x18.
            ctx->SetS32(2, (int)(((int)((long)ctx->GetS32(2) * (long)ctx->GetS32(3)))));
            // sra $v0, $v0, 0x3 (rd=$V0, rt=$V0, sa=0x3)
            ctx->SetS32(2, (int)(((int)ctx->GetS32(2) >> (int)(3u))));
            // andi $v1, $v0, 0xFFFF (rt=$V1, rs=$V0)
            ctx->SetU64(3, (ctx->GetU64(2) & (ulong)(ushort)((ushort)0xFFFF)));
            } else {
            // daddu $v1, $zero, $zero (rd=$V1, rs=$ZERO, rt=$ZERO)
            ctx->SetU64(3, ((ctx->GetU64(0) + ctx->GetU64(0))));
            }
            // lui $v0, 0xFFFF (rt=$V0, imm=0xFFFF)
            ctx->SetS32(2, unchecked((int)((uint)((int)0xFFFF) << 16)));
            // sh $v1, 0x1004($s0) (rt=$V1, rs=$S0)
            Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(16) + (uint)((ushort)0x1004))), ((ushort)ctx->GetU32(3)));
            // ori $v0, $v0, 0xFFFF (rt=$V0, rs=$V0, imm=0xFFFF)
            ctx->SetU64(2, (ctx->GetU64(2) | (ulong)(ushort)((ushort)0xFFFF)));
            // sh $v1, 0x18($a0) (rt=$V1, rs=$A0)
            Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(4) + (uint)((ushort)0x18))), ((ushort)ctx->GetU32(3)));
            // sw $v0, 0x10($a0) (rt=$V0, rs=$A0)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + (uint)((ushort)0x10))), ctx->GetU32(2));
            // sw $zero, 0x1024($s0) (rt=$ZERO, rs=$S0)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16) + (uint)((ushort)0x1024))), ctx->GetU32(0));
            // lq $s0, 0x20($sp) (rt=$S0 (vec), rs=$SP)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x20)))));
            // ld $ra, 0x10($sp) (rt=$RA, rs=$SP)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x10)))));
            // addiu $sp, $sp, 0x30 (rt=$SP, rs=$SP)
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 48)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
