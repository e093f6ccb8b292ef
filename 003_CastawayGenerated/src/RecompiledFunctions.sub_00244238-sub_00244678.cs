// Auto-generated. Do not edit.
using Castaway.Core;
using System.Runtime.Intrinsics;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
public static unsafe void sub_00244238(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00244238, ctx, ram))
    {
        return;
    }
    // addiu $sp, $sp, -0xA0
    ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
    // sq $s3, 0x60($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(19));
    // sq $s5, 0x40($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(21));
    // or $s3, $a0, $zero
    ctx->SetU64(19, (ulong)(ctx->GetU64(4) | ctx->GetU64(0)));
    // sq $s7, 0x20($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(23));
    // or $s5, $a2, $zero
    ctx->SetU64(21, (ulong)(ctx->GetU64(6) | ctx->GetU64(0)));
    // sq $s0, 0x90($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(16));
    // or $s7, $a1, $zero
    ctx->SetU64(23, (ulong)(ctx->GetU64(5) | ctx->GetU64(0)));
    // sq $s1, 0x80($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(17));
    // sq $s2, 0x70($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(18));
    // sq $s4, 0x50($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(20));
    // sq $s6, 0x30($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(22));
    // sq $fp, 0x10($sp)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(30));
    bool sameRange = ctx->GetU64(19) == ctx->GetU64(23);
    // sd $ra, 0x0($sp)
    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
    if (!sameRange)
    {
        // subu $v0, $s7, $s3
        ctx->SetS32(2, (int)(ctx->GetS32(23) - ctx->GetS32(19)));
        // addu $fp, $v0, $zero
        ctx->SetU64(30, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // sra $v0, $v0, 2
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
        bool countIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        // addu $v1, $zero, $zero
        ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!countIsZero)
        {
            bool moreBits;
            do
            {
                // sra $v0, $v0, 1
                ctx->SetS32(2, (int)(ctx->GetS32(2) >> 1));
                moreBits = !(ctx->GetU64(2) == ctx->GetU64(0));
                // addiu $v1, $v1, 0x1
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
            } while (moreBits);
        }
        // subu $a0, $s7, $s3
        ctx->SetS32(4, (int)(ctx->GetS32(23) - ctx->GetS32(19)));
        // addiu $v1, $v1, -0x1
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
        // sra $v0, $a0, 2
        ctx->SetS32(2, (int)(ctx->GetS32(4) >> 2));
        // sll $s6, $v1, 1
        ctx->SetS32(22, (int)((ulong)(int)(ctx->GetU32(3) << 1)));
        // slti $v0, $v0, 0x1D
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < (long)(int)(+0x1D) ? 1 : 0));
        bool isSmall = !(ctx->GetU64(2) == ctx->GetU64(0));
        // addu $s4, $s7, $zero
        ctx->SetU64(20, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
        if (!isSmall)
        {
            bool noDepth = ctx->GetS64(22) <= (long)(int)(+0x0);
            // srl $v1, $a0, 31
            ctx->SetS32(3, (int)(ctx->GetU32(4) >>> 31));
            if (!noDepth)
            {
                bool hasDepth;
                do
                {
                    // sra $v0, $a0, 2
                    ctx->SetS32(2, (int)(ctx->GetS32(4) >> 2));
                    // addu $v0, $v0, $v1
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                    // lw $a0, 0x0($s3)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
                    // sra $v0, $v0, 1
                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 1));
                    // addiu $s1, $s4, -0x4
                    ctx->SetS32(17, (int)(ctx->GetS32(20) + -4));
                    // sll $v0, $v0, 2
                    ctx->SetS32(2, (int)((ulong)(int)(ctx->GetU32(2) << 2)));
                    // addu $s0, $v0, $s3
                    ctx->SetS32(16, (int)(ctx->GetS32(2) + ctx->GetS32(19)));
                    ctx->SetU64(31, (ulong)((int)2376428u));
                    // lw $a1, 0x0($s0)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(21), ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // lw $a0, 0x0($s3)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
                        ctx->SetU64(31, (ulong)((int)2376484u));
                        // lw $a1, -0x4($s4)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4294967292u)));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(21), ctx, ram);
                        bool firstBeforeLast = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // or $v0, $s3, $zero
                        ctx->SetU64(2, (ulong)(ctx->GetU64(19) | ctx->GetU64(0)));
                        if (!firstBeforeLast)
                        {
                            // lw $a0, 0x0($s0)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                            ctx->SetU64(31, (ulong)((int)2376504u));
                            // lw $a1, -0x4($s4)
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4294967292u)));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(21), ctx, ram);
                            if (ctx->GetU64(2) == 0ul)
                            {
                                ctx->SetU64(17, ctx->GetU64(16));
                            }
                            ctx->SetU64(2, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        }
                    }
                    else
                    {
                        // lw $a0, 0x0($s0)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                        ctx->SetU64(31, (ulong)((int)2376448u));
                        // lw $a1, -0x4($s4)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4294967292u)));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(21), ctx, ram);
                        bool middleBeforeLast = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // or $v0, $s0, $zero
                        ctx->SetU64(2, (ulong)(ctx->GetU64(16) | ctx->GetU64(0)));
                        if (!middleBeforeLast)
                        {
                            // lw $a0, 0x0($s3)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
                            ctx->SetU64(31, (ulong)((int)2376468u));
                            // lw $a1, -0x4($s4)
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4294967292u)));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(21), ctx, ram);
                            if (ctx->GetU64(2) == 0ul)
                            {
                                ctx->SetU64(17, ctx->GetU64(19));
                            }
                            ctx->SetU64(2, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        }
                    }
                    // lw $s2, 0x0($v0)
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                    // addiu $s6, $s6, -0x1
                    ctx->SetS32(22, (int)(ctx->GetS32(22) + -1));
                    // or $s1, $s3, $zero
                    ctx->SetU64(17, (ulong)(ctx->GetU64(19) | ctx->GetU64(0)));
                    // or $s0, $s4, $zero
                    ctx->SetU64(16, (ulong)(ctx->GetU64(20) | ctx->GetU64(0)));
                    while (true)
                    {
                        // addiu $s0, $s0, -0x4
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + -4));
                        while (true)
                        {
                            // lw $a0, 0x0($s1)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                            ctx->SetU64(31, (ulong)((int)2376548u));
                            // or $a1, $s2, $zero
                            ctx->SetU64(5, (ulong)(ctx->GetU64(18) | ctx->GetU64(0)));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(21), ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            // addiu $s1, $s1, 0x4
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + 4));
                        }
                        while (true)
                        {
                            // lw $a1, 0x0($s0)
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                            ctx->SetU64(31, (ulong)((int)2376580u));
                            ctx->SetU64(4, (ulong)(ctx->GetU64(18) | ctx->GetU64(0)));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(21), ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            // addiu $s0, $s0, -0x4
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + -4));
                        }
                        // sltu $v0, $s1, $s0
                        ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(16) ? 1 : 0));
                        bool crossed = ctx->GetU64(2) == ctx->GetU64(0);
                        // or $a1, $s4, $zero
                        ctx->SetU64(5, (ulong)(ctx->GetU64(20) | ctx->GetU64(0)));
                        if (crossed)
                        {
                            break;
                        }
                        // lw $v0, 0x0($s0)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                        // lw $v1, 0x0($s1)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                        // sw $v0, 0x0($s1)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(2));
                        // sw $v1, 0x0($s0)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(3));
                        // addiu $s1, $s1, 0x4
                        ctx->SetS32(17, (int)(ctx->GetS32(17) + 4));
                    }
                    // or $a0, $s1, $zero
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) | ctx->GetU64(0)));
                    // or $a2, $s6, $zero
                    ctx->SetU64(6, (ulong)(ctx->GetU64(22) | ctx->GetU64(0)));
                    // jal 0x257710
                    ctx->SetU64(31, (ulong)((int)2376644u));
                    // or $a3, $s5, $zero
                    ctx->SetU64(7, (ulong)(ctx->GetU64(21) | ctx->GetU64(0)));
                    sub_00257710(ctx, ram);
                    // addu $s4, $s1, $zero
                    ctx->SetU64(20, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    // subu $a0, $s4, $s3
                    ctx->SetS32(4, (int)(ctx->GetS32(20) - ctx->GetS32(19)));
                    // sra $v0, $a0, 2
                    ctx->SetS32(2, (int)(ctx->GetS32(4) >> 2));
                    // slti $v0, $v0, 0x1D
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < (long)(int)(+0x1D) ? 1 : 0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        break;
                    }
                    hasDepth = ctx->GetS64(22) > 0;
                    // srl $v1, $a0, 31
                    ctx->SetS32(3, (int)(ctx->GetU32(4) >>> 31));
                } while (hasDepth);
            }
        }
        bool depthLeft = !(ctx->GetU64(22) == ctx->GetU64(0));
        // sra $v0, $fp, 2
        ctx->SetS32(2, (int)(ctx->GetS32(30) >> 2));
        if (!depthLeft)
        {
            // or $a0, $s3, $zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) | ctx->GetU64(0)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) | ctx->GetU64(0)));
            // jal 0x2440C8
            ctx->SetU64(31, (ulong)((int)2376700u));
            ctx->SetU64(6, (ulong)(ctx->GetU64(21) | ctx->GetU64(0)));
            sub_002440C8(ctx, ram);
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)(ctx->GetS32(5) - ctx->GetS32(19)));
            // sra $v0, $a0, 2
            ctx->SetS32(2, (int)(ctx->GetS32(4) >> 2));
            // slti $v0, $v0, 0x2
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < (long)(int)(+0x2) ? 1 : 0));
            bool fewLeft = !(ctx->GetU64(2) == ctx->GetU64(0));
            // sra $v0, $fp, 2
            ctx->SetS32(2, (int)(ctx->GetS32(30) >> 2));
            if (!fewLeft)
            {
                bool moreToSort;
                do
                {
                    // sra $v0, $a0, 2
                    ctx->SetS32(2, (int)(ctx->GetS32(4) >> 2));
                    // lw $v1, 0x0($s3)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
                    ctx->SetS32(4, (int)(ctx->GetS32(5) + -32768));
                    // addiu $s2, $v0, -0x1
                    ctx->SetS32(18, (int)(ctx->GetS32(2) + -1));
                    // lw $s4, 0x7FFC($a0)
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 32764u)));
                    ctx->SetS32(16, 2);
                    ctx->SetS32(22, (int)(ctx->GetS32(5) + -4));
                    ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    // slt $v0, $s0, $s2
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(18) ? 1 : 0));
                    bool noChild = ctx->GetU64(2) == ctx->GetU64(0);
                    // sw $v1, 0x7FFC($a0)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 32764u), ctx->GetU32(3));
                    if (!noChild)
                    {
                        bool moreChildren;
                        do
                        {
                            // sll $v0, $s0, 2
                            ctx->SetS32(2, (int)((ulong)(int)(ctx->GetU32(16) << 2)));
                            // addu $v0, $v0, $s3
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(19)));
                            // lw $a1, -0x4($v0)
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292u)));
                            ctx->SetU64(31, (ulong)((int)2376796u));
                            // lw $a0, 0x0($v0)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(21), ctx, ram);
                            // addiu $v1, $s0, -0x1
                            ctx->SetS32(3, (int)(ctx->GetS32(16) + -1));
                            ctx->SetS32(5, (int)(ctx->GetU32(17) << 2));
                            if (ctx->GetU64(2) != 0ul)
                            {
                                ctx->SetU64(16, ctx->GetU64(3));
                            }
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(19)));
                            // sll $v0, $s0, 2
                            ctx->SetS32(2, (int)((ulong)(int)(ctx->GetU32(16) << 2)));
                            ctx->SetU64(17, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            // addu $v0, $v0, $s3
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(19)));
                            // sll $v1, $s1, 1
                            ctx->SetS32(3, (int)((ulong)(int)(ctx->GetU32(17) << 1)));
                            // lw $a0, 0x0($v0)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                            // addiu $s0, $v1, 0x2
                            ctx->SetS32(16, (int)(ctx->GetS32(3) + 2));
                            // slt $v0, $s0, $s2
                            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(18) ? 1 : 0));
                            moreChildren = !(ctx->GetU64(2) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)), ctx->GetU32(4));
                        } while (moreChildren);
                    }
                    bool notLastChild = !(ctx->GetU64(16) == ctx->GetU64(18));
                    // addiu $v0, $s1, -0x1
                    ctx->SetS32(2, (int)(ctx->GetS32(17) + -1));
                    if (!notLastChild)
                    {
                        // sll $v0, $s0, 2
                        ctx->SetS32(2, (int)((ulong)(int)(ctx->GetU32(16) << 2)));
                        // sll $v1, $s1, 2
                        ctx->SetS32(3, (int)((ulong)(int)(ctx->GetU32(17) << 2)));
                        // addu $v0, $v0, $s3
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(19)));
                        // addu $v1, $v1, $s3
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(19)));
                        // lw $a0, -0x4($v0)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292u)));
                        // addiu $s1, $s0, -0x1
                        ctx->SetS32(17, (int)(ctx->GetS32(16) + -1));
                        // sw $a0, 0x0($v1)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(4));
                        // addiu $v0, $s1, -0x1
                        ctx->SetS32(2, (int)(ctx->GetS32(17) + -1));
                    }
                    // sra $s2, $v0, 1
                    ctx->SetS32(18, (int)(ctx->GetS32(2) >> 1));
                    while (true)
                    {
                        bool atRoot = ctx->GetS64(17) <= (long)(int)(+0x0);
                        ctx->SetS32(2, (int)((ulong)(int)(ctx->GetU32(18) << 2)));
                        if (atRoot)
                        {
                            break;
                        }
                        ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                        ctx->SetS32(16, (int)(ctx->GetS32(2) + ctx->GetS32(19)));
                        ctx->SetU64(31, (ulong)((int)2376944u));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(21), ctx, ram);
                        bool parentBefore = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)((ulong)(int)(ctx->GetU32(17) << 2)));
                        if (!parentBefore)
                        {
                            break;
                        }
                        // lw $a0, 0x0($s0)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                        // or $s1, $s2, $zero
                        ctx->SetU64(17, (ulong)(ctx->GetU64(18) | ctx->GetU64(0)));
                        // addu $v0, $v0, $s3
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(19)));
                        ctx->SetS32(3, (int)(ctx->GetS32(17) + -1));
                        // sw $a0, 0x0($v0)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(4));
                        ctx->SetS32(18, (int)(ctx->GetS32(3) >> 1));
                    }
                    ctx->SetU64(5, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                    // sll $v1, $s1, 2
                    ctx->SetS32(3, (int)((ulong)(int)(ctx->GetU32(17) << 2)));
                    ctx->SetS32(4, (int)(ctx->GetS32(5) - ctx->GetS32(19)));
                    // addu $v1, $v1, $s3
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(19)));
                    ctx->SetS32(2, (int)(ctx->GetS32(4) >> 2));
                    // slti $v0, $v0, 0x2
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < (long)(int)(+0x2) ? 1 : 0));
                    moreToSort = ctx->GetU64(2) == ctx->GetU64(0);
                    // sw $s4, 0x0($v1)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(20));
                } while (moreToSort);
                // sra $v0, $fp, 2
                ctx->SetS32(2, (int)(ctx->GetS32(30) >> 2));
            }
        }
        // slti $v0, $v0, 0x1D
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < (long)(int)(+0x1D) ? 1 : 0));
        bool wasSmall = !(ctx->GetU64(2) == ctx->GetU64(0));
        // addiu $s6, $s3, 0x70
        ctx->SetS32(22, (int)(ctx->GetS32(19) + 112));
        if (!wasSmall)
        {
            bool emptyHead = ctx->GetU64(19) == ctx->GetU64(22);
            // or $fp, $s6, $zero
            ctx->SetU64(30, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
            if (!emptyHead)
            {
                // addiu $v0, $s3, 0x4
                ctx->SetS32(2, (int)(ctx->GetS32(19) + 4));
                if (!(ctx->GetU64(2) == ctx->GetU64(22)))
                {
                    bool moreHead;
                    do
                    {
                        // lw $s2, 0x0($v0)
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(17, (int)(ctx->GetS32(2) + -4));
                        ctx->SetS32(20, (int)(ctx->GetS32(2) + 4));
                        while (true)
                        {
                            bool atStart = ctx->GetU64(16) == ctx->GetU64(19);
                            ctx->SetU64(2, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                            if (atStart)
                            {
                                break;
                            }
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                            ctx->SetU64(31, (ulong)((int)2377080u));
                            // or $a0, $s2, $zero
                            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(21), ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(2, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + -4));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(2));
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + -4));
                        }
                        moreHead = !(ctx->GetU64(2) == ctx->GetU64(30));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(18));
                    } while (moreHead);
                }
            }
            // or $v0, $s6, $zero
            ctx->SetU64(2, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
            bool headCoversAll = ctx->GetU64(2) == ctx->GetU64(23);
            // lq $s0, 0x90($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
            if (!headCoversAll)
            {
                bool moreTail;
                do
                {
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                    ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(16, (int)(ctx->GetS32(2) + -4));
                    ctx->SetS32(19, (int)(ctx->GetS32(2) + 4));
                    while (true)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                        ctx->SetU64(31, (ulong)((int)2377160u));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(21), ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + -4));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(2));
                        ctx->SetS32(17, (int)(ctx->GetS32(17) + -4));
                    }
                    ctx->SetU64(2, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    moreTail = !(ctx->GetU64(2) == ctx->GetU64(23));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(18));
                } while (moreTail);
                // lq $s0, 0x90($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
            }
            // lq $s1, 0x80($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        }
        else
        {
            bool emptyRange = ctx->GetU64(19) == ctx->GetU64(23);
            // lq $s0, 0x90($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
            if (emptyRange)
            {
                // lq $s1, 0x80($sp)
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            }
            else
            {
                ctx->SetS32(2, (int)(ctx->GetS32(19) + 4));
                bool singleItem = ctx->GetU64(2) == ctx->GetU64(23);
                // lq $s1, 0x80($sp)
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
                if (!singleItem)
                {
                    bool moreItems;
                    do
                    {
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(17, (int)(ctx->GetS32(2) + -4));
                        ctx->SetS32(20, (int)(ctx->GetS32(2) + 4));
                        while (true)
                        {
                            bool atStart = ctx->GetU64(16) == ctx->GetU64(19);
                            ctx->SetU64(2, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                            if (atStart)
                            {
                                break;
                            }
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                            ctx->SetU64(31, (ulong)((int)2377264u));
                            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(21), ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(2, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + -4));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(2));
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + -4));
                        }
                        moreItems = !(ctx->GetU64(2) == ctx->GetU64(23));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(18));
                    } while (moreItems);
                    // lq $s0, 0x90($sp)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
                    // lq $s1, 0x80($sp)
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
                }
            }
        }
    }
    else
    {
        // lq $s0, 0x90($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        // lq $s1, 0x80($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
    }
    // lq $s2, 0x70($sp)
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
    // lq $s3, 0x60($sp)
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
    // lq $s4, 0x50($sp)
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
    // lq $s5, 0x40($sp)
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
    // lq $s6, 0x30($sp)
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
    // lq $s7, 0x20($sp)
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
    // lq $fp, 0x10($sp)
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
    // ld $ra, 0x0($sp)
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
    // addiu $sp, $sp, 0xA0
    ctx->SetS32(29, (int)(ctx->GetS32(29) + 160));
    // jr $ra
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
public static unsafe void sub_00244678(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00244678, ctx, ram))
    {
        return;
    }
    // addiu $sp, $sp, 0x90
    ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
    sub_00244680(ctx, ram);
}
}
