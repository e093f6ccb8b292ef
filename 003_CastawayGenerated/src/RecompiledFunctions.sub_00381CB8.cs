using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled MIPS functions. DO NOT EDIT.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    public static void sub_00381CB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x381CB8, ctx, ram)) return; // Redirected to override
        ctx->SetS32(29, (ctx->GetS32(29) + -176)); // addiu $29, $29, -176
        ctx->SetS32(2, (4849664)); // lui $2, 74
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(20)); // sdc2 $vf20, 96($29)
        ctx->SetS32(2, (ctx->GetS32(2) + -2520)); // addiu $2, $2, -2520
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetVec(16)); // sdc2 $vf16, 160($29)
        ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0))); // daddu $20, $4, $0
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(17)); // sdc2 $vf17, 144($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(18)); // sdc2 $vf18, 128($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(19)); // sdc2 $vf19, 112($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(21)); // sdc2 $vf21, 80($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(22)); // sdc2 $vf22, 64($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(23)); // sdc2 $vf23, 48($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(30)); // sdc2 $vf30, 32($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31)); // sd $31, 16($29)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 28))); // lw $6, 28($20)
        var isDelay16 = (ctx->GetU64(6) == ctx->GetU64(2)); // beq $6, $2, 0x382038
        ctx->SetU64(4, (ctx->GetU64(5) + ctx->GetU64(0))); // daddu $4, $5, $0
        if (!isDelay16)
        {
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(6) + 8))); // lb $3, 8($6)
            ctx->SetS32(2, (36)); // addiu $2, $0, 36
            var isDelay17 = !(ctx->GetU64(3) == ctx->GetU64(2)); // bne $3, $2, 0x381D50
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0))); // daddu $18, $4, $0
            if (!isDelay17)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6)))); // lhu $2, 0($6)
                ctx->SetS32(2, (ctx->GetS32(2) + 1)); // addiu $2, $2, 1
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(6)), (ushort)ctx->GetU32(2)); // sh $2, 0($6)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 24))); // lw $5, 24($20)
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5)))); // lhu $2, 0($5)
                ctx->SetS32(2, (ctx->GetS32(2) + -1)); // addiu $2, $2, -1
                ctx->SetU64(3, (ctx->GetU64(2) & 65535)); // andi $3, $2, 65535
                var isDelay18 = !(ctx->GetU64(3) == ctx->GetU64(0)); // bnez $3, 0x381D44
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5)), (ushort)ctx->GetU32(2)); // sh $2, 0($5)
                if (!isDelay18)
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4))); // lhu $6, 4($5)
                    ctx->SetS32(2, (5439488)); // lui $2, 83
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952))); // lw $4, -4600($2)
                    ctx->SetU64(31, (3677508)); // jal 0x3AD7F8
                    ctx->SetS32(6, (ctx->GetS32(6) + 9)); // addiu $6, $6, 9
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 28))); // lw $2, 28($20)
                var isDelay19 = true; // b 0x382038
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 24), ctx->GetU32(2)); // sw $2, 24($20)
                if (isDelay19)
                {
                    goto L6;
                }
            }
            ctx->SetS32(30, (5439488)); // lui $30, 83
            var isDelay20 = (ctx->GetU64(18) == ctx->GetU64(0)); // beqz $18, 0x381DD8
            ctx->SetS32(23, (ctx->GetS32(20) + 28)); // addiu $23, $20, 28
            if (!isDelay20)
            {
                ctx->SetS32(22, (13)); // addiu $22, $0, 13
                ctx->SetS32(19, (1)); // addiu $19, $0, 1
                ctx->SetS32(21, (18)); // addiu $21, $0, 18
                int loopAgain = 0;
                do
                {
                    loopAgain = 0;
                    ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0))); // daddu $17, $0, $0
                    ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0))); // daddu $16, $0, $0
                    ctx->SetU64(31, (3677560)); // jal 0x3ACD28
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                    sub_003ACD28(ctx, ram);
                    var isDelay21 = (ctx->GetU64(2) != ctx->GetU64(22)); // bne $2, $22, 0x381D90
                    if (!isDelay21)
                    {
                        ctx->SetU64(31, (3677576)); // jal 0x3ACE70
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                        sub_003ACE70(ctx, ram);
                        var isDelay22 = !(ctx->GetU64(2) == ctx->GetU64(0)); // bnez $2, 0x381D90
                        if (!isDelay22)
                        {
                            ctx->SetU64(16, (ctx->GetU64(19) + ctx->GetU64(0))); // daddu $16, $19, $0
                        }
                    }
                    var isDelay23 = !(ctx->GetU64(16) == ctx->GetU64(0)); // bnez $16, 0x381DB8
                    if (!isDelay23)
                    {
                        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0))); // daddu $16, $0, $0
                        ctx->SetU64(31, (3677600)); // jal 0x3ACD28
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                        sub_003ACD28(ctx, ram);
                        var isDelay22 = (ctx->GetU64(2) != ctx->GetU64(21)); // bne $2, $21, 0x381DC4
                        if (!isDelay22)
                        {
                            ctx->SetU64(31, (3677616)); // jal 0x3ACE70
                            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                            sub_003ACE70(ctx, ram);
                            isDelay23 = !(ctx->GetU64(2) == ctx->GetU64(0)); // bnez $2, 0x381DC4
                            if (!isDelay23)
                            {
                                ctx->SetU64(16, (ctx->GetU64(19) + ctx->GetU64(0))); // daddu $16, $19, $0
                            }
                        }
                        var isDelay24 = !(ctx->GetU64(16) == ctx->GetU64(0)); // bnez $16, 0x381DD8
                        if (isDelay24)
                        {
                            ctx->SetS32(17, (1)); // addiu $17, $0, 1
                        }
                    }
                    else
                    {
                        ctx->SetS32(17, (1)); // addiu $17, $0, 1
                    }
                    var isDelay25 = !(ctx->GetU64(17) == ctx->GetU64(0)); // bnez $17, 0x381DDC
                    ctx->SetS32(4, (ctx->GetS32(30) + -26280)); // addiu $4, $30, -26280
                    if (!isDelay25)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 72))); // lw $2, 72($18)
                        var isDelay26 = (ctx->GetU64(2) == ctx->GetU64(0)); // beqz $2, 0x381DE0
                        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0))); // daddu $5, $18, $0
                        if (!isDelay26)
                        {
                            loopAgain = 1;
                            ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0))); // daddu $18, $2, $0
                        }
                    }
                } while (loopAgain != 0);
            }
            ctx->SetS32(4, (ctx->GetS32(30) + -26280)); // addiu $4, $30, -26280
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0))); // daddu $5, $18, $0
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0))); // daddu $6, $0, $0
            ctx->SetU64(7, (ctx->GetU64(23) + ctx->GetU64(0))); // daddu $7, $23, $0
            ctx->SetS32(8, (1)); // addiu $8, $0, 1
            ctx->SetS32(9, (1)); // addiu $9, $0, 1
            ctx->SetU64(31, (3677688)); // jal 0x367848
            ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0))); // daddu $10, $0, $0
            sub_00367848(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // daddu $4, $2, $0
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)))); // lw $2, 0($4)
            ctx->SetS32(2, (ctx->GetS32(2) >> 4)); // sra $2, $2, 4
            ctx->SetU64(2, (ctx->GetU64(2) & 1)); // andi $2, $2, 1
            ctx->SetU64(2, (ctx->GetU64(2) ^ 1)); // xori $2, $2, 1
            var isDelay27 = (ctx->GetU64(2) == ctx->GetU64(0)); // beqz $2, 0x382030
            ctx->SetS32(7, (4849664)); // lui $7, 74
            if (!isDelay27)
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4294964800))); // lw $16, -2496($7)
                var isDelay28 = (ctx->GetU64(16) == ctx->GetU64(0)); // beqz $16, 0x381E98
                ctx->SetS32(3, (4849664)); // lui $3, 74
                if (!isDelay28)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // lw $2, 0($16)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16))); // lw $4, 16($16)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294958964))); // lw $5, -5388($3)
                    ctx->SetU64(6, (ctx->GetU64(2) | 4)); // ori $6, $2, 4
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 4294964800), (uint)ctx->GetU32(4)); // sw $4, -2496($7)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), (uint)ctx->GetU32(6)); // sw $6, 0($16)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4))); // lw $4, 4($5)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))); // lw $2, 0($5)
                    ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL)); // slt $2, $4, $2
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8))); // lw $2, 8($5)
                    }
                    else
                    {
                        ctx->SetS32(2, (-5)); // addiu $2, $0, -5
                        ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2))); // and $2, $6, $2
                        var isDelay29 = true; // b 0x381E70
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), (uint)ctx->GetU32(2)); // sw $2, 0($16)
                        if (isDelay29)
                        {
                            goto L2;
                        }
                    }
                    ctx->SetS32(3, ((int)ctx->GetU32(4) << 2)); // sll $3, $4, 2
                    ctx->SetS32(4, (ctx->GetS32(4) + 1)); // addiu $4, $4, 1
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2))); // addu $3, $3, $2
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), (uint)ctx->GetU32(16)); // sw $16, 0($3)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), (uint)ctx->GetU32(4)); // sw $4, 4($5)
                    L2: ;
                    ctx->SetS32(17, (ctx->GetS32(16) + 12)); // addiu $17, $16, 12
                    ctx->SetU64(31, (3677820)); // jal 0x364250
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // daddu $4, $17, $0
                    sub_00364250(ctx, ram);
                    var isDelay30 = !(ctx->GetU64(2) == ctx->GetU64(0)); // bnez $2, 0x381E90
                    if (!isDelay30)
                    {
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // daddu $4, $17, $0
                        ctx->SetU64(31, (3677840)); // jal 0x3B3B98
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0))); // daddu $5, $0, $0
                        sub_003B3B98(ctx, ram);
                    }
                    var isDelay31 = true; // b 0x381EB8
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 8))); // lw $2, 8($20)
                    if (isDelay31)
                    {
                        goto L3;
                    }
                }
                ctx->SetS32(2, (5439488)); // lui $2, 83
                ctx->SetS32(5, (20)); // addiu $5, $0, 20
                ctx->SetU64(31, (3677864)); // jal 0x3AD6B8
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952))); // lw $4, -4600($2)
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(31, (3677872)); // jal 0x3A4BC0
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // daddu $4, $2, $0
                sub_003A4BC0(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0))); // daddu $16, $2, $0
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 8))); // lw $2, 8($20)
                L3: ;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 52))); // lw $5, 52($2)
                var isDelay32 = (ctx->GetU64(5) == ctx->GetU64(0)); // beqzl $5, 0x381F44
                if (isDelay32)
                {
                    ctx->SetS32(5, (5111808)); // lui $5, 78
                }
                else
                {
                    ctx->SetU64(31, (3677900)); // jal 0x3B5168
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0))); // daddu $4, $29, $0
                    sub_003B5168(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))); // lw $3, 0($29)
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3)))); // lhu $2, 0($3)
                    ctx->SetS32(2, (ctx->GetS32(2) + 1)); // addiu $2, $2, 1
                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(3)), (ushort)ctx->GetU32(2)); // sh $2, 0($3)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))); // lw $5, 12($16)
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5)))); // lhu $2, 0($5)
                    ctx->SetS32(2, (ctx->GetS32(2) + -1)); // addiu $2, $2, -1
                    ctx->SetU64(3, (ctx->GetU64(2) & 65535)); // andi $3, $2, 65535
                    var isDelay33 = !(ctx->GetU64(3) == ctx->GetU64(0)); // bnez $3, 0x381F08
                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5)), (ushort)ctx->GetU32(2)); // sh $2, 0($5)
                    if (!isDelay33)
                    {
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4))); // lhu $6, 4($5)
                        ctx->SetS32(2, (5439488)); // lui $2, 83
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952))); // lw $4, -4600($2)
                        ctx->SetU64(31, (3677960)); // jal 0x3AD7F8
                        ctx->SetS32(6, (ctx->GetS32(6) + 9)); // addiu $6, $6, 9
                        sub_003AD7F8(ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))); // lw $2, 0($29)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12), (uint)ctx->GetU32(2)); // sw $2, 12($16)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))); // lw $5, 0($29)
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5)))); // lhu $2, 0($5)
                    ctx->SetS32(2, (ctx->GetS32(2) + -1)); // addiu $2, $2, -1
                    ctx->SetU64(3, (ctx->GetU64(2) & 65535)); // andi $3, $2, 65535
                    var isDelay34 = !(ctx->GetU64(3) == ctx->GetU64(0)); // bnez $3, 0x381FC0
                    Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5)), (ushort)ctx->GetU32(2)); // sh $2, 0($5)
                    if (isDelay34)
                    {
                        goto L4;
                    }
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4))); // lhu $6, 4($5)
                    ctx->SetS32(2, (5439488)); // lui $2, 83
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952))); // lw $4, -4600($2)
                    ctx->SetU64(31, (3678012)); // jal 0x3AD7F8
                    ctx->SetS32(6, (ctx->GetS32(6) + 9)); // addiu $6, $6, 9
                    sub_003AD7F8(ctx, ram);
                    var isDelay35 = true; // b 0x381FC4
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))); // lw $3, 12($16)
                    if (isDelay35)
                    {
                        goto L5;
                    }
                }
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0))); // daddu $4, $29, $0
                ctx->SetU64(31, (3678032)); // jal 0x3B5168
                ctx->SetS32(5, (ctx->GetS32(5) + 7592)); // addiu $5, $5, 7592
                sub_003B5168(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))); // lw $3, 0($29)
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3)))); // lhu $2, 0($3)
                ctx->SetS32(2, (ctx->GetS32(2) + 1)); // addiu $2, $2, 1
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(3)), (ushort)ctx->GetU32(2)); // sh $2, 0($3)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))); // lw $5, 12($16)
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5)))); // lhu $2, 0($5)
                ctx->SetS32(2, (ctx->GetS32(2) + -1)); // addiu $2, $2, -1
                ctx->SetU64(3, (ctx->GetU64(2) & 65535)); // andi $3, $2, 65535
                var isDelay36 = !(ctx->GetU64(3) == ctx->GetU64(0)); // bnez $3, 0x381F8C
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5)), (ushort)ctx->GetU32(2)); // sh $2, 0($5)
                if (!isDelay36)
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4))); // lhu $6, 4($5)
                    ctx->SetS32(2, (5439488)); // lui $2, 83
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952))); // lw $4, -4600($2)
                    ctx->SetU64(31, (3678092)); // jal 0x3AD7F8
                    ctx->SetS32(6, (ctx->GetS32(6) + 9)); // addiu $6, $6, 9
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))); // lw $2, 0($29)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12), (uint)ctx->GetU32(2)); // sw $2, 12($16)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))); // lw $5, 0($29)
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5)))); // lhu $2, 0($5)
                ctx->SetS32(2, (ctx->GetS32(2) + -1)); // addiu $2, $2, -1
                ctx->SetU64(3, (ctx->GetU64(2) & 65535)); // andi $3, $2, 65535
                var isDelay37 = !(ctx->GetU64(3) == ctx->GetU64(0)); // bnez $3, 0x381FC0
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5)), (ushort)ctx->GetU32(2)); // sh $2, 0($5)
                if (!isDelay37)
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4))); // lhu $6, 4($5)
                    ctx->SetS32(2, (5439488)); // lui $2, 83
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952))); // lw $4, -4600($2)
                    ctx->SetU64(31, (3678144)); // jal 0x3AD7F8
                    ctx->SetS32(6, (ctx->GetS32(6) + 9)); // addiu $6, $6, 9
                    sub_003AD7F8(ctx, ram);
                }
                L4: ;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))); // lw $3, 12($16)
                L5: ;
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3)))); // lhu $2, 0($3)
                ctx->SetS32(2, (ctx->GetS32(2) + 1)); // addiu $2, $2, 1
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(3)), (ushort)ctx->GetU32(2)); // sh $2, 0($3)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 24))); // lw $5, 24($20)
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5)))); // lhu $2, 0($5)
                ctx->SetS32(2, (ctx->GetS32(2) + -1)); // addiu $2, $2, -1
                ctx->SetU64(3, (ctx->GetU64(2) & 65535)); // andi $3, $2, 65535
                var isDelay38 = !(ctx->GetU64(3) == ctx->GetU64(0)); // bnez $3, 0x381FFC
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5)), (ushort)ctx->GetU32(2)); // sh $2, 0($5)
                if (!isDelay38)
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4))); // lhu $6, 4($5)
                    ctx->SetS32(2, (5439488)); // lui $2, 83
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952))); // lw $4, -4600($2)
                    ctx->SetU64(31, (3678204)); // jal 0x3AD7F8
                    ctx->SetS32(6, (ctx->GetS32(6) + 9)); // addiu $6, $6, 9
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))); // lw $2, 12($16)
                ctx->SetS32(4, (ctx->GetS32(30) + -26280)); // addiu $4, $30, -26280
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0))); // daddu $5, $18, $0
                ctx->SetU64(7, (ctx->GetU64(23) + ctx->GetU64(0))); // daddu $7, $23, $0
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 24), (uint)ctx->GetU32(2)); // sw $2, 24($20)
                ctx->SetU64(8, (ctx->GetU64(16) + ctx->GetU64(0))); // daddu $8, $16, $0
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0))); // daddu $6, $0, $0
                ctx->SetS32(9, (1)); // addiu $9, $0, 1
                ctx->SetS32(10, (1)); // addiu $10, $0, 1
                ctx->SetU64(31, (3678248)); // jal 0x365690
                ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0))); // daddu $11, $0, $0
                sub_00365690(ctx, ram);
                var isDelay39 = true; // b 0x38203C
                ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)))); // lqc2 $vf16, 160($29)
                if (isDelay39)
                {
                    goto L7;
                }
            }
            ctx->SetU64(31, (3678264)); // jal 0x3A8AC8
            ctx->SetS32(5, (ctx->GetS32(20) + 24)); // addiu $5, $20, 24
            sub_003A8AC8(ctx, ram);
        }
        L6: ;
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)))); // lqc2 $vf16, 160($29)
        L7: ;
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)))); // lqc2 $vf17, 144($29)
        ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)))); // lqc2 $vf18, 128($29)
        ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)))); // lqc2 $vf19, 112($29)
        ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)))); // lqc2 $vf20, 96($29)
        ctx->SetVec(21, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)))); // lqc2 $vf21, 80($29)
        ctx->SetVec(22, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)))); // lqc2 $vf22, 64($29)
        ctx->SetVec(23, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)))); // lqc2 $vf23, 48($29)
        ctx->SetVec(30, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)))); // lqc2 $vf30, 32($29)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)))); // ld $31, 16($29)
        ctx->SetS32(29, (ctx->GetS32(29) + 176)); // addiu $29, $29, 176
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
