using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled PS2 MIPS functions — auto-generated, do not edit.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled from MIPS at 0x003ADC48 (8 instructions)</summary>
    public static void sub_003ADC48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ADC48, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));   // addiu $sp, $sp, -16
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31)); // sd $31, 0($sp)
        ctx->SetU64(31, 3857496UL);   // jal 0x3AC7D8
        sub_003AC7D8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));   // ld $31, 0($sp)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));   // addiu $sp, $sp, 16
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    /// <summary>Recompiled from MIPS at 0x003ADC68 (8 instructions)</summary>
    public static void sub_003ADC68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ADC68, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));   // addiu $sp, $sp, -16
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31)); // sd $31, 0($sp)
        ctx->SetU64(31, 3857528UL);   // jal 0x3AC7F8
        sub_003AC7F8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));   // ld $31, 0($sp)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));   // addiu $sp, $sp, 16
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    /// <summary>Recompiled from MIPS at 0x003ADC88 (34 instructions)</summary>
    public static void sub_003ADC88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ADC88, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));   // addiu $sp, $sp, -80
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16)); // sq $16, 64($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17)); // sq $17, 48($sp)
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0))); // or $16, $5, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18)); // sq $18, 32($sp)
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // or $17, $4, $0
        ctx->SetS32(5, (int)5177344);   // lui $5, 0x4F
        ctx->SetU64(18, (ulong)(ctx->GetU64(6) + ctx->GetU64(0))); // or $18, $6, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // or $4, $29, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, (ulong)ctx->GetU64(31)); // sd $31, 16($sp)
        ctx->SetU64(31, 3857592UL);   // jal 0x3B5168
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 17432));   // addiu $5, $5, 17432
        sub_003B5168(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // or $5, $29, $0
        ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // or $6, $16, $0
        ctx->SetU64(31, 3857608UL);   // jal 0x3A26B0
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 12));   // addiu $4, $17, 12
        sub_003A26B0(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));   // lw $5, 0($29)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 32, (byte)ctx->GetU32(18)); // sb $18, 32($17)
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // lhu $2, 0($5)
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));   // addiu $2, $2, -1
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) & 65535UL)); // andi $3, $2, 0xFFFF
        bool _b8 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2)); // sh $2, 0($5)
        if (!_b8) // bnez $3, 0x3ADCF8
        {
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4)); // lhu $6, 4($5)
        ctx->SetS32(2, (int)5439488);   // lui $2, 0x53
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)); // lw $4, -26344($2)
        ctx->SetU64(31, 3857656UL);   // jal 0x3AD7F8
        ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));   // addiu $6, $6, 9
        sub_003AD7F8(ctx, ram);
        } // end branch
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $16, 64($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $17, 48($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $18, 32($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld $31, 16($sp)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));   // addiu $sp, $sp, 80
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    /// <summary>Recompiled from MIPS at 0x003ADD10 (34 instructions)</summary>
    public static void sub_003ADD10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ADD10, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));   // addiu $sp, $sp, -48
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); // sq $16, 32($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, (ulong)ctx->GetU64(31)); // sd $31, 16($sp)
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // or $16, $4, $0
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 32)); // lbu $2, 32($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), (uint)ctx->GetU32(2)); // sw $2, 0($5)
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 32)); // lbu $3, 32($16)
        bool v54 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (int)5177344);   // lui $5, 0x4F
        if (!v54) // beqz $3, 0x3ADD84
        {
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // or $4, $29, $0
            ctx->SetU64(31, 3857728UL);   // jal 0x3B5168
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 17448));   // addiu $5, $5, 17448
            sub_003B5168(ctx, ram);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 12));   // addiu $4, $16, 12
            ctx->SetU64(31, 3857740UL);   // jal 0x3A2AB8
            ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // or $5, $29, $0
            sub_003A2AB8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $5, 0($29)
            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // or $16, $2, $0
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // lhu $2, 0($5)
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));   // addiu $2, $2, -1
            ctx->SetU64(3, (ulong)(ctx->GetU64(2) & 65535UL)); // andi $3, $2, 0xFFFF
            bool _b30 = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2)); // sh $2, 0($5)
            if (!_b30) // bnez $3, 0x3ADD7C
            {
                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4)); // lhu $6, 4($5)
                ctx->SetS32(2, (int)5439488);   // lui $2, 0x53
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)); // lw $4, -26344($2)
                ctx->SetU64(31, 3857788UL);   // jal 0x3AD7F8
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));   // addiu $6, $6, 9
                sub_003AD7F8(ctx, ram);
            } // end branch
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // or $2, $16, $0
        } // end branch
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $2, $0, $0
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $16, 32($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld $31, 16($sp)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));   // addiu $sp, $sp, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    /// <summary>Recompiled from MIPS at 0x003ADD98</summary>
    public static void sub_003ADD98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ADD98, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));   // addiu $sp, $sp, -80
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17)); // sq $17, 48($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18)); // sq $18, 32($sp)
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // or $17, $4, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, (ulong)ctx->GetU64(31)); // sd $31, 16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16)); // sq $16, 64($sp)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20)); // lw $16, 20($17)
        bool v54 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0))); // or $18, $5, $0
        bool done = false;
        if (!v54) // beqz $16
        {
            while (true)
            {
                if (ctx->GetU64(16) == ctx->GetU64(18)) // bne $16, $18
                {
                    ctx->SetS32(2, 1);
                    done = true;
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)); // lw $3, 8($16)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40)); // lh $4, 40($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44)); // lw $2, 44($3)
                uint target = ctx->GetU32(2);   // jalr $2
                ctx->SetU64(31, 3857888UL);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));   // addu $4, $16, $4
                RuntimeDispatcher.CallIndirect(target, ctx, ram); // jalr via dispatcher
                if (ctx->GetU64(2) == ctx->GetU64(0)) // beqz $2
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 32)); // lbu $2, 32($17)
                    break;
                } // end branch
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)); // lw $3, 8($16)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32)); // lh $4, 32($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36)); // lw $2, 36($3)
                uint target2 = ctx->GetU32(2);   // jalr $2
                ctx->SetU64(31, 3857916UL);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));   // addu $4, $16, $4
                RuntimeDispatcher.CallIndirect(target2, ctx, ram); // jalr via dispatcher
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8)); // lw $16, 8($2)
                if (ctx->GetU64(16) == ctx->GetU64(0)) // bnez $16
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 32)); // lbu $2, 32($17)
                    break;
                }
            }
        }
        else
        {
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 32)); // lbu $2, 32($17)
        }
        if (!done)
        {
            bool v161 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, (int)5177344);   // lui $5, 0x4F
            if (!v161) // beqz $2
            {
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // or $4, $29, $0
                ctx->SetU64(31, 3857952UL);   // jal 0x3B5168
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 17448));   // addiu $5, $5, 17448
                sub_003B5168(ctx, ram);
                ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // or $5, $29, $0
                ctx->SetU64(31, 3857964UL);   // jal 0x3A2AB8
                ctx->SetS32(4, (int)(ctx->GetS32(17) + 12));   // addiu $4, $17, 12
                sub_003A2AB8(ctx, ram);
                ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // or $6, $2, $0
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 32)); // lbu $2, 32($17)
                bool v204 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $5, $0, $0
                if (!v204) // beqz $2
                {
                    ctx->SetS32(7, (int)5439488);   // lui $7, 0x53
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36)); // lw $2, 36($6)
                    while (true)
                    {
                        ctx->SetS32(3, (int)(ctx->GetU32(5) << (2 & 0x1F))); // sll $3, $5, 2
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2))); // addu $3, $3, $2
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw $4, 0($3)
                        if (!(ctx->GetU64(4) == ctx->GetU64(18))) // bne $4, $18
                        {
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 32)); // lbu $2, 32($17)
                        } // end branch
                        else
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $5, 0($29)
                            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // lhu $2, 0($5)
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));   // addiu $2, $2, -1
                            ctx->SetU64(3, (ulong)(ctx->GetU64(2) & 65535UL)); // andi $3, $2, 0xFFFF
                            bool _b72 = !(ctx->GetU64(3) == ctx->GetU64(0));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2)); // sh $2, 0($5)
                            if (!_b72) // bnez $3
                            {
                                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4)); // lhu $6, 4($5)
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294940952)); // lw $4, -26344($7)
                                ctx->SetU64(31, 3858052UL);   // jal 0x3AD7F8
                                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));   // addiu $6, $6, 9
                                sub_003AD7F8(ctx, ram);
                            }
                            ctx->SetS32(2, 1);
                            done = true;
                            break;
                        }
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));   // addiu $5, $5, 1
                        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0)); // sltu $2, $5, $2
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break; // bnez $2
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36)); // lw $2, 36($6)
                    }
                }
                if (!done)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $5, 0($29)
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // lhu $2, 0($5)
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));   // addiu $2, $2, -1
                    ctx->SetU64(3, (ulong)(ctx->GetU64(2) & 65535UL)); // andi $3, $2, 0xFFFF
                    bool _b120 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2)); // sh $2, 0($5)
                    if (!_b120) // bnez $3
                    {
                        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4)); // lhu $6, 4($5)
                        ctx->SetS32(2, (int)5439488);   // lui $2, 0x53
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)); // lw $4, -26344($2)
                        ctx->SetU64(31, 3858120UL);   // jal 0x3AD7F8
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));   // addiu $6, $6, 9
                        sub_003AD7F8(ctx, ram);
                    } // end branch
                }
            }
            if (!done)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $2, $0, $0
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $16, 64($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $17, 48($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $18, 32($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld $31, 16($sp)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));   // addiu $sp, $sp, 80
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    /// <summary>Recompiled from MIPS at 0x003ADEE8 (2 instructions)</summary>
    public static void sub_003ADEE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ADEE8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));   // addiu $sp, $sp, 32
        sub_003ADEF0(ctx, ram);
    }

    /// <summary>Recompiled from MIPS at 0x003ADEF0 (16 instructions)</summary>
    public static void sub_003ADEF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ADEF0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));   // addiu $sp, $sp, -32
        ctx->SetS32(5, (int)5177344);   // lui $5, 0x4F
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // sq $16, 16($sp)
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 15600));   // addiu $5, $5, 15600
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // or $16, $4, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31)); // sd $31, 0($sp)
        ctx->SetU64(31, 3858192UL);   // jal 0x3AE148
        ctx->SetU64(4, (ulong)(ctx->GetU64(6) + ctx->GetU64(0))); // or $4, $6, $0
        sub_003AE148(ctx, ram);
        bool v30 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $2, $0, $0
        if (!v30) // beqz $2, 0x3ADF20
        {
        ctx->SetU64(31, 3858208UL);   // jal 0x3ADF88
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // or $4, $16, $0
        sub_003ADF88(ctx, ram);
        } // end branch
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $16, 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($sp)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));   // addiu $sp, $sp, 32
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    /// <summary>Recompiled from MIPS at 0x003ADF30 (22 instructions)</summary>
    public static void sub_003ADF30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ADF30, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));   // addiu $sp, $sp, -48
        ctx->SetS32(5, (int)5177344);   // lui $5, 0x4F
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17)); // sq $17, 16($sp)
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 15600));   // addiu $5, $5, 15600
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); // sq $16, 32($sp)
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // or $17, $4, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31)); // sd $31, 0($sp)
        ctx->SetU64(16, (ulong)(ctx->GetU64(7) + ctx->GetU64(0))); // or $16, $7, $0
        ctx->SetU64(31, 3858264UL);   // jal 0x3AE148
        ctx->SetU64(4, (ulong)(ctx->GetU64(6) + ctx->GetU64(0))); // or $4, $6, $0
        sub_003AE148(ctx, ram);
        bool _b32 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // or $4, $17, $0
        if (_b32) // bnez $2, 0x3ADF68
        {
            ctx->SetU64(31, 3858288UL);   // jal 0x3ADF90
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // or $5, $16, $0
            sub_003ADF90(ctx, ram);
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $2, $0, $0
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $16, 32($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $17, 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($sp)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));   // addiu $sp, $sp, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    /// <summary>Recompiled from MIPS at 0x003ADF88 (2 instructions)</summary>
    public static void sub_003ADF88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ADF88, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32)); // lw $2, 32($4)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    /// <summary>Recompiled from MIPS at 0x003ADF90 (32 instructions)</summary>
    public static void sub_003ADF90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003ADF90, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));   // addiu $sp, $sp, -32
        ctx->SetU64(8, (ulong)(ctx->GetU64(5) + ctx->GetU64(0))); // or $8, $5, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31)); // sd $31, 0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // sq $16, 16($sp)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32)); // lw $16, 32($4)
        bool v30 = ctx->GetU64(8) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, (uint)ctx->GetU32(8)); // sw $8, 32($4)
        if (!v30) // beqz $8, 0x3ADFD4
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8)); // lw $3, 8($8)
            ctx->SetS32(5, (int)5177344);   // lui $5, 0x4F
            ctx->SetS32(6, (int)5177344);   // lui $6, 0x4F
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 15616));   // addiu $5, $5, 15616
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8)); // lh $4, 8($3)
            ctx->SetS32(6, (int)(ctx->GetS32(6) + 15672));   // addiu $6, $6, 15672
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12)); // lw $2, 12($3)
            ctx->SetS32(7, 218);   // addiu $7, $0, 218
            uint target = ctx->GetU32(2);   // jalr $2
            ctx->SetU64(31, 3858388UL);
            ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));   // addu $4, $8, $4
            RuntimeDispatcher.CallIndirect(target, ctx, ram); // jalr via dispatcher
        }
        bool v89 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(5, (int)5177344);   // lui $5, 0x4F
        if (!v89) // beqz $16, 0x3AE000
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)); // lw $3, 8($16)
            ctx->SetS32(6, (int)5177344);   // lui $6, 0x4F
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 15616));   // addiu $5, $5, 15616
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)); // lh $4, 16($3)
            ctx->SetS32(6, (int)(ctx->GetS32(6) + 15672));   // addiu $6, $6, 15672
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)); // lw $2, 20($3)
            ctx->SetS32(7, 219);   // addiu $7, $0, 219
            uint target = ctx->GetU32(2);   // jalr $2
            ctx->SetU64(31, 3858432UL);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));   // addu $4, $16, $4
            RuntimeDispatcher.CallIndirect(target, ctx, ram); // jalr via dispatcher
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $16, 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($sp)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));   // addiu $sp, $sp, 32
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    /// <summary>Recompiled from MIPS at 0x003AE010 (27 instructions)</summary>
    public static void sub_003AE010(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AE010, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));   // addiu $sp, $sp, -48
        ctx->SetS32(2, (int)5177344);   // lui $2, 0x4F
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); // sq $16, 32($sp)
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 17600));   // addiu $2, $2, 17600
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17)); // sq $17, 16($sp)
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0))); // or $16, $5, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31)); // sd $31, 0($sp)
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // or $17, $4, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, (uint)ctx->GetU32(2)); // sw $2, 8($17)
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 12));   // addiu $4, $17, 12
        ctx->SetU64(31, 3858496UL);   // jal 0x3A2478
        ctx->SetS32(5, 2);   // addiu $5, $0, 2
        sub_003A2478(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // or $4, $17, $0
        ctx->SetU64(31, 3858508UL);   // jal 0x3ACCC8
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $5, $0, $0
        sub_003ACCC8(ctx, ram);
        ctx->SetU64(16, (ulong)(ctx->GetU64(16) & 1UL)); // andi $16, $16, 1
        bool v51 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, (int)5439488);   // lui $2, 0x53
        if (!v51) // beqz $16, 0x3AE068
        {
            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // or $5, $17, $0
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956)); // lw $4, -26340($2)
            ctx->SetU64(31, 3858536UL);   // jal 0x3AD028
            ctx->SetS32(6, 36);
            sub_003AD028(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $16, 32($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $17, 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($sp)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));   // addiu $sp, $sp, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

};
