using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Address: 0047BAF0
    public static unsafe void sub_0047BAF0(CpuContext* ctx, byte* ram)
    {
    
        
        // L_0047BAF0
        if (RuntimeDispatcher.CheckEntry(4_700_912U, ctx, ram)) return;
        /* 0047BAF0: dsll32 $v0, $a0, 0 */
        ctx->SetU64(2, ctx->GetU64(4) << (0 + 32));
        
        /* 0047BAF4: dsra32 $v0, $v0, 0 */
        ctx->SetS64(2, ctx->GetS64(2) >> (0 + 32));
        
        /* 0047BAF8: dsra32 $a0, $a0, 0 */
        ctx->SetS64(4, ctx->GetS64(4) >> (0 + 32));
        
        /* 0047BAFC: lui $v1, 0x7fff */
        ctx->SetS32(3, 32_767 << 16);
        
        /* 0047BB00: subu $a1, $zero, $v0 */
        ctx->SetS32(5, ctx->GetS32(0) - ctx->GetS32(2));
        
        /* 0047BB04: ori $v1, $v1, 0xffff */
        ctx->SetU64(3, ctx->GetU64(3) | 65_535UL);
        
        /* 0047BB08: or $v0, $v0, $a1 */
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
        
        /* 0047BB0C: and $a0, $a0, $v1 */
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
        
        /* 0047BB10: lui $v1, 0x7ff0 */
        ctx->SetS32(3, 32_752 << 16);
        
        /* 0047BB14: srl $v0, $v0, 31 */
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 31));
        
        /* 0047BB18: or $a0, $a0, $v0 */
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        
        /* 0047BB1C: subu $a0, $v1, $a0 */
        ctx->SetS32(4, ctx->GetS32(3) - ctx->GetS32(4));
        
        /* 0047BB20: srl $v0, $a0, 31 */
        ctx->SetS32(2, (int)(ctx->GetU32(4) >> 31));
        
        // v0 = 1 when (high word & 0x7FFFFFFF), with bit 0 forced on by a non-zero low word,
        // exceeds 0x7FF00000; otherwise v0 = 0. For example, high 0x7FF00000 with low 0 gives 0,
        // and the same high word with low 1 gives 1. The masked value is at most 0x7FFFFFFF, so
        // the 32-bit subtraction cannot wrap, and its bit 31 is a true sign.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Address: 0047BB28
    public static unsafe void sub_0047BB28(CpuContext* ctx, byte* ram)
    {
    
        
        // L_0047BB28
        if (RuntimeDispatcher.CheckEntry(4_700_968U, ctx, ram)) return;
        /* 0047BB28: addiu $sp, $sp, -0x60 */
        ctx->SetS32(29, ctx->GetS32(29) + checked((int)-96U));
        
        /* 0047BB2C: sd $s2, 0x20($sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU64(18));
        
        /* 0047BB30: sd $s4, 0x40($sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU64(20));
        
        /* 0047BB34: lui $s2, 0x4a */
        ctx->SetS32(18, 4_849_664);
        
        /* 0047BB38: sd $s1, 0x10($sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(17));
        
        /* 0047BB3C: sd $ra, 0x50($sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetU64(31));
        
        /* 0047BB40: addiu $s1, $s2, 0x4d08 */
        ctx->SetS32(17, ctx->GetS32(18) + 19_720);
        
        /* 0047BB44: sd $s3, 0x30($sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU64(19));
        
        /* 0047BB48: sd $s0, 0 ($sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        
        /* 0047BB4C: lw $v0, 8 ($s1) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
        
        /* 0047BB50: nop */
        
        /* 0047BB54: bltz $v0, L_0047BB68 */
        bool isNegative = ctx->GetS64(2) < 0L;
        
        /* 0047BB58: daddu $s4, $a0, $zero */
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        
        // A non-negative word at offset 8 of the 0x4A4D08 area skips all setup and returns
        // 0x81068001 in v0. The setup therefore runs only while that word is negative. The
        // caller's a0 is copied to s4 before the branch, so both paths carry it and the later
        // register write can use it.
        if (!isNegative) {
            /* 0047BB5C: lui $v0, 0x8106 */
            ctx->SetS32(2, -2_130_313_216);
            
            /* 0047BB60: ori $v0, $v0, 0x8001 */
            ctx->SetU64(2, ctx->GetU64(2) | 32_769U);
        } else {
            /* 0047BB64: lui $s3, 0x5b */
            ctx->SetS32(19, 5_963_776);
            
            /* 0047BB68: sd $zero, 0x4d08 ($s2) */
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(18) + 19_720U, ctx->GetU64(0));
            
            /* 0047BB6C: addiu $s0, $s3, -0x2b00 */
            ctx->SetS32(16, ctx->GetS32(19) + checked((int)-11_008U));
            
            /* 0047BB70: sw $zero, 0x10($s1) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16U, ctx->GetU32(0));
            
            /* 0047BB74: daddu $a0, $s0, $zero */
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            
            /* 0047BB78: daddu $a1, $zero, $zero */
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            
            /* 0047BB7C: jal 0x47c480 */
            {
                ctx->SetU64(31, 4_701_060UL);
                // a2 comes from the jal delay slot, so it is set before the call: 0x5AD500, 0 and
                // 0x2000 are passed in a0 to a2.
                ctx->SetS32(6, 8_192);
                
                /* 0047BB80: addiu $a2, $zero, 0x2000 */
                sub_0047C480(ctx, ram);
            }
            /* 0047BB84: sw $s0, 0x14($s1) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20U, ctx->GetU32(16));
            
            /* 0047BB88: addiu $v1, $s0, 0x2000 */
            ctx->SetS32(3, ctx->GetS32(16) + 8_192);
            
            /* 0047BB8C: addiu $v0, $zero, 0x7f */
            ctx->SetS32(2, 127);
            
            /* 0047BB90: addiu $s0, $s0, 0x1fc0 */
            ctx->SetS32(16, ctx->GetS32(16) + 8_128);
            // Builds 128 linked 64-byte slots over the 0x2000-byte block at 0x5AD500. It walks
            // from the top slot down, so each slot's first word points to the next higher slot;
            // for example, the slot at 0x5AD540 holds 0x5AD580. The count starts at 127 and the
            // loop stops after it drops to -1, giving 128 passes. The v1 step comes from the
            // branch delay slot and runs on every pass, including the last.
            do {
                /* 0047BB94: sw $v1, 0 ($s0) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                
                /* 0047BB98: nop */
                
                /* 0047BB9C: nop */
                
                /* 0047BBA0: addiu $v0, $v0, -0x1 */
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                
                /* 0047BBA4: addiu $s0, $s0, -0x40 */
                ctx->SetS32(16, ctx->GetS32(16) + checked((int)-64U));
                
                /* 0047BBA8: bgez $v0, L_0047BB94 */
                /* 0047BBAC: addiu $v1, $v1, -0x40 */
                ctx->SetS32(3, ctx->GetS32(3) + checked((int)-64U));
            } while (!(ctx->GetS64(2) < 0L));
            
            /* 0047BBB0: addiu $v0, $s3, -0x2b00 */
            ctx->SetS32(2, ctx->GetS32(19) + checked((int)-11_008U));
            
            /* 0047BBBC: jal 0x47c288 */
            /* 0047BBC0: sw $zero, 0x1fc0 ($v0) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8_128U, ctx->GetU32(0));
            
            {
                // The delay-slot store just above overwrites the top slot's link (0x5AD500 +
                // 0x1FC0) with 0. This ends the list that starts at offset 0x14 of the work area.
                ctx->SetU64(31, 4_701_120UL);
                sub_0047C288(ctx, ram);
            }
            /* 0047BBC4: lui $a1, 0x48 */
            ctx->SetS32(5, 4_718_592);
            
            /* 0047BBC8: addiu $a0, $zero, 0xa */
            ctx->SetS32(4, 10);
            
            /* 0047BBD0: addiu $a1, $a1, -0x4378 */
            ctx->SetS32(5, ctx->GetS32(5) + checked((int)-17_272U));
            
            /* 0047BBD4: daddu $a2, $zero, $zero */
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            
            /* 0047BBD8: jal 0x482250 */
            /* 0047BBDC: daddu $a3, $zero, $zero */
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            
            {
                // Called with a0 = 10, a1 = 0x47BC88 and a2 = a3 = 0. A negative result returns
                // 0x81069021 and leaves the word at offset 8 negative, so a later call retries the
                // setup.
                ctx->SetU64(31, 4_701_144UL);
                sub_00482250(ctx, ram);
            }
            /* 0047BBE0: daddu $v1, $v0, $zero */
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            
            /* 0047BBE4: bltz $v1, L_0047BBF8 */
            if (ctx->GetS64(3) < 0L) {
                /* 0047BBE8: lui $v0, 0x8106 */
                ctx->SetS32(2, -2_130_313_216);
                
                /* 0047BBF8: ori $v0, $v0, 0x9021 */
                ctx->SetU64(2, ctx->GetU64(2) | 36_897UL);
            } else {
                /* 0047BBEC: addiu $v0, $s2, 0x4d08 */
                ctx->SetS32(2, ctx->GetS32(18) + 19_720);
                
                /* 0047BC18: jal 0x4894f0 */
                /* 0047BC1C: sw $v1, 8 ($v0) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8U, ctx->GetU32(3));
                
                {
                    // Storing the non-negative result at offset 8 makes every later call take the
                    // early return. The result of sub_004894F0 is kept in s0 and decides the ei
                    // below.
                    ctx->SetU64(31, 4_701_176UL);
                    sub_004894F0(ctx, ram);
                }
                /* 0047BC20: lui $v1, 0x1000 */
                ctx->SetS32(3, 268_435_456);
                
                /* 0047BC24: daddu $s0, $v0, $zero */
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                
                /* 0047BC28: ori $v1, $v1, 0x810 */
                ctx->SetU64(3, ctx->GetU64(3) | 2_064U);
                
                /* 0047BC2C: lui $v0, 0xffff */
                ctx->SetS32(2, -65_536);
                
                /* 0047BC30: lw $a1, 0 ($v1) */
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                
                /* 0047BC34: ori $v0, $v0, 0xfffc */
                ctx->SetU64(2, ctx->GetU64(2) | 65_532U);
                
                /* 0047BC38: and $v0, $a1, $v0 */
                ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
                
                /* 0047BC3C: or $a1, $v0, $s4 */
                ctx->SetU64(5, ctx->GetU64(2) | ctx->GetU64(20));
                
                /* 0047BC40: ori $a1, $a1, 0x300 */
                ctx->SetU64(5, ctx->GetU64(5) | 768U);
                
                /* 0047BC44: andi $v0, $a1, 0x80 */
                ctx->SetU64(2, ctx->GetU64(5) & 128U);
                
                /* 0047BC48: bnel $v0, $zero, L_0047BC60 */
                bool bitSet = ctx->GetU64(2) != ctx->GetU64(0);
                
                /* lui $v0, 0x1000 */
                ctx->SetS32(2, 268_435_456);
                
                // a1 is the word at 0x10000810 with its low two bits cleared, ORed with the
                // caller's a0 and 0x300. 0x300 does not include bit 7 (0x80), so bit 7 comes only
                // from the old value or from a0. When it is clear, 0 goes to 0x10000800, 0xFFFF to
                // 0x10000820, and 0xC80 is added. For example, old 0x3 and a0 = 1 give 0x301,
                // which becomes 0xF81 before the store. Only the low 32 bits are written back.
                if (!bitSet) {
                    /* 0047BC4C: lui $a0, 0x1000 */
                    ctx->SetS32(4, 268_435_456);
                    
                    /* 0047BC50: ori $v0, $v0, 0x800 */
                    ctx->SetU64(2, ctx->GetU64(2) | 2_048U);
                    
                    /* 0047BC54: ori $a0, $a0, 0x820 */
                    ctx->SetU64(4, ctx->GetU64(4) | 2_080U);
                    
                    /* 0047BC58: sw $zero, 0 ($v0) */
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                    
                    /* 0047BC5C: ori $v1, $zero, 0xffff */
                    ctx->SetU64(3, ctx->GetU64(0) | 65_535U);
                    
                    /* 0047BC60: sw $v1, 0 ($a0) */
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
                    
                    /* 0047BC64: ori $a1, $a1, 0xc80 */
                    ctx->SetU64(5, ctx->GetU64(5) | 3_200U);
                }
                /* 0047BC68: lui $at, 0x1000 */
                ctx->SetS32(1, 268_435_456);
                
                /* 0047BC6C: sw $a1, 0x810 ($at) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 2_064U, ctx->GetU32(5));
                
                /* 0047BC70: jal 0x482f40 */
                /* 0047BC74: addiu $a0, $zero, 0xa */
                ctx->SetS32(4, 10);
                
                {
                    // a0 = 10 comes from the delay slot, the same value given to sub_00482250.
                    ctx->SetU64(31, 4_701_268UL);
                    sub_00482F40(ctx, ram);
                }
                /* 0047BC7C: beq $s0, $zero */
                bool isZero = ctx->GetU64(16) == ctx->GetU64(0);
                
                /* 0047BC78: daddu $v0, $zero, $zero */
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                
                // ei is modelled by setting bit 16 of COP0 register 12. It runs only when
                // sub_004894F0 returned non-zero; v0 is 0 either way.
                if (!isZero) {
                    /* 0047BC84: ei */
                    ctx->Cop0[12] |= 65_536U;
                    
                    /* 0047BC88: daddu $v0, $zero, $zero */
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
        }
        
        /* 0047BC90: ld $ra, 0x50($sp) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80U));
        
        /* 0047BC94: ld $s4, 0x40($sp) */
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64U));
        
        /* 0047BC98: ld $s3, 0x30($sp) */
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48U));
        
        /* 0047BC9C: ld $s2, 0x20($sp) */
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32U));
        
        /* 0047BCA0: ld $s1, 0x10($sp) */
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        
        /* 0047BCA4: ld $s0, 0 ($sp) */
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        
        /* 0047BCA8: jr $ra */
        /* 0047BCAC: addiu $sp, $sp, 0x60 */
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        
        // v0 is 0 after full setup, 0x81068001 if setup was already done, or 0x81069021 if
        // sub_00482250 failed. s0 to s4 and ra are restored on every path, and sp is restored in
        // the jr delay slot before returning.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
