using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated -- do not edit manually.
/// </summary>
public static partial class RecompiledFunctions
{
    public static unsafe void sub_00153680(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x153680, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -176);  // addiu $29, $29, -176
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));  // sq $18, 128($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));  // sq $21, 80($29)
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));  // move $18, $4 [delay]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));  // sq $16, 160($29)
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));  // move $21, $5 [delay]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));  // sq $17, 144($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));  // sq $19, 112($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));  // sq $20, 96($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));  // sq $22, 64($29)
        bool t0 = ctx->GetU64(18) == ctx->GetU64(0);  // beq $18, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));  // sd $31, 48($29)
        if (!t0) {
        ctx->SetS32(4, ctx->GetS32(29) + 16);  // addiu $4, $29, 16
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));  // move $5, $18
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 203);  // ldl $2, 203($18)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 196);  // ldr $2, 196($18)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);  // sdl $2, 7($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));  // sdr $2, 0($29)
        ctx->SetU64(31, 0x1536D0);  // lui $31, 21 [delay]
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));  // move $22, $0
        sub_00253ED0(ctx, ram);  // jal 0x253ed0
        ctx->SetU64(31, 0x1536D8);  // lui $31, 21 [delay]
        ctx->SetS32(4, ctx->GetS32(29) + 16);  // addiu $4, $29, 16
        sub_00248DB8(ctx, ram);  // jal 0x248db8
        bool t8 = ctx->GetS64(2) < 0L;  // bltz $2
        ctx->SetS32(4, ctx->GetS32(29) + 16);  // addiu $4, $29, 16
        if (!t8) {
        ctx->SetU64(31, 0x1536E8);  // lui $31, 21
        ctx->SetS32(17, 5308416);  // lui $17, 81 [delay]
        sub_00248DB8(ctx, ram);  // jal 0x248db8
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944416u));  // lw $4, -22880($17)
        ctx->SetU64(31, 0x1536F4);  // lui $31, 21
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // move $16, $2 [delay]
        sub_001E4378(ctx, ram);  // jal 0x1e4378
        ctx->SetS32(2, ctx->GetS32(2) + -1);  // addiu $2, $2, -1
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(16) ? 1UL : 0UL);  // slt $2, $2, $16
        bool t11 = !(ctx->GetU64(2) == ctx->GetU64(0));  // bne $2, $0
        ctx->SetS32(4, ctx->GetS32(29) + 16);  // addiu $4, $29, 16
        if (!t11) {
        ctx->SetU64(31, 0x15370C);  // lui $31, 21
        ctx->SetS32(4, ctx->GetS32(29) + 16);  // addiu $4, $29, 16
        sub_00248DC0(ctx, ram);  // jal 0x248dc0
        bool t14 = ctx->GetS64(2) < 0L;  // bltz $2
        ctx->SetS32(4, ctx->GetS32(29) + 16);  // addiu $4, $29, 16
        if (!t14) {
        ctx->SetU64(31, 0x15371C);  // lui $31, 21
        ctx->SetS32(4, ctx->GetS32(29) + 16);  // addiu $4, $29, 16
        sub_00248DC0(ctx, ram);  // jal 0x248dc0
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944416u));  // lw $4, -22880($17)
        ctx->SetU64(31, 0x153728);  // lui $31, 21
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // move $16, $2 [delay]
        sub_001E4380(ctx, ram);  // jal 0x1e4380
        ctx->SetS32(2, ctx->GetS32(2) + -1);  // addiu $2, $2, -1
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(16) ? 1UL : 0UL);  // slt $2, $2, $16
        ctx->SetU64(22, ctx->GetU64(2) ^ 1UL);  // xori $22, $2, 1
        ctx->SetS32(4, ctx->GetS32(29) + 16);  // addiu $4, $29, 16
        }  // end if
        }  // end if
        }  // end if
        ctx->SetU64(31, 0x153740);  // lui $31, 21
        ctx->SetS32(5, 2);  // addiu $5, $0, 2 [delay]
        sub_00248BE0(ctx, ram);  // jal 0x248be0
        ctx->SetU64(31, 0x153748);  // lui $31, 21
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $4, $18 [delay]
        sub_002535B0(ctx, ram);  // jal 0x2535b0
        bool t19 = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
        ctx->SetS32(16, 4784128);  // lui $16, 73 [delay]
        if (!t19) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));  // lw $2, 80($18)
        ctx->SetS32(3, 1);  // addiu $3, $0, 1
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 296));  // lh $4, 296($2)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 300));  // lw $5, 300($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9404, ctx->GetU32(3));  // sw $3, 9404($16)
        uint t23 = ctx->GetU32(5);
        ctx->SetU64(31, 0x15376C);  // lui $31, 21
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $4, $18, $4 [delay]
        RuntimeDispatcher.CallIndirect(t23, ctx, ram);  // jalr $5
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9404, ctx->GetU32(0));  // sw $0, 9404($16)
        }  // end if
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);  // ldl $2, 7($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));  // ldr $2, 0($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);  // sdl $2, 23($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);  // sdr $2, 16($29)
        ctx->SetS32(19, ctx->GetS32(29) + 32);  // addiu $19, $29, 32
        ctx->SetS32(4, -16);  // addiu $4, $0, -16
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 32, (ushort)ctx->GetU32(0));  // sh $0, 32($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));  // lw $3, 16($29)
        ctx->SetS32(20, ctx->GetS32(29) + 16);  // addiu $20, $29, 16
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));  // lw $2, 20($29)
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));  // and $3, $3, $4
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 34, (ushort)ctx->GetU32(0));  // sh $0, 34($29)
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));  // and $2, $2, $4
        ctx->SetU64(3, ctx->GetU64(3) | 8UL);  // ori $3, $3, 8
        ctx->SetU64(2, ctx->GetU64(2) | 8UL);  // ori $2, $2, 8
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));  // sw $3, 16($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(2));  // sw $2, 20($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));  // sw $0, 36($29)
        bool t26 = ctx->GetU64(21) == ctx->GetU64(0);  // beql $21, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));  // sw $0, 40($29) [likely-delay-slot]
        if (!t26) {
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(21) + 7);  // ldl $6, 7($21)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(21));  // ldr $6, 0($21)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8));  // lw $7, 8($21)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 39);  // sdl $6, 39($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 32);  // sdr $6, 32($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(7));  // sw $7, 40($29)
        }  // end if
        bool t27 = ctx->GetU64(18) == ctx->GetU64(0);  // beq $18, $0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $2, $0 [delay]
        if (!t27) {
        ctx->SetU64(31, 0x1537E8);  // lui $31, 21
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $4, $18
        sub_002535B0(ctx, ram);  // jal 0x2535b0
        bool t29 = !(ctx->GetU64(2) == ctx->GetU64(0));  // bne $2, $0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $2, $0 [delay]
        if (!t29) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 232));  // lw $2, 232($18)
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20));  // lh $3, 20($2)
        bool t30 = ctx->GetU64(3) == ctx->GetU64(0);  // beq $3, $0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $4, $18 [delay]
        if (!t30) {
        ctx->SetU64(31, 0x153808);  // lui $31, 21
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));  // move $5, $20
        sub_00153160(ctx, ram);  // jal 0x153160
        } else {
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));  // move $5, $20
        ctx->SetU64(31, 0x15381C);  // lui $31, 21
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));  // move $6, $19
        sub_00153260(ctx, ram);  // jal 0x153260
        }  // end if
        }  // end if
        }  // end if
        bool t35 = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $2, $0 [delay]
        if (t35) goto L_LOOP2_ep5;
        bool t36 = ctx->GetU64(22) == ctx->GetU64(0);  // beq $22, $0
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));  // lq $16, 160($29)
        if (t36) goto L_ret;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));  // lw $2, 4($19)
        bool t39 = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
        if (!t39) {
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));  // lw $17, 80($18)
        } else {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));  // lw $3, 80($18)
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));  // move $5, $20
        ctx->SetS32(6, 1);  // addiu $6, $0, 1 [delay]
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // move $7, $0
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 336));  // lh $4, 336($3)
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // move $8, $0
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 340));  // lw $2, 340($3)
        uint t48 = ctx->GetU32(2);
        ctx->SetU64(31, 0x15385C);  // lui $31, 21
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $4, $18, $4 [delay]
        RuntimeDispatcher.CallIndirect(t48, ctx, ram);  // jalr $2
        int t51 = 1;
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $4, $18 [delay]
        if (t51 != 0) goto L_LOOP1_ep5;
        }  // end if
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180));  // lw $4, 180($18)
        ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 336));  // lh $16, 336($17)
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19)));  // lh $5, 0($19)
        ctx->SetS32(17, ctx->GetS32(17) + 336);  // addiu $17, $17, 336
        ctx->SetU64(31, 0x15387C);  // lui $31, 21
        ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(16));  // addu $16, $18, $16
        sub_00255750(ctx, ram);  // jal 0x255750
        ctx->SetZ32(8, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 2));  // lhu $8, 2($19)
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // move $4, $16
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));  // lw $3, 4($17)
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));  // move $5, $20
        ctx->SetS32(8, (int)ctx->GetU32(8) << 16);  // sll $8, $8, 16
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));  // move $7, $2
        ctx->SetS32(8, ctx->GetS32(8) >> 16);  // sra $8, $8, 16
        uint t59 = ctx->GetU32(3);
        ctx->SetU64(31, 0x1538A0);  // lui $31, 21
        ctx->SetS32(6, 1);  // addiu $6, $0, 1 [delay]
        RuntimeDispatcher.CallIndirect(t59, ctx, ram);  // jalr $3
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $4, $18 [delay]
        L_LOOP1_ep5: ;
        ctx->SetU64(31, 0x1538AC);  // lui $31, 21
        ctx->SetS32(5, 1);  // addiu $5, $0, 1 [delay]
        sub_00153B50(ctx, ram);  // jal 0x153b50
        ctx->SetU64(31, 0x1538B4);  // lui $31, 21
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $4, $18 [delay]
        sub_001783C0(ctx, ram);  // jal 0x1783c0
        int t66 = 1;
        ctx->SetS32(2, 1);  // addiu $2, $0, 1 [delay]
        if (t66 != 0) goto L_LOOP2_ep5;
        }  // end if
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $2, $0
        L_LOOP2_ep5: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));  // lq $16, 160($29)
L_ret: ;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));  // lq $17, 144($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));  // lq $18, 128($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));  // lq $19, 112($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));  // lq $20, 96($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));  // lq $21, 80($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));  // lq $22, 64($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));  // ld $31, 48($29)
        ctx->SetS32(29, ctx->GetS32(29) + 176);  // jr $31 [delay] -> $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001538E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1538E8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);  // addiu $29, $29, -96
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));  // sq $17, 64($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));  // sq $18, 48($29)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // move $17, $4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));  // sq $16, 80($29)
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));  // move $18, $5 [delay]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));  // sq $19, 32($29)
        bool t0 = ctx->GetU64(18) == ctx->GetU64(0);  // beq $18, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));  // sd $31, 16($29)
        if (!t0) {
        ctx->SetS32(4, ctx->GetS32(18) + 132);  // addiu $4, $18, 132
        ctx->SetS32(5, 1);  // addiu $5, $0, 1
        ctx->SetU64(31, 0x15391C);  // lui $31, 21 [delay]
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));  // move $19, $4
        sub_00215868(ctx, ram);  // jal 0x215868
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));  // lh $3, 0($2)
        bool t4 = ctx->GetU64(3) == ctx->GetU64(17);  // beq $3, $17
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));  // lq $16, 80($29) [delay]
        if (t4) goto L_LOOP2_ep6;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 203);  // ldl $2, 203($18)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 196);  // ldr $2, 196($18)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);  // sdl $2, 7($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));  // sdr $2, 0($29)
        ctx->SetU64(31, 0x153940);  // lui $31, 21
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $4, $18 [delay]
        sub_002535B0(ctx, ram);  // jal 0x2535b0
        bool t10 = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));  // move $16, $0 [delay]
        if (t10) goto L_LOOP1_ep6;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));  // lw $2, 80($18)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 296));  // lh $4, 296($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 300));  // lw $3, 300($2)
        uint t13 = ctx->GetU32(3);
        ctx->SetU64(31, 0x15395C);  // lui $31, 21
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $4, $18, $4 [delay]
        RuntimeDispatcher.CallIndirect(t13, ctx, ram);  // jalr $3
        int t15 = 1;
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));  // move $16, $0
        if (t15 != 0) goto L_LOOP1_ep6;
        L_LOOP0_ep6: ;
        ctx->SetS32(5, 1);  // addiu $5, $0, 1
        ctx->SetS32(16, ctx->GetS32(16) + 1);  // addiu $16, $16, 1 [delay]
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 288));  // lh $4, 288($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 292));  // lw $3, 292($2)
        uint t20 = ctx->GetU32(3);
        ctx->SetU64(31, 0x153980);  // lui $31, 21
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $4, $18, $4 [delay]
        RuntimeDispatcher.CallIndirect(t20, ctx, ram);  // jalr $3
        L_LOOP1_ep6: ;
        ctx->SetU64(2, ctx->GetS64(16) < 8L ? 1UL : 0UL);  // slti $2, $16, 8
        bool t215 = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));  // move $4, $19 [delay]
        if (!t215) {
        ctx->SetU64(31, 0x153994);  // lui $31, 21
        ctx->SetS32(5, 1);  // addiu $5, $0, 1
        sub_00215868(ctx, ram);  // jal 0x215868
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));  // lh $3, 0($2)
        bool t23 = ctx->GetU64(3) == ctx->GetU64(17);  // beq $3, $17
        if (!t23) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));  // lw $2, 80($18)
        goto L_LOOP0_ep6;
        }
        }
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));  // lw $16, 80($18)
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $4, $18
        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 304));  // lh $17, 304($16)
        ctx->SetS32(16, ctx->GetS32(16) + 304);  // addiu $16, $16, 304
        ctx->SetU64(31, 0x1539B8);  // lui $31, 21
        ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(17));  // addu $17, $18, $17 [delay]
        sub_00253EC0(ctx, ram);  // jal 0x253ec0
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));  // lw $3, 4($16)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $4, $17
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));  // move $6, $2
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // move $5, $29
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // move $7, $0
        uint t39 = ctx->GetU32(3);
        ctx->SetU64(31, 0x1539D4);  // lui $31, 21
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // move $8, $0 [delay]
        RuntimeDispatcher.CallIndirect(t39, ctx, ram);  // jalr $3
        bool t40 = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // move $4, $18 [delay]
        if (!t40) {
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));  // lw $16, 80($18)
        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 312));  // lh $17, 312($16)
        ctx->SetS32(16, ctx->GetS32(16) + 312);  // addiu $16, $16, 312
        ctx->SetU64(31, 0x1539F0);  // lui $31, 21
        ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(17));  // addu $17, $18, $17 [delay]
        sub_00253EC0(ctx, ram);  // jal 0x253ec0
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));  // lw $3, 4($16)
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move $4, $17
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));  // move $6, $2
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // move $5, $29
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // move $7, $0
        uint t47 = ctx->GetU32(3);
        ctx->SetU64(31, 0x153A0C);  // lui $31, 21
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // move $8, $0 [delay]
        RuntimeDispatcher.CallIndirect(t47, ctx, ram);  // jalr $3
        }  // end if
        }  // end if
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));  // lq $16, 80($29)
        L_LOOP2_ep6: ;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));  // lq $17, 64($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));  // lq $18, 48($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq $19, 32($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));  // ld $31, 16($29)
        ctx->SetS32(29, ctx->GetS32(29) + 96);  // jr $31 [delay] -> $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

} // class RecompiledFunctions
