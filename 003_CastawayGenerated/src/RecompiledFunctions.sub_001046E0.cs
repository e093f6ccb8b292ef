using System.Runtime.Intrinsics;
using Castaway.Core;
using Static = Castaway.Core.RuntimeDispatcher;
using static Castaway.Core.Ps2Memory;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// $a0 is the object pointer, kept in $s0. The return value in $v0 is $s1, which is 0 or 1.
    /// </summary>
    public static void sub_001046E0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, none of the stack or field writes below happen.
        if (Static.CheckEntry(0x0010_46E0u, ctx, ram)) return;


        // 1046E0: addiu $sp,$sp,-0x40
        ctx->SetS32(29, (ctx->GetS32(29) + -64));

        // 1046E4: li $v1,-1
        ctx->SetS32(3, -1);

        // 1046E8: sq $s0,48($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));

        // 1046EC: sq $s1,32($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));

        // 1046F0: daddu $s0,$a0,$zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

        // 1046F4: sq $s2,16($sp)
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));

        // 1046F8: sd $ra,0($sp)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        // 1046FC: sw $zero,568($s0)
        Write32(ctx, ram, ctx->GetU32(16) + 568, ctx->GetU32(0));

        // 104700: lw $v0,148($s0)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 148));

        // 104704: sw $zero,1644($s0)
        Write32(ctx, ram, ctx->GetU32(16) + 1644, ctx->GetU32(0));

        // 104708: sb $zero,1636($s0)
        Write8(ctx, ram, ctx->GetU32(16) + 1636, (byte)ctx->GetU32(0));

        // 10470C: addiu $a1,$v0,924
        ctx->SetS32(5, (ctx->GetS32(2) + 924));

        // 104710: lw $a0,8($a1)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(5) + 8));

        // 104714: beql $a0,$v1,0x10473C
        ctx->SetS32(17, 1);
        // When the word at +8 of the block at (word 148)+924 equals -1, $v0 is zeroed. The 0x21
        // test below then fails, so the indirect call path runs. $s1 is set to 1 first on both
        // paths.
        if (ctx->GetU64(4) != ctx->GetU64(3))
        {
            // 104718: li $v0,208
            ctx->SetS32(2, 208);

            // 10471C: lw $v1,76($a1)
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 76));
            {
                // 104720: mult $a0,$v0
                {
                    // The word at +8 acts as an index into 208-byte records that start at the
                    // pointer stored at +76. For example, index 3 gives 3 * 208 = 624 bytes past
                    // that pointer.
                    long result = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                    // LO and HI each hold a sign-extended 32-bit half of the product. Only LO is
                    // used here.
                    ctx->LO = (ulong)(int)result;
                    ctx->HI = (ulong)(int)(result >> 32);
                }

                // 104724: mflo $v0
                ctx->SetS32(2, (int)ctx->LO);
            }

            // 104728: addu $v0,$v0,$v1
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));

            // 104730: lw $v0,56($v0)
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 56));
        }
        else
        {
            // 104734: daddu $v0,$zero,$zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        // 104738: andi $v0,$v0,0x21
        ctx->SetU64(2, ctx->GetU64(2) & 0x21ul);
        // This tests bits 0x21 of the word at +56 in the chosen 208-byte record. If either bit is
        // set, the indirect call is skipped.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {

            // 10473C: lw $v0,1708($s0)
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 1708));
        }
        else
        {
            // 104740: lw $v0,0($s0)
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 0));

            // 104744: lh $a0,320($v0)
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 320));

            // 104748: lw $v1,324($v0)
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 324));

            // 10474C: move $t9,$v1
            uint target = ctx->GetU32(3);

            // 104750: jalr $t9
            ctx->SetU64(31, 0x10_4758u);

            // 104754: addu $a0,$s0,$a0
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            // The halfword at +320 is sign-extended, so $a0 = $s0 + offset can point below the
            // object. $ra is set before the call.
            Static.CallIndirect(target, ctx, ram);

            // 104758: lw $v0,1708($s0)
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 1708));
        }

        // 10475C: lui $v1,0x1000
        ctx->SetS32(3, 268435456);

        // 104760: and $v0,$v0,$v1
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));

        // 104764: bnel $v0,$zero,0x1047B4
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // 104768: lw $v0,156($s0)
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 156));
        }
        else
        {
            // 10476C: lw $v0,1720($s0)
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 1720));

            // 104770: beql $v0,$zero,0x1047B4
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // 104774: lw $v0,156($s0)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 156));
            }
            else
            {
                // 104778: jal 0x11DDF8
                ctx->SetU64(31, 0x10_4780u);

                // 10477C: daddu $a0,$s0,$zero
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Reached only when bit 0x10000000 of field 1708 is clear and field 1720 is
                // nonzero.
                sub_0011DDF8(ctx, ram);

                // 104780: lw $v0,156($s0)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 156));
            }
        }

        // 104784: li $s2,1
        ctx->SetS32(18, 1);

        // 104788: lw $a0,164($s0)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 164));

        // 10478C: li $v1,5
        ctx->SetS32(3, 5);

        // 104790: xori $v0,$v0,0x1
        ctx->SetU64(2, ctx->GetU64(2) ^ 0x1ul);

        // 104794: movz $s1,$zero,$v0
        bool cond7 = ctx->GetU64(4) == ctx->GetU64(3);
        // $v0 is the old word at 156 XOR 1, so $s1 becomes 0 only when that word was exactly 1.
        // cond7 is taken from $a0 and $v1 before they change.
        if (ctx->GetU64(2) == 0ul) ctx->SetU64(17, ctx->GetU64(0));

        // 104798: beq $a0,$v1,0x1047B4
        if (!cond7)
        {
            // 10479C: jal 0x11DEC8
            ctx->SetU64(31, 0x10_47A4u);

            // 1047A0: daddu $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Skipped when the word at 164 equals 5.
            sub_0011DEC8(ctx, ram);
        }

        // 1047A4: lw $a0,148($s0)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 148));

        // 1047A8: daddu $a1,$zero,$zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));

        // 1047AC: mtc1 $zero,$f12
        ctx->SetFpuBits(12, ctx->GetU32(0));

        // 1047B0: lui $at,0x3D4C
        ctx->SetS32(1, 1028390912);

        // 1047B4: ori $at,$at,0xCCCD
        ctx->SetU64(1, ctx->GetU64(1) | 0xCCCDul);

        // 1047B8: mtc1 $at,$f13
        ctx->SetFpuBits(13, ctx->GetU32(1));

        // 1047BC: addiu $a0,$a0,924
        ctx->SetS32(4, (ctx->GetS32(4) + 924));

        // 1047C0: jal 0x4039E8
        ctx->SetU64(31, 0x10_47C8u);

        // 1047C4: sw $zero,156($s0)
        Write32(ctx, ram, ctx->GetU32(16) + 156, ctx->GetU32(0));
        // Field 156 is cleared in the delay slot, so the callee already sees it as zero. $f12
        // holds the bits of 0.0f. $f13 holds 0x3D4C0000 | 0xCCCD = 0x3D4CCCCD.
        sub_004039E8(ctx, ram);

        // 1047C8: jal 0x10ABF0
        ctx->SetU64(31, 0x10_47D0u);

        // 1047CC: daddu $a0,$s0,$zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0010ABF0(ctx, ram);

        // 1047D0: lw $v0,1648($s0)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 1648));

        // 1047D8: bnel $v0,$s2,0x10481C
        bool cond9 = ctx->GetU64(2) != ctx->GetU64(18);

        // 1047D4: daddu $v0,$s1,$zero
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        // cond9 reads field 1648 before $v0 is overwritten with $s1. The branch runs only when
        // field 1648 equals 1, and it clears that field afterwards.
        if (!cond9)
        {

            // 1047DC: lw $a0,144($s0)
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 144));

            // 1047E0: li $a1,17
            ctx->SetS32(5, 17);

            // 1047E4: daddu $a2,$zero,$zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));

            // 1047E8: jal 0x215D90
            ctx->SetU64(31, 0x10_47F0u);

            // 1047EC: addiu $a0,$a0,132
            ctx->SetS32(4, (ctx->GetS32(4) + 132));
            sub_00215D90(ctx, ram);

            // 1047F0: sw $zero,1648($s0)
            Write32(ctx, ram, ctx->GetU32(16) + 1648, ctx->GetU32(0));

            // 1047F4: daddu $v0,$s1,$zero
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        }

        // 1047F8: ld $s2,16($sp)
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 16));

        // 1047FC: ld $s1,32($sp)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32));

        // 104800: ld $s0,48($sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48));

        // 104804: ld $ra,0($sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));

        // 104808: jr $ra
        // 10480C: addiu $sp,$sp,0x40
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        // $sp is restored in the delay slot before OnReturn. The saved registers come back from
        // the same offsets they were stored at.
        Static.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
