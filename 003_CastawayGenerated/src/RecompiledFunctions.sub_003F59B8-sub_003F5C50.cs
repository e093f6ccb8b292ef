using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from sub_003F59B8 at 003F59B8
    /// </summary>
    public static void sub_003F59B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003F59B8u, ctx, ram)) return;
        // Entry block
        // 003F59B8: addiu $sp, $sp, -112
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        // 003F59BC: sq $s1, 80($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17));
        // 003F59C0: sq $s2, 64($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18));
        // 003F59C4: daddu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        // 003F59C8: sq $s3, 48($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(19));
        // 003F59CC: addiu $s2, $s1, 16
        ctx->SetS32(18, (int)(ctx->GetS32(17) + 16));
        // 003F59D0: sq $s4, 32($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(20));
        // 003F59D4: sd $ra, 16($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // 003F59D8: sq $s0, 96($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
        // 003F59DC: lw $s0, 16($s1)
        ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16)));
        // 003F59E0: beq $s0, $zero, 0x003F5A10
        bool branchCond1 = (ctx->GetU64(16) == ctx->GetU64(0));
        // 003F59E4: daddu $s3, $a1, $zero
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // daddu
        if (!branchCond1)
        {
            // 003F59E8: lw $a1, 16($s0)
            ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16)));

            // Block 0x003F59EC: loop header
            while (true)
            {
                // 003F59EC: lw $s0, 4($s0)
                ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));

                // 003F59F0: lw $v0, 0($a1)
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));

                // 003F59F4: lh $a0, 8($v0)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)));

                // 003F59F8: lw $v1, 12($v0)
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));

                // 003F5A00: jalr $v1, $ra
                {
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x003F5A08ul);  // Return address
                    ctx->SetS32(4, (int)(int)(ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // $ra = 0x003F5A08

                // 003F5A08: bne $s0, $zero, 0x003F59EC
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;

                // 003F5A0C: lw $a1, 16($s0)
                ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16)));
            }
        }

        // Block 0x003F5A10
        // 003F5A10: jal 0x003DAF18
        ctx->SetU64(31, 0x003F5A18ul);  // Set $ra
        // 003F5A14: daddu $a0, $s2, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DAF18(ctx, ram);
        // $ra = 0x003F5A18

        // 003F5A18: jal 0x004056B8
        ctx->SetU64(31, 0x003F5A20ul);  // Set $ra
        // 003F5A1C: daddu $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu
        sub_004056B8(ctx, ram);
        // $ra = 0x003F5A20

        // 003F5A20: lui $v0, 92
        ctx->SetS32(2, (int)(92 << 16));
        // 003F5A24: addiu $v0, $v0, -27880
        ctx->SetS32(2, (int)(int)(ctx->GetS32(2) + -27880));
        // 003F5A28: lhu $v1, 22($v0)
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 22)));
        // 003F5A2C: bne $v1, $zero, 0x003F5B14
        bool branchCond4 = !(ctx->GetU64(3) == ctx->GetU64(0));
        // 003F5A30: lq $s0, 96($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        if (!branchCond4)
        {
            // Block 0x003F5A34
            // 003F5A34: lw $v1, 40($s3)
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 40)));

            // 003F5A38: daddiu $a1, $s1, 4
            ctx->SetS32(5, (int)(ctx->GetS32(17) + 4));

            // 003F5A3C: daddiu $a2, $zero, 4
            ctx->SetS32(6, (int)(0 + 4));

            // 003F5A40: daddiu $s4, $s1, 32
            ctx->SetS32(20, (int)(ctx->GetS32(17) + 32));

            // 003F5A44: lh $a0, 24($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24)));

            // 003F5A48: daddu $s2, $zero, $zero
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0)); // daddu

            // 003F5A4C: lw $v0, 28($v1)
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)));

            // 003F5A50: jalr $v0, $ra
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x003F5A58ul);  // Return address
                ctx->SetS32(4, (int)(int)(ctx->GetS32(19) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // $ra = 0x003F5A58

            // 003F5A58: lw $v1, 40($s3)
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 40)));

            // 003F5A5C: daddiu $a1, $s1, 8
            ctx->SetS32(5, (int)(ctx->GetS32(17) + 8));

            // 003F5A60: daddiu $a2, $zero, 4
            ctx->SetS32(6, (int)(0 + 4));

            // 003F5A64: lh $a0, 24($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24)));

            // 003F5A68: lw $v0, 28($v1)
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)));

            // 003F5A6C: jalr $v0, $ra
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x003F5A74ul);  // Return address
                ctx->SetS32(4, (int)(int)(ctx->GetS32(19) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // $ra = 0x003F5A74

            // 003F5A74: lw $v1, 40($s3)
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 40)));

            // 003F5A78: daddiu $a2, $zero, 4
            ctx->SetS32(6, (int)(0 + 4));

            // 003F5A7C: daddiu $a1, $s1, 12
            ctx->SetS32(5, (int)(ctx->GetS32(17) + 12));

            // 003F5A80: lh $a0, 24($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24)));

            // 003F5A84: lw $v0, 28($v1)
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)));

            // 003F5A88: jalr $v0, $ra
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x003F5A90ul);  // Return address
                ctx->SetS32(4, (int)(int)(ctx->GetS32(19) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // $ra = 0x003F5A90

            // 003F5A90: daddu $a0, $s3, $zero
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu

            // 003F5A94: jal 0x0040C3E8
            ctx->SetU64(31, 0x003F5A9Cul);  // Set $ra
            ctx->SetS32(5, (int)(ctx->GetS32(17) + 16));
            sub_0040C3E8(ctx, ram);
            // $ra = 0x003F5A9C

            // 003F5A9C: daddu $s1, $v0, $zero
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // daddu

            // 003F5AA0: daddu $a1, $sp, $zero
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // daddu

            // 003F5AA4: lw $v1, 40($s1)
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 40)));

            // 003F5AA8: daddiu $a2, $zero, 4
            ctx->SetS32(6, (int)(0 + 4));

            // 003F5AAC: lh $a0, 24($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24)));

            // 003F5AB0: lw $v0, 28($v1)
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)));

            // 003F5AB4: jalr $v0, $ra
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x003F5ABCul);  // Return address
                ctx->SetS32(4, (int)(int)(ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // $ra = 0x003F5ABC

            // 003F5ABC: lw $a1, 0($sp)
            ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));

            // 003F5AC0: daddu $a0, $s4, $zero
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // daddu

            // 003F5AC4: jal 0x004010A8
            ctx->SetU64(31, 0x003F5ACCul);  // Set $ra
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004010A8(ctx, ram);
            // $ra = 0x003F5ACC

            // 003F5ACC: lw $v0, 0($sp)
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));

            // 003F5AD0: blez $v0, 0x003F5B14
            bool branchCond5 = ctx->GetS64(2) <= 0;
            // 003F5AD4: lq $s0, 96($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            if (!branchCond5)
            {
                // Block 0x003F5AD8
                // 003F5AD8: lw $s0, 0($s4)
                ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20))));

                // Block 0x003F5ADC: Loop body
                while (true)
                {
                    // 003F5ADC: sll $v0, $s2, 2
                    ctx->SetS32(2, (int)(int)(ctx->GetS32(18) << 2));

                    // 003F5AE0: daddu $a0, $s1, $zero
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu

                    // 003F5AE4: daddiu $a1, $sp, 4
                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 4));

                    // 003F5AE8: addu $s0, $s0, $v0
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(2)));

                    // 003F5AF0: jal 0x003D9D68
                    ctx->SetU64(31, 0x003F5AF8ul);  // Set $ra
                    // 003F5AF4: addiu $s2, $s2, 1
                    ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
                    sub_003D9D68(ctx, ram);
                    // $ra = 0x003F5AF8

                    // 003F5AF8: lw $v1, 4($sp)
                    ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));

                    // 003F5AFC: sw $v1, 0($s0)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), (uint)(ctx->GetU32(3)));

                    // 003F5B00: lw $v0, 0($sp)
                    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));

                    // 003F5B04: slt $v0, $s2, $v0
                    ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(2) ? 1 : 0));

                    // 003F5B08: bne $v0, $zero, 0x003F5ADC
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;

                    // 003F5B0C: lw $s0, 0($s4)
                    ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20))));
                }

                // 003F5B10: lq $s0, 96($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            }
        }

        // Block 0x003F5B14
        // 003F5B14: lq $s1, 80($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));

        // 003F5B18: lq $s2, 64($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));

        // 003F5B1C: lq $s3, 48($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));

        // 003F5B20: lq $s4, 32($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));

        // 003F5B24: ld $ra, 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));

        // 003F5B2C: addiu $sp, $sp, 112
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));

        // 003F5B28: jr $ra
        {
            uint target = ctx->GetU32(31);
            RuntimeDispatcher.OnReturn(ctx, target);
            return;
        }
    }

    /// <summary>
    /// Recompiled from sub_003F5B30 at 003F5B30
    /// </summary>
    public static void sub_003F5B30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003F5B30u, ctx, ram)) return;
        // Entry block
        // 003F5B30: addiu $sp, $sp, -80
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        // 003F5B34: sq $s1, 48($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        // 003F5B38: daddu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        // 003F5B3C: sq $s0, 64($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        // 003F5B40: daddu $a0, $a1, $zero
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0)); // daddu
        // 003F5B44: sd $ra, 32($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
        // 003F5B48: jal 0x0040C4D0
        ctx->SetU64(31, 0x003F5B50ul);  // Set $ra
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 4));
        sub_0040C4D0(ctx, ram);
        // $ra = 0x003F5B50

        // 003F5B50: daddu $s0, $v0, $zero
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // daddu

        // 003F5B54: daddu $a1, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // daddu

        // 003F5B58: lw $v0, 16($s1)
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16)));

        // 003F5B5C: daddiu $a2, $zero, 4
        ctx->SetS32(6, (int)(0 + 4));

        // 003F5B60: lw $v1, 24($s0)
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));

        // 003F5B64: sw $v0, 0($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(2)));

        // 003F5B68: lw $v0, 60($v1)
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));

        // 003F5B6C: lh $a0, 56($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));

        // 003F5B70: jalr $v0, $ra
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003F5B78ul);  // Return address
            ctx->SetS32(4, (int)(int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // $ra = 0x003F5B78

        // 003F5B78: lw $v1, 24($s0)
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));

        // 003F5B7C: ori $a1, $sp, 4
        ctx->SetU64(5, ctx->GetU64(29) | 4ul);

        // 003F5B80: lw $a3, 20($s1)
        ctx->SetS32(7, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20)));

        // 003F5B84: daddiu $a2, $zero, 4
        ctx->SetS32(6, (int)(0 + 4));

        // 003F5B88: lh $a0, 56($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));

        // 003F5B8C: lw $v0, 60($v1)
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));

        // 003F5B90: sw $a3, 4($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), (uint)(ctx->GetU32(7)));

        // 003F5B94: jalr $v0, $ra
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003F5B9Cul);  // Return address
            ctx->SetS32(4, (int)(int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // $ra = 0x003F5B9C

        // 003F5B9C: lw $v1, 24($s0)
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));

        // 003F5BA0: ori $a1, $sp, 8
        ctx->SetU64(5, ctx->GetU64(29) | 8ul);

        // 003F5BA4: lw $a3, 32($s1)
        ctx->SetS32(7, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32)));

        // 003F5BA8: daddiu $a2, $zero, 4
        ctx->SetS32(6, (int)(0 + 4));

        // 003F5BAC: lh $a0, 56($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));

        // 003F5BB0: lw $v0, 60($v1)
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));

        // 003F5BB4: sw $a3, 8($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), (uint)(ctx->GetU32(7)));

        // 003F5BB8: jalr $v0, $ra
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003F5BC0ul);  // Return address
            ctx->SetS32(4, (int)(int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // $ra = 0x003F5BC0

        // 003F5BC0: lw $v1, 24($s0)
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));

        // 003F5BC4: ori $a1, $sp, 12
        ctx->SetU64(5, ctx->GetU64(29) | 12ul);

        // 003F5BC8: lw $a3, 24($s1)
        ctx->SetS32(7, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24)));

        // 003F5BCC: daddiu $a2, $zero, 4
        ctx->SetS32(6, (int)(0 + 4));

        // 003F5BD0: lh $a0, 56($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));

        // 003F5BD4: lw $v0, 60($v1)
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));

        // 003F5BD8: sw $a3, 12($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), (uint)(ctx->GetU32(7)));

        // 003F5BDC: jalr $v0, $ra
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003F5BE4ul);  // Return address
            ctx->SetS32(4, (int)(int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // $ra = 0x003F5BE4

        // 003F5BE4: lw $v1, 24($s0)
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));

        // 003F5BE8: daddiu $a1, $sp, 16
        ctx->SetS32(5, (int)(ctx->GetS32(29) + 16));

        // 003F5BEC: lw $a3, 28($s1)
        ctx->SetS32(7, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28)));

        // 003F5BF0: daddiu $a2, $zero, 4
        ctx->SetS32(6, (int)(0 + 4));

        // 003F5BF4: lh $a0, 56($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));

        // 003F5BF8: lw $v0, 60($v1)
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));

        // 003F5BFC: sw $a3, 16($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), (uint)(ctx->GetU32(7)));

        // 003F5C00: jalr $v0, $ra
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003F5C08ul);  // Return address
            ctx->SetS32(4, (int)(int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // $ra = 0x003F5C08

        // 003F5C08: lw $v1, 24($s0)
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));

        // 003F5C0C: daddiu $a1, $sp, 20
        ctx->SetS32(5, (int)(ctx->GetS32(29) + 20));

        // 003F5C10: lw $a3, 36($s1)
        ctx->SetS32(7, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 36)));

        // 003F5C14: daddiu $a2, $zero, 4
        ctx->SetS32(6, (int)(0 + 4));

        // 003F5C18: lh $a0, 56($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));

        // 003F5C1C: lw $v0, 60($v1)
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));

        // 003F5C20: daddu $a0, $s0, $a0
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));

        // 003F5C24: jalr $v0, $ra
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003F5C2Cul);  // Return address
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), (uint)(ctx->GetU32(7)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // $ra = 0x003F5C2C

        // 003F5C2C: daddu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu

        // 003F5C30: jal 0x00401298
        ctx->SetU64(31, 0x003F5C38ul);  // Set $ra
        // 003F5C34: daddiu $a1, $s1, 40
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 40));
        sub_00401298(ctx, ram);
        // $ra = 0x003F5C38

        // 003F5C38: lq $s0, 64($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));

        // 003F5C3C: lq $s1, 48($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));

        // 003F5C40: ld $ra, 32($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));

        // 003F5C48: addiu $sp, $sp, 80
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));

        // 003F5C44: jr $ra
        {
            uint target = ctx->GetU32(31);
            RuntimeDispatcher.OnReturn(ctx, target);
            return;
        }
    }

    /// <summary>
    /// Recompiled from sub_003F5C50 at 003F5C50
    /// </summary>
    public static void sub_003F5C50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003F5C50u, ctx, ram)) return;
        // Entry block
        // 003F5C50: addiu $sp, $sp, -80
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        // 003F5C54: sq $s2, 32($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        // 003F5C58: sq $s1, 48($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        // 003F5C5C: daddu $s2, $a0, $zero
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        // 003F5C60: sq $s3, 16($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19));
        // 003F5C64: daddiu $s1, $s2, 4
        ctx->SetS32(17, (int)(ctx->GetS32(18) + 4));
        // 003F5C68: sq $s0, 64($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        // 003F5C6C: sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 003F5C70: lw $v1, 4($s1)
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
        // 003F5C74: beq $v1, $zero, 0x003F5CAC
        bool branchCond1 = (ctx->GetU64(3) == ctx->GetU64(0));
        // 003F5C78: daddu $s3, $a1, $zero
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // daddu
        if (!branchCond1)
        {
            // 003F5C7C: lw $v0, 8($s1)
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));

            // Block 0x003F5C80: loop header
            while (true)
            {
                // 003F5C80: lw $a1, 0($v1)
                ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));

                // 003F5C84: beq $v0, $zero, 0x003F5CA0
                bool branchCond2 = (ctx->GetU64(2) == ctx->GetU64(0));

                // 003F5C88: lw $s0, 4($v1)
                ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                if (!branchCond2)
                {
                    // 003F5C8C: lw $v0, 0($a1)
                    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));

                    // 003F5C90: lh $a0, 8($v0)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)));

                    // 003F5C94: lw $v1, 12($v0)
                    ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));

                    // 003F5C98: jalr $v1, $ra
                    {
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x003F5CA0ul);  // Return address
                        ctx->SetS32(4, (int)(int)(ctx->GetS32(5) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    // $ra = 0x003F5CA0
                }

                // 003F5CA0: daddu $v1, $s0, $zero
                ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0)); // daddu

                // 003F5CA4: bne $v1, $zero, 0x003F5C80
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;

                // 003F5CA8: lw $v0, 8($s1)
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
            }
        }

        // Block 0x003F5CAC
        // 003F5CAC: jal 0x003DD0C0
        ctx->SetU64(31, 0x003F5CB4ul);  // Set $ra
        // 003F5CB0: daddu $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        // $ra = 0x003F5CB4

        // 003F5CB4: daddiu $s1, $s2, 40
        ctx->SetS32(17, (int)(ctx->GetS32(18) + 40));

        // 003F5CB8: jal 0x003DAF18
        ctx->SetU64(31, 0x003F5CC0ul);  // Set $ra
        // 003F5CBC: daddu $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DAF18(ctx, ram);
        // $ra = 0x003F5CC0

        // 003F5CC0: lui $v0, 92
        ctx->SetS32(2, (int)(92 << 16));

        // 003F5CC4: addiu $v0, $v0, -27840
        ctx->SetS32(2, (int)(int)(ctx->GetS32(2) + -27840));

        // 003F5CC8: lhu $v1, 22($v0)
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 22)));

        // 003F5CCC: bne $v1, $zero, 0x003F5DA0
        bool branchCond5 = !(ctx->GetU64(3) == ctx->GetU64(0));

        // 003F5CD0: lq $s0, 64($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        if (!branchCond5)
        {
            // Block 0x003F5CD4
            // 003F5CD4: daddu $a0, $s3, $zero
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // daddu

            // 003F5CD8: jal 0x0040C550
            ctx->SetU64(31, 0x003F5CE0ul);  // Set $ra
            ctx->SetS32(5, (int)(ctx->GetS32(18) + 4));
            sub_0040C550(ctx, ram);
            // $ra = 0x003F5CE0

            // 003F5CE0: daddu $s0, $v0, $zero
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // daddu

            // 003F5CE4: daddiu $a1, $s2, 16
            ctx->SetS32(5, (int)(ctx->GetS32(18) + 16));

            // 003F5CE8: lw $v1, 24($s0)
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));

            // 003F5CEC: daddiu $a2, $zero, 4
            ctx->SetS32(6, (int)(0 + 4));

            // 003F5CF0: lh $a0, 48($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48)));

            // 003F5CF4: lw $v0, 52($v1)
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52)));

            // 003F5CF8: jalr $v0, $ra
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x003F5D00ul);  // Return address
                ctx->SetS32(4, (int)(int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // $ra = 0x003F5D00

            // 003F5D00: lw $v1, 24($s0)
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));

            // 003F5D04: daddiu $a1, $s2, 20
            ctx->SetS32(5, (int)(ctx->GetS32(18) + 20));

            // 003F5D08: daddiu $a2, $zero, 4
            ctx->SetS32(6, (int)(0 + 4));

            // 003F5D0C: lh $a0, 48($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48)));

            // 003F5D10: lw $v0, 52($v1)
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52)));

            // 003F5D14: jalr $v0, $ra
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x003F5D1Cul);  // Return address
                ctx->SetS32(4, (int)(int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // $ra = 0x003F5D1C

            // 003F5D1C: lw $v1, 24($s0)
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));

            // 003F5D20: daddiu $a1, $s2, 32
            ctx->SetS32(5, (int)(ctx->GetS32(18) + 32));

            // 003F5D24: daddiu $a2, $zero, 4
            ctx->SetS32(6, (int)(0 + 4));

            // 003F5D28: lh $a0, 48($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48)));

            // 003F5D2C: lw $v0, 52($v1)
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52)));

            // 003F5D30: jalr $v0, $ra
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x003F5D38ul);  // Return address
                ctx->SetS32(4, (int)(int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // $ra = 0x003F5D38

            // 003F5D38: lw $v1, 24($s0)
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));

            // 003F5D3C: daddiu $a1, $s2, 24
            ctx->SetS32(5, (int)(ctx->GetS32(18) + 24));

            // 003F5D40: daddiu $a2, $zero, 4
            ctx->SetS32(6, (int)(0 + 4));

            // 003F5D44: lh $a0, 48($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48)));

            // 003F5D48: lw $v0, 52($v1)
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52)));

            // 003F5D4C: jalr $v0, $ra
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x003F5D54ul);  // Return address
                ctx->SetS32(4, (int)(int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // $ra = 0x003F5D54

            // 003F5D54: lw $v1, 24($s0)
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));

            // 003F5D58: daddiu $a1, $s2, 28
            ctx->SetS32(5, (int)(ctx->GetS32(18) + 28));

            // 003F5D5C: daddiu $a2, $zero, 4
            ctx->SetS32(6, (int)(0 + 4));

            // 003F5D60: lh $a0, 48($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48)));

            // 003F5D64: lw $v0, 52($v1)
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52)));

            // 003F5D68: jalr $v0, $ra
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x003F5D70ul);  // Return address
                ctx->SetS32(4, (int)(int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // $ra = 0x003F5D70

            // 003F5D70: lw $v1, 24($s0)
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));

            // 003F5D74: daddiu $a1, $s2, 36
            ctx->SetS32(5, (int)(ctx->GetS32(18) + 36));

            // 003F5D78: daddiu $a2, $zero, 4
            ctx->SetS32(6, (int)(0 + 4));

            // 003F5D7C: lh $a0, 48($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48)));

            // 003F5D80: lw $v0, 52($v1)
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52)));

            // 003F5D84: jalr $v0, $ra
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x003F5D8Cul);  // Return address
                ctx->SetS32(4, (int)(int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // $ra = 0x003F5D8C

            // 003F5D8C: daddu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu

            // 003F5D90: jal 0x00401378
            ctx->SetU64(31, 0x003F5D98ul);  // Set $ra
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00401378(ctx, ram);
            // $ra = 0x003F5D98

            // 003F5D98: lq $s0, 64($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        }

        // Block 0x003F5DA0
        // 003F5DA0: lq $s1, 48($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));

        // 003F5DA4: lq $s2, 32($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));

        // 003F5DA8: lq $s3, 16($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));

        // 003F5DAC: ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));

        // 003F5DB4: addiu $sp, $sp, 80
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));

        // 003F5DB0: jr $ra
        {
            uint target = ctx->GetU32(31);
            RuntimeDispatcher.OnReturn(ctx, target);
            return;
        }
    }
}
