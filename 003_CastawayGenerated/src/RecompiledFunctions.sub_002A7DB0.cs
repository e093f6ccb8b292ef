using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Sets up the object at a0 for the mode in a1. It resets slots 0xB4, 0xBC, 0xC0 and 0xC4,
        /// then moves field 0x14C of the shared record from 3 to 4 or else calls sub_002BAE68. It
        /// fills the slots, writes flags from 0x88 to 0xA8, and passes the object's 0x88 block to
        /// sub_0029C9E0. a0 and a1 are copied to registers 16 and 17 first because the calls may
        /// overwrite argument registers.
        /// </summary>
        public static void sub_002A7DB0(CpuContext* ctx, byte* ram)
        {
            // 2784688 is 0x2A7DB0, this routine's own address. When the check returns true the
            // whole body is skipped, frame setup included, so nothing needs undoing.
            if (RuntimeDispatcher.CheckEntry(2784688, ctx, ram)) return;

            /* 002A7DB0  daddiu $29, $29, -0x40            daddiu sp, sp, -0x40    */ ctx->SetS32(29, ctx->GetS32(29) + -64);
            /* 002A7DB4  lui $6, 0xFFFF                    lui a2, 0xFFFF          */ ctx->SetS32(6, -65536);
            /* 002A7DB8  sqc2 $vf16, 0x30($29)             sqc2 $vf16, 0X30(sp)    */ Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            /* 002A7DBC  ori $6, $6, 0xFFFF                ori a2, a2, 0xFFFF      */ ctx->SetU64(6, (ctx->GetU64(6)) | ((ulong)(65535)));
            /* 002A7DC0  sqc2 $vf17, 0x20($29)             sqc2 $vf17, 0X20(sp)    */ Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            /* 002A7DC4  daddu $16, $4, $zero              daddu s0, a0, zero      */ ctx->SetU64(16, (ctx->GetU64(4)) + ((ulong)(0)));
            /* 002A7DC8  daddu $17, $5, $zero              daddu s1, a1, zero      */ ctx->SetU64(17, (ctx->GetU64(5)) + ((ulong)(0)));
            /* 002A7DCC  sqc2 $vf18, 0x10($29)             sqc2 $vf18, 0X10(sp)    */ Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            /* 002A7DD0  sd $31, ($29)                     sd ra, 0X0(sp)          */ Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            /* 002A7DD4  addiu $4, $16, 0xB4               addiu a0, s0, 0xB4      */ ctx->SetS32(4, ctx->GetS32(16) + 180);
            /* 002A7DD8  jal $0025EC88                     jal 0X25EC88            */ ctx->SetU64(31, 0x002A7DE0);
            /* 002A7DDC  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
            // The 64-byte frame holds ra at 0 and vector registers 16 to 18 at 0x10, 0x20 and
            // 0x30; the restores before returning must use the same offsets. a2 ends up as
            // 0xFFFFFFFFFFFFFFFF: lui sign-extends 0xFFFF0000 to 64 bits and ori fills the low
            // half. A delay-slot instruction is emitted ahead of its call because the callee reads
            // its result.
            sub_0025EC88(ctx, ram);

            /* 002A7DE0  lui $6, 0xFFFF                    lui a2, 0xFFFF          */ ctx->SetS32(6, -65536);
            /* 002A7DE4  addiu $4, $16, 0xBC               addiu a0, s0, 0xBC      */ ctx->SetS32(4, ctx->GetS32(16) + 188);
            /* 002A7DE8  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
            /* 002A7DEC  jal $0025EC88                     jal 0X25EC88            */ ctx->SetU64(31, 0x002A7DF4);
            /* 002A7DF0  ori $6, $6, 0xFFFF                ori a2, a2, 0xFFFF      */ ctx->SetU64(6, (ctx->GetU64(6)) | ((ulong)(65535)));
            // a1 and a2 are rebuilt before each reset because argument registers are not kept
            // across calls. The slots are 4 bytes apart except for a gap at 0xB8, which is not
            // reset here.
            sub_0025EC88(ctx, ram);

            /* 002A7DF4  lui $6, 0xFFFF                    lui a2, 0xFFFF          */ ctx->SetS32(6, -65536);
            /* 002A7DF8  addiu $4, $16, 0xC0               addiu a0, s0, 0xC0      */ ctx->SetS32(4, ctx->GetS32(16) + 192);
            /* 002A7DFC  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
            /* 002A7E00  jal $0025EC88                     jal 0X25EC88            */ ctx->SetU64(31, 0x002A7E08);
            /* 002A7E04  ori $6, $6, 0xFFFF                ori a2, a2, 0xFFFF      */ ctx->SetU64(6, (ctx->GetU64(6)) | ((ulong)(65535)));
            sub_0025EC88(ctx, ram);

            /* 002A7E08  lui $6, 0xFFFF                    lui a2, 0xFFFF          */ ctx->SetS32(6, -65536);
            /* 002A7E0C  addiu $4, $16, 0xC4               addiu a0, s0, 0xC4      */ ctx->SetS32(4, ctx->GetS32(16) + 196);
            /* 002A7E10  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
            /* 002A7E14  jal $0025EC88                     jal 0X25EC88            */ ctx->SetU64(31, 0x002A7E1C);
            /* 002A7E18  ori $6, $6, 0xFFFF                ori a2, a2, 0xFFFF      */ ctx->SetU64(6, (ctx->GetU64(6)) | ((ulong)(65535)));
            // v1 becomes the word at 0x510000 + 0x4D30 + 0x1EC = 0x514F1C, the shared record's
            // address. s2 keeps 0x510000 as a base for later.
            sub_0025EC88(ctx, ram);

            /* 002A7E1C  lui $3, 0x51                      lui v1, 0x51            */ ctx->SetS32(3, 5308416);
            /* 002A7E20  addiu $4, $zero, 3                addiu a0, zero, 3       */ ctx->SetS32(4, 3);
            /* 002A7E24  daddu $18, $3, $zero              daddu s2, v1, zero      */ ctx->SetU64(18, (ctx->GetU64(3)) + ((ulong)(0)));
            /* 002A7E28  addiu $3, $3, 0x4D30              addiu v1, v1, 0x4D30    */ ctx->SetS32(3, ctx->GetS32(3) + 19760);
            /* 002A7E2C  lw $3, 0x1EC($3)                  lw v1, 0X1EC(v1)        */ ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(3) + 492));
            /* 002A7E30  lw $2, 0x14C($3)                  lw v0, 0X14C(v1)        */ ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 332));
            /* 002A7E34  beq $2, $4, 0x2a7e4c              beq v0, a0, 0X2A7E4C    */ bool _b = ctx->GetU64(2) == ctx->GetU64(4);
            /* 002A7E38  lui $4, 0x4D                      lui a0, 0x4D            */ ctx->SetS32(4, 5046272);
            // Only a 0x14C field of exactly 3 takes the update path. In that path, beql runs its
            // delay-slot store only when the branch is taken, so 0x138 is cleared only when 0xC8
            // is zero. 0x130 and 0x134 are then cleared and 0x14C becomes 4, so a second call
            // takes this branch.
            if (!_b)
            {
                /* 002A7E3C  jal $002BAE68                     jal 0X2BAE68            */ ctx->SetU64(31, 0x002A7E44);
                /* 002A7E40  addiu $4, $4, -0x5748             addiu a0, a0, -0x5748   */ ctx->SetS32(4, ctx->GetS32(4) + -22344);
                // a0 is 0x4D0000 - 0x5748 = 0x4CA8B8, and the record is left unchanged. Both paths
                // set v0 to 1 so the mode test below compares against 1.
                sub_002BAE68(ctx, ram);
                /* 002A7E44  beq $zero, $zero, 0x2a7e6c        beq zero, zero, 0X2A7E6C */
                /* 002A7E48  addiu $2, $zero, 1                addiu v0, zero, 1       */ ctx->SetS32(2, 1);
            }
            else
            {
                /* 002A7E4C  lw $2, 0xC8($3)                   lw v0, 0XC8(v1)         */ ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 200));
                /* 002A7E50  beql $2, $zero, 0x2a7e58          beql v0, zero, 0X2A7E58 */ if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    /* 002A7E54  sw $zero, 0x138($3)               sw zero, 0X138(v1)      */ Write32(ctx, ram, ctx->GetU32(3) + 312, ctx->GetU32(0));
                }
                /* 002A7E58  addiu $2, $zero, 4                addiu v0, zero, 4       */ ctx->SetS32(2, 4);
                /* 002A7E5C  sw $zero, 0x130($3)               sw zero, 0X130(v1)      */ Write32(ctx, ram, ctx->GetU32(3) + 304, ctx->GetU32(0));
                /* 002A7E60  sw $2, 0x14C($3)                  sw v0, 0X14C(v1)        */ Write32(ctx, ram, ctx->GetU32(3) + 332, ctx->GetU32(2));
                /* 002A7E64  sw $zero, 0x134($3)               sw zero, 0X134(v1)      */ Write32(ctx, ram, ctx->GetU32(3) + 308, ctx->GetU32(0));
                /* 002A7E68  addiu $2, $zero, 1                addiu v0, zero, 1       */ ctx->SetS32(2, 1);
            }

            /* 002A7E6C  beq $17, $2, 0x2a7ea8             beq s1, v0, 0X2A7EA8    */ bool _d = ctx->GetU64(17) == ctx->GetU64(2);
            /* 002A7E70  slti $2, $17, 2                   slti v0, s1, 2          */ ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(17))) < ((long)(2)) ? 1UL : 0UL));
            // These flags join the mode paths to the two shared lookup blocks at 0x2A7EB4 and
            // 0x2A7ED8; at most one of them is set.
            bool _callAtEB4 = false;
            bool _callAtED8 = false;
            // The mode picks the key for slot 0xB4. Mode 0 uses 0x4D0000 - 0x3E78 = 0x4CC188, mode
            // 1 uses 0x4CC1A0 and mode 2 uses 0x4CC1C0. Negative modes and modes above 2 skip the
            // lookup, so slot 0xB4 keeps the value from the reset.
            if (!_d)
            {
                /* 002A7E74  beq $2, $zero, 0x2a7e8c           beq v0, zero, 0X2A7E8C  */ bool _e = ctx->GetU64(2) == ctx->GetU64(0);
                /* 002A7E78  addiu $2, $zero, 2                addiu v0, zero, 2       */ ctx->SetS32(2, 2);
                // v0 holds the signed slti result, 1 when the mode is below 2. A negative mode
                // therefore enters here, fails the zero test and falls to the skip.
                if (!_e)
                {
                    /* 002A7E7C  beq $17, $zero, 0x2a7e9c          beq s1, zero, 0X2A7E9C  */ if (ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        /* 002A7E80  lui $5, 0x4D                      lui a1, 0x4D            */ ctx->SetS32(5, 5046272);
                        /* 002A7E9C  addiu $4, $18, 0x4D30             addiu a0, s2, 0x4D30    */ ctx->SetS32(4, ctx->GetS32(18) + 19760);
                        /* 002A7EA0  beq $zero, $zero, 0x2a7eb4        beq zero, zero, 0X2A7EB4 */
                        /* 002A7EA4  addiu $5, $5, -0x3E78             addiu a1, a1, -0x3E78   */ ctx->SetS32(5, ctx->GetS32(5) + -15992);
                        // Every path adds 0x4D30 to s2 exactly once before 0x2A7F00, giving
                        // 0x514D30. The lookups and the final record load below depend on that
                        // value.
                        _callAtEB4 = true;
                    }
                    else
                    {
                        /* 002A7E84  beq $zero, $zero, 0x2a7f00        beq zero, zero, 0X2A7F00 */
                        /* 002A7E88  addiu $18, $18, 0x4D30            addiu s2, s2, 0x4D30    */ ctx->SetS32(18, ctx->GetS32(18) + 19760);
                    }
                }
                /* 002A7E8C  beq $17, $2, 0x2a7ed8             beq s1, v0, 0X2A7ED8    */ else if (ctx->GetU64(17) == ctx->GetU64(2))
                {
                    /* 002A7E90  lui $5, 0x4D                      lui a1, 0x4D            */ ctx->SetS32(5, 5046272);
                    // a1 has only its upper half here. The low part, -0x3E40, is added at 0x2A7EDC
                    // inside the shared block, giving 0x4CC1C0.
                    _callAtED8 = true;
                }
                else
                {
                    /* 002A7E94  beq $zero, $zero, 0x2a7f00        beq zero, zero, 0X2A7F00 */
                    /* 002A7E98  addiu $18, $18, 0x4D30            addiu s2, s2, 0x4D30    */ ctx->SetS32(18, ctx->GetS32(18) + 19760);
                }
            }
            else
            {
                /* 002A7EA8  lui $5, 0x4D                      lui a1, 0x4D            */ ctx->SetS32(5, 5046272);
                /* 002A7EAC  addiu $4, $18, 0x4D30             addiu a0, s2, 0x4D30    */ ctx->SetS32(4, ctx->GetS32(18) + 19760);
                /* 002A7EB0  addiu $5, $5, -0x3E60             addiu a1, a1, -0x3E60   */ ctx->SetS32(5, ctx->GetS32(5) + -15968);
                _callAtEB4 = true;
            }

            if (_callAtEB4)
            {
                /* 002A7EB4  jal $0034A9E8                     jal 0X34A9E8            */ ctx->SetU64(31, 0x002A7EBC);
                /* 002A7EB8  addiu $17, $16, 0xB4              addiu s1, s0, 0xB4      */ ctx->SetS32(17, ctx->GetS32(16) + 180);
                // Register 17 now holds the slot address s0 + 0xB4, so the mode is gone after this
                // call.
                sub_0034A9E8(ctx, ram);
                {
                    /* 002A7EBC  beq $2, $zero, 0x2a7ec8           beq v0, zero, 0X2A7EC8  */ bool _c = ctx->GetU64(2) == ctx->GetU64(0);
                    /* 002A7EC0  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
                    /* 002A7EC4  lw $5, 0x0($2)                    lw a1, 0X0(v0)          */ if (!_c) { ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2))); }
                }
                /* 002A7EC8  jal $00261738                     jal 0X261738            */ ctx->SetU64(31, 0x002A7ED0);
                /* 002A7ECC  daddu $4, $17, $zero              daddu a0, s1, zero      */ ctx->SetU64(4, (ctx->GetU64(17)) + ((ulong)(0)));
                // A zero lookup result gives a1 = 0. Otherwise the first word at the returned
                // address is passed, together with the slot address in a0.
                sub_00261738(ctx, ram);
                /* 002A7ED0  beq $zero, $zero, 0x2a7f00        beq zero, zero, 0X2A7F00 */
                /* 002A7ED4  addiu $18, $18, 0x4D30            addiu s2, s2, 0x4D30    */ ctx->SetS32(18, ctx->GetS32(18) + 19760);
            }
            else if (_callAtED8)
            {
                /* 002A7ED8  addiu $4, $18, 0x4D30             addiu a0, s2, 0x4D30    */ ctx->SetS32(4, ctx->GetS32(18) + 19760);
                /* 002A7EDC  addiu $5, $5, -0x3E40             addiu a1, a1, -0x3E40   */ ctx->SetS32(5, ctx->GetS32(5) + -15936);
                /* 002A7EE0  jal $0034A9E8                     jal 0X34A9E8            */ ctx->SetU64(31, 0x002A7EE8);
                /* 002A7EE4  addiu $17, $16, 0xB4              addiu s1, s0, 0xB4      */ ctx->SetS32(17, ctx->GetS32(16) + 180);
                sub_0034A9E8(ctx, ram);
                {
                    /* 002A7EE8  beq $2, $zero, 0x2a7ef4           beq v0, zero, 0X2A7EF4  */ bool _c = ctx->GetU64(2) == ctx->GetU64(0);
                    /* 002A7EEC  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
                    /* 002A7EF0  lw $5, 0x0($2)                    lw a1, 0X0(v0)          */ if (!_c) { ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2))); }
                }
                /* 002A7EF4  jal $00261738                     jal 0X261738            */ ctx->SetU64(31, 0x002A7EFC);
                /* 002A7EF8  daddu $4, $17, $zero              daddu a0, s1, zero      */ ctx->SetU64(4, (ctx->GetU64(17)) + ((ulong)(0)));
                // s2 is raised only after this call here, unlike the other block where the
                // increment sits in the branch delay slot.
                sub_00261738(ctx, ram);
                /* 002A7EFC  addiu $18, $18, 0x4D30            addiu s2, s2, 0x4D30    */ ctx->SetS32(18, ctx->GetS32(18) + 19760);
            }

            /* 002A7F00  lui $5, 0x4D                      lui a1, 0x4D            */ ctx->SetS32(5, 5046272);
            /* 002A7F04  addiu $5, $5, -0x3E20             addiu a1, a1, -0x3E20   */ ctx->SetS32(5, ctx->GetS32(5) + -15904);
            /* 002A7F08  jal $0034A9E8                     jal 0X34A9E8            */ ctx->SetU64(31, 0x002A7F10);
            /* 002A7F0C  daddu $4, $18, $zero              daddu a0, s2, zero      */ ctx->SetU64(4, (ctx->GetU64(18)) + ((ulong)(0)));
            // From here every mode runs the same steps. Key 0x4D0000 - 0x3E20 = 0x4CC1E0 is looked
            // up from base s2, and its result goes to slot 0xBC.
            sub_0034A9E8(ctx, ram);

            /* 002A7F10  addiu $17, $16, 0xBC              addiu s1, s0, 0xBC      */ ctx->SetS32(17, ctx->GetS32(16) + 188);
            {
                /* 002A7F14  beq $2, $zero, 0x2a7f20           beq v0, zero, 0X2A7F20  */ bool _c = ctx->GetU64(2) == ctx->GetU64(0);
                /* 002A7F18  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
                /* 002A7F1C  lw $5, 0x0($2)                    lw a1, 0X0(v0)          */ if (!_c) { ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2))); }
            }
            /* 002A7F20  jal $00261738                     jal 0X261738            */ ctx->SetU64(31, 0x002A7F28);
            /* 002A7F24  daddu $4, $17, $zero              daddu a0, s1, zero      */ ctx->SetU64(4, (ctx->GetU64(17)) + ((ulong)(0)));
            sub_00261738(ctx, ram);

            /* 002A7F28  addiu $17, $16, 0xC0              addiu s1, s0, 0xC0      */ ctx->SetS32(17, ctx->GetS32(16) + 192);
            /* 002A7F2C  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
            /* 002A7F30  jal $0034A9E8                     jal 0X34A9E8            */ ctx->SetU64(31, 0x002A7F38);
            /* 002A7F34  daddu $4, $18, $zero              daddu a0, s2, zero      */ ctx->SetU64(4, (ctx->GetU64(18)) + ((ulong)(0)));
            // This uses the same zero check as above, and the value goes to slot 0xC0.
            sub_0034A9E8(ctx, ram);

            {
                /* 002A7F38  beq $2, $zero, 0x2a7f44           beq v0, zero, 0X2A7F44  */ bool _c = ctx->GetU64(2) == ctx->GetU64(0);
                /* 002A7F3C  daddu $5, $zero, $zero            daddu a1, zero, zero    */ ctx->SetU64(5, (ctx->GetU64(0)) + ((ulong)(0)));
                /* 002A7F40  lw $5, 0x0($2)                    lw a1, 0X0(v0)          */ if (!_c) { ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2))); }
            }
            /* 002A7F44  jal $00261738                     jal 0X261738            */ ctx->SetU64(31, 0x002A7F4C);
            /* 002A7F48  daddu $4, $17, $zero              daddu a0, s1, zero      */ ctx->SetU64(4, (ctx->GetU64(17)) + ((ulong)(0)));
            sub_00261738(ctx, ram);

            /* 002A7F4C  lui $5, 0x4D                      lui a1, 0x4D            */ ctx->SetS32(5, 5046272);
            /* 002A7F50  addiu $4, $16, 0xC4               addiu a0, s0, 0xC4      */ ctx->SetS32(4, ctx->GetS32(16) + 196);
            /* 002A7F54  jal $00261738                     jal 0X261738            */ ctx->SetU64(31, 0x002A7F5C);
            /* 002A7F58  addiu $5, $5, -0x6F30             addiu a1, a1, -0x6F30   */ ctx->SetS32(5, ctx->GetS32(5) + -28464);
            // Slot 0xC4 gets 0x4D0000 - 0x6F30 = 0x4C90D0 directly, with no lookup.
            sub_00261738(ctx, ram);

            /* 002A7F5C  addiu $3, $zero, 1                addiu v1, zero, 1       */ ctx->SetS32(3, 1);
            /* 002A7F60  addiu $2, $zero, 2                addiu v0, zero, 2       */ ctx->SetS32(2, 2);
            /* 002A7F64  sw $2, 0x88($16)                  sw v0, 0X88(s0)         */ Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(2));
            /* 002A7F68  addiu $5, $16, 0x88               addiu a1, s0, 0x88      */ ctx->SetS32(5, ctx->GetS32(16) + 136);
            /* 002A7F6C  sw $3, 0xA8($16)                  sw v1, 0XA8(s0)         */ Write32(ctx, ram, ctx->GetU32(16) + 168, ctx->GetU32(3));
            /* 002A7F70  sw $3, 0xA4($16)                  sw v1, 0XA4(s0)         */ Write32(ctx, ram, ctx->GetU32(16) + 164, ctx->GetU32(3));
            /* 002A7F74  sw $zero, 0x8C($16)               sw zero, 0X8C(s0)       */ Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(0));
            /* 002A7F78  sw $zero, 0x94($16)               sw zero, 0X94(s0)       */ Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(0));
            /* 002A7F7C  jal $0029C9E0                     jal 0X29C9E0            */ ctx->SetU64(31, 0x002A7F84);
            /* 002A7F80  lw $4, 0x1EC($18)                 lw a0, 0X1EC(s2)        */ ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(18) + 492));
            // The flags are 0x88 = 2, 0xA4 = 0xA8 = 1 and 0x8C = 0x94 = 0. a1 points at 0x88. a0
            // reloads the record pointer from 0x514F1C because v1 was not kept across the calls.
            sub_0029C9E0(ctx, ram);

            /* 002A7F84  lqc2 $vf16, 0x30($29)             lqc2 $vf16, 0X30(sp)    */ ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48));
            /* 002A7F88  lqc2 $vf17, 0x20($29)             lqc2 $vf17, 0X20(sp)    */ ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32));
            /* 002A7F8C  lqc2 $vf18, 0x10($29)             lqc2 $vf18, 0X10(sp)    */ ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 16));
            /* 002A7F90  ld $31, ($29)                     ld ra, 0X0(sp)          */ ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            /* 002A7F94  jr $31                            jr ra                   */
            /* 002A7F98  daddiu $29, $29, 0x40             daddiu sp, sp, 0x40     */ ctx->SetS32(29, ctx->GetS32(29) + 64);
            // OnReturn receives ra as restored from the frame, the address this routine returns
            // to.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
