using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Fills the object at a0 with fixed keys, with no slot reset and no record update. The
        /// slots get 0xB4 from 0x4CC1F0, 0xBC from 0x4CB838 and 0xC0 from 0x4CB840, and 0xC4 gets
        /// 0x4C90D0 directly. It then sets flags and calls sub_0029C9E0; only a0 is read.
        /// </summary>
        public static void sub_002A7FA0(CpuContext* ctx, byte* ram)
        {
            // 2785184 is 0x2A7FA0, this routine's own address. A true result skips the body and
            // the frame.
            if (RuntimeDispatcher.CheckEntry(2785184, ctx, ram)) return;

            /* 002A7FA0  daddiu $29, $29, -0x40            daddiu sp, sp, -0x40    */ ctx->SetS32(29, ctx->GetS32(29) + -64);
            /* 002A7FA4  lui $2, 0x51                      lui v0, 0x51            */ ctx->SetS32(2, 5308416);
            /* 002A7FA8  sqc2 $vf16, 0x30($29)             sqc2 $vf16, 0X30(sp)    */ Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            /* 002A7FAC  lui $5, 0x4D                      lui a1, 0x4D            */ ctx->SetS32(5, 5046272);
            /* 002A7FB0  sqc2 $vf18, 0x10($29)             sqc2 $vf18, 0X10(sp)    */ Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            /* 002A7FB4  daddu $16, $4, $zero              daddu s0, a0, zero      */ ctx->SetU64(16, (ctx->GetU64(4)) + ((ulong)(0)));
            /* 002A7FB8  addiu $18, $2, 0x4D30             addiu s2, v0, 0x4D30    */ ctx->SetS32(18, ctx->GetS32(2) + 19760);
            /* 002A7FBC  sqc2 $vf17, 0x20($29)             sqc2 $vf17, 0X20(sp)    */ Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            /* 002A7FC0  addiu $5, $5, -0x3E10             addiu a1, a1, -0x3E10   */ ctx->SetS32(5, ctx->GetS32(5) + -15888);
            /* 002A7FC4  sd $31, ($29)                     sd ra, 0X0(sp)          */ Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            /* 002A7FC8  daddu $4, $18, $zero              daddu a0, s2, zero      */ ctx->SetU64(4, (ctx->GetU64(18)) + ((ulong)(0)));
            /* 002A7FCC  jal $0034A9E8                     jal 0X34A9E8            */ ctx->SetU64(31, 0x002A7FD4);
            /* 002A7FD0  addiu $17, $16, 0xB4              addiu s1, s0, 0xB4      */ ctx->SetS32(17, ctx->GetS32(16) + 180);
            // s2 = 0x510000 + 0x4D30 = 0x514D30 is set before the first call and serves as the
            // lookup base and, at the end, the record base. The key is 0x4D0000 - 0x3E10 =
            // 0x4CC1F0, and register 17 holds the slot address across the call.
            sub_0034A9E8(ctx, ram);
            {
                /* 002A7FD4  beq $2, $zero, 0x2a7fe0           beq v0, zero, 0X2A7FE0  */ bool _c = ctx->GetU64(2) == ctx->GetU64(0);
                /* 002A7FD8  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
                /* 002A7FDC  lw $5, 0x0($2)                    lw a1, 0X0(v0)          */ if (!_c) { ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2))); }
            }
            /* 002A7FE0  jal $00261738                     jal 0X261738            */ ctx->SetU64(31, 0x002A7FE8);
            /* 002A7FE4  daddu $4, $17, $zero              daddu a0, s1, zero      */ ctx->SetU64(4, (ctx->GetU64(17)) + ((ulong)(0)));
            // A zero result gives a1 = 0; otherwise the first word at the returned address goes
            // with the slot address in a0.
            sub_00261738(ctx, ram);

            /* 002A7FE8  addiu $17, $16, 0xBC              addiu s1, s0, 0xBC      */ ctx->SetS32(17, ctx->GetS32(16) + 188);
            /* 002A7FEC  lui $5, 0x4D                      lui a1, 0x4D            */ ctx->SetS32(5, 5046272);
            /* 002A7FF0  daddu $4, $18, $zero              daddu a0, s2, zero      */ ctx->SetU64(4, (ctx->GetU64(18)) + ((ulong)(0)));
            /* 002A7FF4  jal $0034A9E8                     jal 0X34A9E8            */ ctx->SetU64(31, 0x002A7FFC);
            /* 002A7FF8  addiu $5, $5, -0x47C8             addiu a1, a1, -0x47C8   */ ctx->SetS32(5, ctx->GetS32(5) + -18376);
            // The key is 0x4D0000 - 0x47C8 = 0x4CB838, for slot 0xBC.
            sub_0034A9E8(ctx, ram);
            {
                /* 002A7FFC  beq $2, $zero, 0x2a8008           beq v0, zero, 0X2A8008  */ bool _c = ctx->GetU64(2) == ctx->GetU64(0);
                /* 002A8000  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
                /* 002A8004  lw $5, 0x0($2)                    lw a1, 0X0(v0)          */ if (!_c) { ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2))); }
            }
            /* 002A8008  jal $00261738                     jal 0X261738            */ ctx->SetU64(31, 0x002A8010);
            /* 002A800C  daddu $4, $17, $zero              daddu a0, s1, zero      */ ctx->SetU64(4, (ctx->GetU64(17)) + ((ulong)(0)));
            sub_00261738(ctx, ram);

            /* 002A8010  addiu $17, $16, 0xC0              addiu s1, s0, 0xC0      */ ctx->SetS32(17, ctx->GetS32(16) + 192);
            /* 002A8014  lui $5, 0x4D                      lui a1, 0x4D            */ ctx->SetS32(5, 5046272);
            /* 002A8018  daddu $4, $18, $zero              daddu a0, s2, zero      */ ctx->SetU64(4, (ctx->GetU64(18)) + ((ulong)(0)));
            /* 002A801C  jal $0034A9E8                     jal 0X34A9E8            */ ctx->SetU64(31, 0x002A8024);
            /* 002A8020  addiu $5, $5, -0x47C0             addiu a1, a1, -0x47C0   */ ctx->SetS32(5, ctx->GetS32(5) + -18368);
            // The key is 0x4CB840, 8 bytes past the previous one, for slot 0xC0.
            sub_0034A9E8(ctx, ram);
            {
                /* 002A8024  beq $2, $zero, 0x2a8030           beq v0, zero, 0X2A8030  */ bool _c = ctx->GetU64(2) == ctx->GetU64(0);
                /* 002A8028  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
                /* 002A802C  lw $5, 0x0($2)                    lw a1, 0X0(v0)          */ if (!_c) { ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2))); }
            }
            /* 002A8030  jal $00261738                     jal 0X261738            */ ctx->SetU64(31, 0x002A8038);
            /* 002A8034  daddu $4, $17, $zero              daddu a0, s1, zero      */ ctx->SetU64(4, (ctx->GetU64(17)) + ((ulong)(0)));
            sub_00261738(ctx, ram);

            /* 002A8038  lui $5, 0x4D                      lui a1, 0x4D            */ ctx->SetS32(5, 5046272);
            /* 002A803C  addiu $4, $16, 0xC4               addiu a0, s0, 0xC4      */ ctx->SetS32(4, ctx->GetS32(16) + 196);
            /* 002A8040  jal $00261738                     jal 0X261738            */ ctx->SetU64(31, 0x002A8048);
            /* 002A8044  addiu $5, $5, -0x6F30             addiu a1, a1, -0x6F30   */ ctx->SetS32(5, ctx->GetS32(5) + -28464);
            // The address 0x4C90D0 is stored with no lookup, the same value the other two routines
            // use.
            sub_00261738(ctx, ram);

            /* 002A8048  addiu $3, $zero, 1                addiu v1, zero, 1       */ ctx->SetS32(3, 1);
            /* 002A804C  addiu $2, $zero, 2                addiu v0, zero, 2       */ ctx->SetS32(2, 2);
            /* 002A8050  sw $2, 0x88($16)                  sw v0, 0X88(s0)         */ Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(2));
            /* 002A8054  addiu $5, $16, 0x88               addiu a1, s0, 0x88      */ ctx->SetS32(5, ctx->GetS32(16) + 136);
            /* 002A8058  sw $3, 0x8C($16)                  sw v1, 0X8C(s0)         */ Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(3));
            /* 002A805C  sw $3, 0xA4($16)                  sw v1, 0XA4(s0)         */ Write32(ctx, ram, ctx->GetU32(16) + 164, ctx->GetU32(3));
            /* 002A8060  sw $3, 0xA8($16)                  sw v1, 0XA8(s0)         */ Write32(ctx, ram, ctx->GetU32(16) + 168, ctx->GetU32(3));
            /* 002A8064  sw $zero, 0x94($16)               sw zero, 0X94(s0)       */ Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(0));
            /* 002A8068  jal $0029C9E0                     jal 0X29C9E0            */ ctx->SetU64(31, 0x002A8070);
            /* 002A806C  lw $4, 0x1EC($18)                 lw a0, 0X1EC(s2)        */ ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(18) + 492));
            // These flags differ from the other two routines only at 0x8C, which is 1 here and 0
            // there. a0 is the record pointer reloaded from 0x514F1C.
            sub_0029C9E0(ctx, ram);

            /* 002A8070  lqc2 $vf16, 0x30($29)             lqc2 $vf16, 0X30(sp)    */ ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48));
            /* 002A8074  lqc2 $vf17, 0x20($29)             lqc2 $vf17, 0X20(sp)    */ ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32));
            /* 002A8078  lqc2 $vf18, 0x10($29)             lqc2 $vf18, 0X10(sp)    */ ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 16));
            /* 002A807C  ld $31, ($29)                     ld ra, 0X0(sp)          */ ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            /* 002A8080  jr $31                            jr ra                   */
            /* 002A8084  daddiu $29, $29, 0x40             daddiu sp, sp, 0x40     */ ctx->SetS32(29, ctx->GetS32(29) + 64);
            // OnReturn receives ra as restored from the frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
