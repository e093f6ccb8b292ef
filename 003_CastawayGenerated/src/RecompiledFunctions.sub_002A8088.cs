using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Resets the four slots of the object at a0 and updates the shared record in the same way
        /// as sub_002A7DB0, with no mode argument. It then calls sub_002BD978 with the object,
        /// fills the slots from fixed keys, and sets the same flags as sub_002A7DB0.
        /// </summary>
        public static void sub_002A8088(CpuContext* ctx, byte* ram)
        {
            // 2785416 is 0x2A8088, this routine's own address. A true result skips the body and
            // the frame.
            if (RuntimeDispatcher.CheckEntry(2785416, ctx, ram)) return;

            /* 002A8088  daddiu $29, $29, -0x40            daddiu sp, sp, -0x40    */ ctx->SetS32(29, ctx->GetS32(29) + -64);
            /* 002A808C  lui $6, 0xFFFF                    lui a2, 0xFFFF          */ ctx->SetS32(6, -65536);
            /* 002A8090  sqc2 $vf16, 0x30($29)             sqc2 $vf16, 0X30(sp)    */ Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            /* 002A8094  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
            /* 002A8098  daddu $16, $4, $zero              daddu s0, a0, zero      */ ctx->SetU64(16, (ctx->GetU64(4)) + ((ulong)(0)));
            /* 002A809C  sqc2 $vf17, 0x20($29)             sqc2 $vf17, 0X20(sp)    */ Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            /* 002A80A0  sqc2 $vf18, 0x10($29)             sqc2 $vf18, 0X10(sp)    */ Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            /* 002A80A4  addiu $4, $16, 0xB4               addiu a0, s0, 0xB4      */ ctx->SetS32(4, ctx->GetS32(16) + 180);
            /* 002A80A8  sd $31, ($29)                     sd ra, 0X0(sp)          */ Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            /* 002A80AC  jal $0025EC88                     jal 0X25EC88            */ ctx->SetU64(31, 0x002A80B4);
            /* 002A80B0  ori $6, $6, 0xFFFF                ori a2, a2, 0xFFFF      */ ctx->SetU64(6, (ctx->GetU64(6)) | ((ulong)(65535)));
            // a2 becomes all ones, 0xFFFFFFFFFFFFFFFF, through lui plus ori, and a1 is zero. Both
            // are rebuilt before every reset because argument registers are not kept across calls.
            sub_0025EC88(ctx, ram);

            /* 002A80B4  lui $6, 0xFFFF                    lui a2, 0xFFFF          */ ctx->SetS32(6, -65536);
            /* 002A80B8  addiu $4, $16, 0xBC               addiu a0, s0, 0xBC      */ ctx->SetS32(4, ctx->GetS32(16) + 188);
            /* 002A80BC  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
            /* 002A80C0  jal $0025EC88                     jal 0X25EC88            */ ctx->SetU64(31, 0x002A80C8);
            /* 002A80C4  ori $6, $6, 0xFFFF                ori a2, a2, 0xFFFF      */ ctx->SetU64(6, (ctx->GetU64(6)) | ((ulong)(65535)));
            sub_0025EC88(ctx, ram);

            /* 002A80C8  lui $6, 0xFFFF                    lui a2, 0xFFFF          */ ctx->SetS32(6, -65536);
            /* 002A80CC  addiu $4, $16, 0xC0               addiu a0, s0, 0xC0      */ ctx->SetS32(4, ctx->GetS32(16) + 192);
            /* 002A80D0  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
            /* 002A80D4  jal $0025EC88                     jal 0X25EC88            */ ctx->SetU64(31, 0x002A80DC);
            /* 002A80D8  ori $6, $6, 0xFFFF                ori a2, a2, 0xFFFF      */ ctx->SetU64(6, (ctx->GetU64(6)) | ((ulong)(65535)));
            sub_0025EC88(ctx, ram);

            /* 002A80DC  lui $6, 0xFFFF                    lui a2, 0xFFFF          */ ctx->SetS32(6, -65536);
            /* 002A80E0  addiu $4, $16, 0xC4               addiu a0, s0, 0xC4      */ ctx->SetS32(4, ctx->GetS32(16) + 196);
            /* 002A80E4  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
            /* 002A80E8  jal $0025EC88                     jal 0X25EC88            */ ctx->SetU64(31, 0x002A80F0);
            /* 002A80EC  ori $6, $6, 0xFFFF                ori a2, a2, 0xFFFF      */ ctx->SetU64(6, (ctx->GetU64(6)) | ((ulong)(65535)));
            sub_0025EC88(ctx, ram);

            /* 002A80F0  lui $3, 0x51                      lui v1, 0x51            */ ctx->SetS32(3, 5308416);
            /* 002A80F4  addiu $4, $zero, 3                addiu a0, zero, 3       */ ctx->SetS32(4, 3);
            /* 002A80F8  daddu $17, $3, $zero              daddu s1, v1, zero      */ ctx->SetU64(17, (ctx->GetU64(3)) + ((ulong)(0)));
            /* 002A80FC  addiu $3, $3, 0x4D30              addiu v1, v1, 0x4D30    */ ctx->SetS32(3, ctx->GetS32(3) + 19760);
            /* 002A8100  lw $3, 0x1EC($3)                  lw v1, 0X1EC(v1)        */ ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(3) + 492));
            /* 002A8104  lw $2, 0x14C($3)                  lw v0, 0X14C(v1)        */ ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 332));
            /* 002A8108  beq $2, $4, 0x2a8120              beq v0, a0, 0X2A8120    */ bool _b = ctx->GetU64(2) == ctx->GetU64(4);
            /* 002A810C  lui $4, 0x4D                      lui a0, 0x4D            */ ctx->SetS32(4, 5046272);
            // Only a 0x14C field of exactly 3 takes the update path. There, 0x138 is cleared only
            // when 0xC8 is zero, 0x130 and 0x134 are cleared, and 0x14C becomes 4.
            if (!_b)
            {
                /* 002A8110  jal $002BAE68                     jal 0X2BAE68            */ ctx->SetU64(31, 0x002A8118);
                /* 002A8114  addiu $4, $4, -0x5748             addiu a0, a0, -0x5748   */ ctx->SetS32(4, ctx->GetS32(4) + -22344);
                // a0 is 0x4CA8B8. Both paths end by setting a0 back to the object, which
                // sub_002BD978 receives.
                sub_002BAE68(ctx, ram);
                /* 002A8118  beq $zero, $zero, 0x2a8140        beq zero, zero, 0X2A8140 */
                /* 002A811C  daddu $4, $16, $zero              daddu a0, s0, zero      */ ctx->SetU64(4, (ctx->GetU64(16)) + ((ulong)(0)));
            }
            else
            {
                /* 002A8120  lw $2, 0xC8($3)                   lw v0, 0XC8(v1)         */ ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 200));
                /* 002A8124  beql $2, $zero, 0x2a812c          beql v0, zero, 0X2A812C */ if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    /* 002A8128  sw $zero, 0x138($3)               sw zero, 0X138(v1)      */ Write32(ctx, ram, ctx->GetU32(3) + 312, ctx->GetU32(0));
                }
                /* 002A812C  addiu $2, $zero, 4                addiu v0, zero, 4       */ ctx->SetS32(2, 4);
                /* 002A8130  sw $zero, 0x130($3)               sw zero, 0X130(v1)      */ Write32(ctx, ram, ctx->GetU32(3) + 304, ctx->GetU32(0));
                /* 002A8134  sw $2, 0x14C($3)                  sw v0, 0X14C(v1)        */ Write32(ctx, ram, ctx->GetU32(3) + 332, ctx->GetU32(2));
                /* 002A8138  sw $zero, 0x134($3)               sw zero, 0X134(v1)      */ Write32(ctx, ram, ctx->GetU32(3) + 308, ctx->GetU32(0));
                /* 002A813C  daddu $4, $16, $zero              daddu a0, s0, zero      */ ctx->SetU64(4, (ctx->GetU64(16)) + ((ulong)(0)));
            }

            /* 002A8140  jal $002BD978                     jal 0X2BD978            */ ctx->SetU64(31, 0x002A8148);
            /* 002A8144  addiu $18, $17, 0x4D30            addiu s2, s1, 0x4D30    */ ctx->SetS32(18, ctx->GetS32(17) + 19760);
            // The delay slot sets s2 = 0x510000 + 0x4D30 = 0x514D30 before the call. This call
            // runs while the four slots still hold their reset values, before any of them is
            // filled.
            sub_002BD978(ctx, ram);

            /* 002A8148  addiu $17, $16, 0xB4              addiu s1, s0, 0xB4      */ ctx->SetS32(17, ctx->GetS32(16) + 180);
            /* 002A814C  lui $5, 0x4D                      lui a1, 0x4D            */ ctx->SetS32(5, 5046272);
            /* 002A8150  daddu $4, $18, $zero              daddu a0, s2, zero      */ ctx->SetU64(4, (ctx->GetU64(18)) + ((ulong)(0)));
            /* 002A8154  jal $0034A9E8                     jal 0X34A9E8            */ ctx->SetU64(31, 0x002A815C);
            /* 002A8158  addiu $5, $5, -0x3DE8             addiu a1, a1, -0x3DE8   */ ctx->SetS32(5, ctx->GetS32(5) + -15848);
            // Register 17 is reused for slot addresses. The key is 0x4D0000 - 0x3DE8 = 0x4CC218,
            // for slot 0xB4.
            sub_0034A9E8(ctx, ram);
            {
                /* 002A815C  beq $2, $zero, 0x2a8168           beq v0, zero, 0X2A8168  */ bool _c = ctx->GetU64(2) == ctx->GetU64(0);
                /* 002A8160  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
                /* 002A8164  lw $5, 0x0($2)                    lw a1, 0X0(v0)          */ if (!_c) { ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2))); }
            }
            /* 002A8168  jal $00261738                     jal 0X261738            */ ctx->SetU64(31, 0x002A8170);
            /* 002A816C  daddu $4, $17, $zero              daddu a0, s1, zero      */ ctx->SetU64(4, (ctx->GetU64(17)) + ((ulong)(0)));
            // A zero lookup result gives a1 = 0; otherwise the first word at the returned address
            // is passed.
            sub_00261738(ctx, ram);

            /* 002A8170  addiu $17, $16, 0xBC              addiu s1, s0, 0xBC      */ ctx->SetS32(17, ctx->GetS32(16) + 188);
            /* 002A8174  lui $5, 0x4D                      lui a1, 0x4D            */ ctx->SetS32(5, 5046272);
            /* 002A8178  daddu $4, $18, $zero              daddu a0, s2, zero      */ ctx->SetU64(4, (ctx->GetU64(18)) + ((ulong)(0)));
            /* 002A817C  jal $0034A9E8                     jal 0X34A9E8            */ ctx->SetU64(31, 0x002A8184);
            /* 002A8180  addiu $5, $5, -0x47C8             addiu a1, a1, -0x47C8   */ ctx->SetS32(5, ctx->GetS32(5) + -18376);
            // The key is 0x4CB838 for slot 0xBC, the same key sub_002A7FA0 uses.
            sub_0034A9E8(ctx, ram);
            {
                /* 002A8184  beq $2, $zero, 0x2a8190           beq v0, zero, 0X2A8190  */ bool _c = ctx->GetU64(2) == ctx->GetU64(0);
                /* 002A8188  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
                /* 002A818C  lw $5, 0x0($2)                    lw a1, 0X0(v0)          */ if (!_c) { ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2))); }
            }
            /* 002A8190  jal $00261738                     jal 0X261738            */ ctx->SetU64(31, 0x002A8198);
            /* 002A8194  daddu $4, $17, $zero              daddu a0, s1, zero      */ ctx->SetU64(4, (ctx->GetU64(17)) + ((ulong)(0)));
            sub_00261738(ctx, ram);

            /* 002A8198  addiu $17, $16, 0xC0              addiu s1, s0, 0xC0      */ ctx->SetS32(17, ctx->GetS32(16) + 192);
            /* 002A819C  lui $5, 0x4D                      lui a1, 0x4D            */ ctx->SetS32(5, 5046272);
            /* 002A81A0  daddu $4, $18, $zero              daddu a0, s2, zero      */ ctx->SetU64(4, (ctx->GetU64(18)) + ((ulong)(0)));
            /* 002A81A4  jal $0034A9E8                     jal 0X34A9E8            */ ctx->SetU64(31, 0x002A81AC);
            /* 002A81A8  addiu $5, $5, -0x47C0             addiu a1, a1, -0x47C0   */ ctx->SetS32(5, ctx->GetS32(5) + -18368);
            // The key is 0x4CB840 for slot 0xC0.
            sub_0034A9E8(ctx, ram);
            {
                /* 002A81AC  beq $2, $zero, 0x2a81b8           beq v0, zero, 0X2A81B8  */ bool _c = ctx->GetU64(2) == ctx->GetU64(0);
                /* 002A81B0  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
                /* 002A81B4  lw $5, 0x0($2)                    lw a1, 0X0(v0)          */ if (!_c) { ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2))); }
            }
            /* 002A81B8  jal $00261738                     jal 0X261738            */ ctx->SetU64(31, 0x002A81C0);
            /* 002A81BC  daddu $4, $17, $zero              daddu a0, s1, zero      */ ctx->SetU64(4, (ctx->GetU64(17)) + ((ulong)(0)));
            sub_00261738(ctx, ram);

            /* 002A81C0  lui $5, 0x4D                      lui a1, 0x4D            */ ctx->SetS32(5, 5046272);
            /* 002A81C4  addiu $4, $16, 0xC4               addiu a0, s0, 0xC4      */ ctx->SetS32(4, ctx->GetS32(16) + 196);
            /* 002A81C8  jal $00261738                     jal 0X261738            */ ctx->SetU64(31, 0x002A81D0);
            /* 002A81CC  addiu $5, $5, -0x6F30             addiu a1, a1, -0x6F30   */ ctx->SetS32(5, ctx->GetS32(5) + -28464);
            // Slot 0xC4 gets 0x4C90D0 directly.
            sub_00261738(ctx, ram);

            /* 002A81D0  addiu $3, $zero, 1                addiu v1, zero, 1       */ ctx->SetS32(3, 1);
            /* 002A81D4  addiu $2, $zero, 2                addiu v0, zero, 2       */ ctx->SetS32(2, 2);
            /* 002A81D8  sw $2, 0x88($16)                  sw v0, 0X88(s0)         */ Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(2));
            /* 002A81DC  addiu $5, $16, 0x88               addiu a1, s0, 0x88      */ ctx->SetS32(5, ctx->GetS32(16) + 136);
            /* 002A81E0  sw $3, 0xA8($16)                  sw v1, 0XA8(s0)         */ Write32(ctx, ram, ctx->GetU32(16) + 168, ctx->GetU32(3));
            /* 002A81E4  sw $3, 0xA4($16)                  sw v1, 0XA4(s0)         */ Write32(ctx, ram, ctx->GetU32(16) + 164, ctx->GetU32(3));
            /* 002A81E8  sw $zero, 0x8C($16)               sw zero, 0X8C(s0)       */ Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(0));
            /* 002A81EC  sw $zero, 0x94($16)               sw zero, 0X94(s0)       */ Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(0));
            /* 002A81F0  jal $0029C9E0                     jal 0X29C9E0            */ ctx->SetU64(31, 0x002A81F8);
            /* 002A81F4  lw $4, 0x1EC($18)                 lw a0, 0X1EC(s2)        */ ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(18) + 492));
            // The flags match sub_002A7DB0: 0x88 = 2, 0xA4 = 0xA8 = 1, 0x8C = 0x94 = 0. a0 reloads
            // the record pointer from 0x514F1C.
            sub_0029C9E0(ctx, ram);

            /* 002A81F8  lqc2 $vf16, 0x30($29)             lqc2 $vf16, 0X30(sp)    */ ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48));
            /* 002A81FC  lqc2 $vf17, 0x20($29)             lqc2 $vf17, 0X20(sp)    */ ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32));
            /* 002A8200  lqc2 $vf18, 0x10($29)             lqc2 $vf18, 0X10(sp)    */ ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 16));
            /* 002A8204  ld $31, ($29)                     ld ra, 0X0(sp)          */ ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            /* 002A8208  jr $31                            jr ra                   */
            /* 002A820C  daddiu $29, $29, 0x40             daddiu sp, sp, 0x40     */ ctx->SetS32(29, ctx->GetS32(29) + 64);
            // OnReturn receives ra as restored from the frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
