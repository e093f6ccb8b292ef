using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Decodes a header from the record at $a0, which is kept in $s1. It first sets $s1+0x858 to 1
    /// and clears bit 23 of the word at 0x10002010. It then asks sub_00473738 for 28 bits and then
    /// 16 bits. Words 0x134 and 0x138 keep only their low 12 bits, and everything above is replaced
    /// by a 2-bit field shifted left 12. Words 0x144 and 0x148 grow by field &lt;&lt; 18 and field
    /// &lt;&lt; 10, wrapping modulo 2^32.
    /// </summary>
    public static unsafe void sub_00475458(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the routine exits before moving $sp or writing memory, so
        // nothing has to be undone.
        if (CheckEntry(0x475458, ctx, ram)) return;
        // 00475458   addiu $sp, $sp, -0x70
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 0047545C   lui $a2, 0x1000
        ctx->SetS32(6, 268435456);
        // 00475460   sd $s1, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(17));
        // 00475464   ori $a2, $a2, 0x2010
        ctx->SetU64(6, ctx->GetU64(6) | 8208ul);
        // 00475468   sd $s0, 0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(16));
        // 0047546C   addu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 00475470   sd $s5, 0x50($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetU64(21));
        // 00475474   addiu $s0, $zero, 1
        ctx->SetS32(16, 1);
        // 00475478   sd $s4, 0x40($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetU64(20));
        // 0047547C   lui $v0, 0xff7f
        ctx->SetS32(2, -8454144);
        // 00475480   sd $s3, 0x30($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU64(19));
        // 00475484   ori $v0, $v0, 0xffff
        ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
        // 00475488   sd $s2, 0x20($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU64(18));
        // 0047548C   sd $ra, 0x60($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetU64(31));
        // 00475490   addiu $a1, $zero, 0x1c
        ctx->SetS32(5, 28);
        // 00475494   sw $s0, 0x858($s1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 2136u), ctx->GetU32(16));
        // 00475498   lw $v1, 0($a2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
        // 0047549C   and $v1, $v1, $v0
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        // 004754A0   jal 0x00473738
        ctx->SetU64(31, 4674728u);
        // 004754A4   sw $v1, 0($a2)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6)), ctx->GetU32(3));
        // The store of the masked word back to 0x10002010 is the jal delay-slot instruction. It
        // runs before the call, so sub_00473738 sees bit 23 already cleared. The mask 0xFF7FFFFF
        // comes from lui 0xff7f sign-extended, then ORed with 0xffff.
        sub_00473738(ctx, ram);
        // 004754A8   addu $s2, $v0, $zero
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // 004754AC   srl $v1, $s2, 1
        ctx->SetS32(3, (int)(ctx->GetU32(18)) >>> 1);
        // 004754B0   srl $v0, $s2, 0x11
        ctx->SetS32(2, (int)(ctx->GetU32(18)) >>> 17);
        // 004754B4   andi $s5, $v1, 0xfff
        ctx->SetU64(21, ctx->GetU64(3) & 4095ul);
        // 004754B8   andi $v0, $v0, 3
        ctx->SetU64(2, ctx->GetU64(2) & 3ul);
        // 004754BC   srl $a0, $s2, 0xd
        ctx->SetS32(4, (int)(ctx->GetU32(18)) >>> 13);
        // 004754C0   srl $v1, $s2, 0xf
        ctx->SetS32(3, (int)(ctx->GetU32(18)) >>> 15);
        // 004754C4   andi $s4, $a0, 3
        ctx->SetU64(20, ctx->GetU64(4) & 3ul);
        // 004754C8   andi $s3, $v1, 3
        ctx->SetU64(19, ctx->GetU64(3) & 3ul);
        // 004754CC   beq $v0, $s0, 0x004754E4
        var ___cond_2 = ctx->GetU64(2) == ctx->GetU64(16);
        // 004754D0   sw $v0, 0x150($s1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 336u), ctx->GetU32(2));
        // The 28-bit value in $s2 is split into fields. Bits 1-12 go to $s5, bits 13-14 to $s4,
        // bits 15-16 to $s3, and bits 17-18 to 0x150. Bit 19 later goes to 0x14c, and bits 20 and
        // up go to $s0. For example, 0x04820002 gives $s5 = 1, 0x150 = 1, $s4 = 0, $s3 = 0, 0x14c
        // = 0 and $s0 = 0x48. Bit 0 is not used. The 0x150 store is the branch delay slot, so it
        // happens on both paths. Any value other than 1 (held in $s0) calls sub_00471020 with $a1
        // = 0x508CF0 (0x510000 - 0x7310).
        if (!___cond_2)
        {
            // 004754D4   lui $a1, 0x51
            ctx->SetS32(5, 5308416);
            // 004754D8   addu $a0, $s1, $zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // 004754DC   jal 0x00471020
            ctx->SetU64(31, 4674788u);
            // 004754E0   addiu $a1, $a1, -0x7310
            ctx->SetS32(5, ctx->GetS32(5) + -29456);
            // Decoding continues after this call; the routine does not leave early on this path.
            sub_00471020(ctx, ram);
        }
        // 004754E4   srl $v0, $s2, 0x13
        ctx->SetS32(2, (int)(ctx->GetU32(18)) >>> 19);
        // 004754E8   addu $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // 004754EC   andi $v0, $v0, 1
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        // 004754F0   addiu $a1, $zero, 0x10
        ctx->SetS32(5, 16);
        // 004754F4   sw $v0, 0x14c($s1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 332u), ctx->GetU32(2));
        // 004754F8   jal 0x00473738
        ctx->SetU64(31, 4674816u);
        // 004754FC   srl $s0, $s2, 0x14
        ctx->SetS32(16, (int)(ctx->GetU32(18)) >>> 20);
        // $s0 is overwritten in the delay slot with the first value shifted right 20, which
        // replaces the 1 used as the comparand above. From the 16-bit result only the upper byte
        // is kept: 0x1234 gives $s2 = 0x12, and 0x148 then grows by 0x4800.
        sub_00473738(ctx, ram);
        // 00475500   srl $s2, $v0, 8
        ctx->SetS32(18, (int)(ctx->GetU32(2)) >>> 8);
        // 00475504   addiu $v0, $zero, 0x48
        ctx->SetS32(2, 72);
        // 00475508   beq $s0, $v0, 0x0047552C
        var ___cond_3 = ctx->GetU64(16) == ctx->GetU64(2);
        // 0047550C   addiu $v0, $zero, 0x58
        ctx->SetS32(2, 88);
        // Only $s0 values 0x48, 0x58 and 0x44 skip the call. Any other value calls sub_00471020
        // with $a1 = 0x508D18 (0x510000 - 0x72E8). When the call is skipped, the 0x510000 loaded
        // into $a1 is overwritten before it is read.
        if (!___cond_3)
        {
            // 00475510   beq $s0, $v0, 0x0047552C
            var ___cond_4 = ctx->GetU64(16) == ctx->GetU64(2);
            // 00475514   addiu $v0, $zero, 0x44
            ctx->SetS32(2, 68);
            if (!___cond_4)
            {
                // 00475518   beq $s0, $v0, 0x0047552C
                var ___cond_5 = ctx->GetU64(16) == ctx->GetU64(2);
                // 0047551C   lui $a1, 0x51
                ctx->SetS32(5, 5308416);
                if (!___cond_5)
                {
                    // 00475520   addu $a0, $s1, $zero
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // 00475524   jal 0x00471020
                    ctx->SetU64(31, 4674860u);
                    // 00475528   addiu $a1, $a1, -0x72e8
                    ctx->SetS32(5, ctx->GetS32(5) + -29416);
                    // Execution falls through to the record update whether or not this call was
                    // made.
                    sub_00471020(ctx, ram);
                }
            }
        }
        // 0047552C   lw $a0, 0x134($s1)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 308u))));
        // 00475530   sll $t0, $s5, 0x12
        ctx->SetS32(8, (int)(ctx->GetU32(21)) << 18);
        // 00475534   lw $v1, 0x138($s1)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 312u))));
        // 00475538   sll $t1, $s2, 0xa
        ctx->SetS32(9, (int)(ctx->GetU32(18)) << 10);
        // 0047553C   lw $a2, 0x144($s1)
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 324u))));
        // 00475540   sll $a3, $s3, 0xc
        ctx->SetS32(7, (int)(ctx->GetU32(19)) << 12);
        // 00475544   lw $v0, 0x148($s1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 328u))));
        // 00475548   sll $a1, $s4, 0xc
        ctx->SetS32(5, (int)(ctx->GetU32(20)) << 12);
        // 0047554C   andi $a0, $a0, 0xfff
        ctx->SetU64(4, ctx->GetU64(4) & 4095ul);
        // 00475550   andi $v1, $v1, 0xfff
        ctx->SetU64(3, ctx->GetU64(3) & 4095ul);
        // 00475554   or $a3, $a3, $a0
        ctx->SetU64(7, ctx->GetU64(7) | ctx->GetU64(4));
        // 00475558   or $a1, $a1, $v1
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(3));
        // 0047555C   addu $a2, $a2, $t0
        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(8));
        // 00475560   addu $v0, $v0, $t1
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(9));
        // 00475564   sw $v0, 0x148($s1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 328u), ctx->GetU32(2));
        // 00475568   sw $a3, 0x134($s1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 308u), ctx->GetU32(7));
        // 0047556C   sw $a1, 0x138($s1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 312u), ctx->GetU32(5));
        // 00475570   sw $a2, 0x144($s1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 324u), ctx->GetU32(6));
        // 00475574   ld $ra, 0x60($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        // 00475578   ld $s5, 0x50($sp)
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        // 0047557C   ld $s4, 0x40($sp)
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        // 00475580   ld $s3, 0x30($sp)
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        // 00475584   ld $s2, 0x20($sp)
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        // 00475588   ld $s1, 0x10($sp)
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        // 0047558C   ld $s0, 0($sp)
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        // 00475590   jr $ra
        // 00475594   addiu $sp, $sp, 0x70
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // $sp is popped in the jr delay slot, so the frame is released before OnReturn follows the
        // restored $ra.
        OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Reads four single-bit flags from the record at $a0, which is kept in $s0. The first two
    /// flags are stored at 0x850 and 0x854 whether they are set or clear. When set, each one
    /// brackets a write to 0x10002000 between two calls to sub_00475A78. The third and fourth
    /// flags, when set, each call sub_00471020.
    /// </summary>
    public static unsafe void sub_00475598(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x475598, ctx, ram)) return;
        // 00475598   addiu $sp, $sp, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0047559C   addiu $a1, $zero, 1
        ctx->SetS32(5, 1);
        // 004755A0   sd $s0, 0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(16));
        // 004755A4   sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31));
        // 004755A8   jal 0x00473738
        ctx->SetU64(31, 4674992u);
        // 004755AC   addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00473738(ctx, ram);
        // 004755B0   beq $v0, $zero, 0x004755E4
        var ___cond_6 = ctx->GetU64(2) == ctx->GetU64(0);
        // 004755B4   sw $v0, 0x850($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 2128u), ctx->GetU32(2));
        // For a set flag, 0x50000000 goes to 0x10002000 and to $s0+0x82c, and 1 goes to $s0+0x828.
        // The 0x828 store is the delay slot of the second jal, so it lands before sub_00475A78
        // runs again.
        if (!___cond_6)
        {
            // 004755B8   jal 0x00475a78
            ctx->SetU64(31, 4675008u);
            // 004755BC   addu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00475A78(ctx, ram);
            // 004755C0   lui $v0, 0x1000
            ctx->SetS32(2, 268435456);
            // 004755C4   lui $v1, 0x5000
            ctx->SetS32(3, 1342177280);
            // 004755C8   ori $v0, $v0, 0x2000
            ctx->SetU64(2, ctx->GetU64(2) | 8192ul);
            // 004755CC   addiu $a1, $zero, 1
            ctx->SetS32(5, 1);
            // 004755D0   sw $v1, 0($v0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(3));
            // 004755D4   addu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // 004755D8   sw $v1, 0x82c($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 2092u), ctx->GetU32(3));
            // 004755DC   jal 0x00475a78
            ctx->SetU64(31, 4675044u);
            // 004755E0   sw $a1, 0x828($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 2088u), ctx->GetU32(5));
            sub_00475A78(ctx, ram);
        }
        // 004755E4   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 004755E8   jal 0x00473738
        ctx->SetU64(31, 4675056u);
        // 004755EC   addiu $a1, $zero, 1
        ctx->SetS32(5, 1);
        sub_00473738(ctx, ram);
        // 004755F0   beq $v0, $zero, 0x00475628
        var ___cond_7 = ctx->GetU64(2) == ctx->GetU64(0);
        // 004755F4   sw $v0, 0x854($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 2132u), ctx->GetU32(2));
        // This is the same sequence as for the first flag, except that the register receives
        // 0x58000000 while $s0+0x82c still receives 0x50000000. The two stores use different
        // source registers.
        if (!___cond_7)
        {
            // 004755F8   jal 0x00475a78
            ctx->SetU64(31, 4675072u);
            // 004755FC   addu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00475A78(ctx, ram);
            // 00475600   lui $v0, 0x1000
            ctx->SetS32(2, 268435456);
            // 00475604   lui $v1, 0x5800
            ctx->SetS32(3, 1476395008);
            // 00475608   ori $v0, $v0, 0x2000
            ctx->SetU64(2, ctx->GetU64(2) | 8192ul);
            // 0047560C   lui $a0, 0x5000
            ctx->SetS32(4, 1342177280);
            // 00475610   sw $v1, 0($v0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(3));
            // 00475614   addiu $a1, $zero, 1
            ctx->SetS32(5, 1);
            // 00475618   sw $a0, 0x82c($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 2092u), ctx->GetU32(4));
            // 0047561C   addu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // 00475620   jal 0x00475a78
            ctx->SetU64(31, 4675112u);
            // 00475624   sw $a1, 0x828($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 2088u), ctx->GetU32(5));
            sub_00475A78(ctx, ram);
        }
        // 00475628   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0047562C   jal 0x00473738
        ctx->SetU64(31, 4675124u);
        // 00475630   addiu $a1, $zero, 1
        ctx->SetS32(5, 1);
        sub_00473738(ctx, ram);
        // 00475634   beq $v0, $zero, 0x00475648
        var ___cond_8 = ctx->GetU64(2) == ctx->GetU64(0);
        // 00475638   lui $a1, 0x51
        ctx->SetS32(5, 5308416);
        // When the flag is set, $a1 = 0x508D38 (0x510000 - 0x72C8). When it is clear, the 0x510000
        // left in $a1 is not used.
        if (!___cond_8)
        {
            // 0047563C   addu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // 00475640   jal 0x00471020
            ctx->SetU64(31, 4675144u);
            // 00475644   addiu $a1, $a1, -0x72c8
            ctx->SetS32(5, ctx->GetS32(5) + -29384);
            sub_00471020(ctx, ram);
        }
        // 00475648   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0047564C   jal 0x00473738
        ctx->SetU64(31, 4675156u);
        // 00475650   addiu $a1, $zero, 1
        ctx->SetS32(5, 1);
        sub_00473738(ctx, ram);
        // 00475654   beq $v0, $zero, 0x00475674
        var ___cond_9 = ctx->GetU64(2) == ctx->GetU64(0);
        // 00475658   ld $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        // $ra is reloaded in the branch delay slot, so both paths leave with the caller's return
        // address.
        if (!___cond_9)
        {
            // 0047565C   addu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // 00475660   lui $a1, 0x51
            ctx->SetS32(5, 5308416);
            // 00475664   addiu $a1, $a1, -0x72a0
            ctx->SetS32(5, ctx->GetS32(5) + -29344);
            // 00475668   ld $s0, 0($sp)
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            // 0047566C   j 0x00471020
            // 00475670   addiu $sp, $sp, 0x20
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            // Tail jump: $s0 and $sp are restored first, and $a1 = 0x508D60 (0x510000 - 0x72A0).
            // No OnReturn is issued here, so the return to the caller is left to sub_00471020,
            // which starts with $ra already holding the caller's address.
            sub_00471020(ctx, ram);
            // Returning here without OnReturn is intentional; the jump target owns the return.
            return;
        }
        // 00475674   ld $s0, 0($sp)
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        // 00475678   jr $ra
        // 0047567C   addiu $sp, $sp, 0x20
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Tail jump to sub_00471020 with the caller's $a0 unchanged and $a1 = 0x508D90 (0x510000 -
    /// 0x7270). No frame is built and OnReturn is not called here, so $ra still points at the
    /// caller.
    /// </summary>
    public static unsafe void sub_00475680(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x475680, ctx, ram)) return;
        // 00475680   lui $a1, 0x51
        ctx->SetS32(5, 5308416);
        // 00475684   j 0x00471020
        // 00475688   addiu $a1, $a1, -0x7270
        ctx->SetS32(5, ctx->GetS32(5) + -29296);
        sub_00471020(ctx, ram);
    }
    /// <summary>
    /// Same tail jump, with $a1 = 0x508DC0 (0x510000 - 0x7240).
    /// </summary>
    public static unsafe void sub_00475690(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x475690, ctx, ram)) return;
        // 00475690   lui $a1, 0x51
        ctx->SetS32(5, 5308416);
        // 00475694   j 0x00471020
        // 00475698   addiu $a1, $a1, -0x7240
        ctx->SetS32(5, ctx->GetS32(5) + -29248);
        sub_00471020(ctx, ram);
    }
    /// <summary>
    /// Reads a run of fields into the record at $a0, which is kept in $s0. Four 4-bit values go to
    /// 0x174-0x180. Two 2-bit values go into bits 16-17 of 0x10002010 and to 0x184 (and possibly
    /// 0xe8). Single bits go to 0x188-0x190, to bits 22, 21 and 20 of 0x10002010, and to 0x194 and
    /// 0x198. An optional group of further reads follows, whose results are not stored.
    /// </summary>
    public static unsafe void sub_004756A0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x4756A0, ctx, ram)) return;
        // 004756A0   addiu $sp, $sp, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 004756A4   addiu $a1, $zero, 4
        ctx->SetS32(5, 4);
        // 004756A8   sd $s0, 0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(16));
        // 004756AC   sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31));
        // 004756B0   jal 0x00473738
        ctx->SetU64(31, 4675256u);
        // 004756B4   addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00473738(ctx, ram);
        // 004756B8   sw $v0, 0x174($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 372u), ctx->GetU32(2));
        // 004756BC   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 004756C0   jal 0x00473738
        ctx->SetU64(31, 4675272u);
        // 004756C4   addiu $a1, $zero, 4
        ctx->SetS32(5, 4);
        sub_00473738(ctx, ram);
        // 004756C8   sw $v0, 0x178($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 376u), ctx->GetU32(2));
        // 004756CC   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 004756D0   jal 0x00473738
        ctx->SetU64(31, 4675288u);
        // 004756D4   addiu $a1, $zero, 4
        ctx->SetS32(5, 4);
        sub_00473738(ctx, ram);
        // 004756D8   sw $v0, 0x17c($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 380u), ctx->GetU32(2));
        // 004756DC   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 004756E0   jal 0x00473738
        ctx->SetU64(31, 4675304u);
        // 004756E4   addiu $a1, $zero, 4
        ctx->SetS32(5, 4);
        sub_00473738(ctx, ram);
        // 004756E8   sw $v0, 0x180($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 384u), ctx->GetU32(2));
        // 004756EC   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 004756F0   jal 0x00473738
        ctx->SetU64(31, 4675320u);
        // 004756F4   addiu $a1, $zero, 2
        ctx->SetS32(5, 2);
        // This is a read-modify-write. 0xFFFCFFFF clears bits 16-17 of the word at 0x10002010, and
        // the 2-bit result shifted left 16 is ORed in, so a result of 3 sets both bits. The store
        // sits in the jal delay slot, so it completes before the next read.
        sub_00473738(ctx, ram);
        // 004756F8   lui $a3, 0x1000
        ctx->SetS32(7, 268435456);
        // 004756FC   lui $a2, 0xfffc
        ctx->SetS32(6, -262144);
        // 00475700   ori $a3, $a3, 0x2010
        ctx->SetU64(7, ctx->GetU64(7) | 8208ul);
        // 00475704   ori $a2, $a2, 0xffff
        ctx->SetU64(6, ctx->GetU64(6) | 65535ul);
        // 00475708   lw $v1, 0($a3)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7)))));
        // 0047570C   sll $v0, $v0, 0x10
        ctx->SetS32(2, (int)(ctx->GetU32(2)) << 16);
        // 00475710   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 00475714   addiu $a1, $zero, 2
        ctx->SetS32(5, 2);
        // 00475718   and $v1, $v1, $a2
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
        // 0047571C   or $v1, $v1, $v0
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
        // 00475720   jal 0x00473738
        ctx->SetU64(31, 4675368u);
        // 00475724   sw $v1, 0($a3)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7)), ctx->GetU32(3));
        sub_00473738(ctx, ram);
        // 00475728   addu $v1, $v0, $zero
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // 0047572C   lw $v0, 0xe8($s0)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 232u))));
        // 00475730   bne $v0, $zero, 0x0047573C
        var ___cond_9 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 00475734   sw $v1, 0x184($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 388u), ctx->GetU32(3));
        // 0xe8 is written only while it holds zero, so once a nonzero value is stored there it
        // stays. 0x184 is overwritten every time.
        if (!___cond_9)
        {
            // 00475738   sw $v1, 0xe8($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 232u), ctx->GetU32(3));
        }
        // 0047573C   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 00475740   jal 0x00473738
        ctx->SetU64(31, 4675400u);
        // 00475744   addiu $a1, $zero, 1
        ctx->SetS32(5, 1);
        sub_00473738(ctx, ram);
        // 00475748   sw $v0, 0x188($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 392u), ctx->GetU32(2));
        // 0047574C   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 00475750   jal 0x00473738
        ctx->SetU64(31, 4675416u);
        // 00475754   addiu $a1, $zero, 1
        ctx->SetS32(5, 1);
        sub_00473738(ctx, ram);
        // 00475758   sw $v0, 0x18c($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 396u), ctx->GetU32(2));
        // 0047575C   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 00475760   jal 0x00473738
        ctx->SetU64(31, 4675432u);
        // 00475764   addiu $a1, $zero, 1
        ctx->SetS32(5, 1);
        sub_00473738(ctx, ram);
        // 00475768   sw $v0, 0x190($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 400u), ctx->GetU32(2));
        // 0047576C   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 00475770   jal 0x00473738
        ctx->SetU64(31, 4675448u);
        // 00475774   addiu $a1, $zero, 1
        ctx->SetS32(5, 1);
        // The next three single-bit results are merged into bits 22, 21 and 20 of 0x10002010, in
        // that order. The register is reloaded before each merge, so earlier merges are kept. Each
        // mask clears exactly one bit; 0xFFBFFFFF, for example, clears only bit 22. Each store is
        // in a jal delay slot and lands before the following read.
        sub_00473738(ctx, ram);
        // 00475778   lui $a2, 0x1000
        ctx->SetS32(6, 268435456);
        // 0047577C   lw $a2, 0x2010($a2)
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8208u))));
        // 00475780   lui $v1, 0xffbf
        ctx->SetS32(3, -4259840);
        // 00475784   ori $v1, $v1, 0xffff
        ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
        // 00475788   sll $v0, $v0, 0x16
        ctx->SetS32(2, (int)(ctx->GetU32(2)) << 22);
        // 0047578C   and $a2, $a2, $v1
        ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(3));
        // 00475790   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 00475794   or $a2, $a2, $v0
        ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(2));
        // 00475798   addiu $a1, $zero, 1
        ctx->SetS32(5, 1);
        // 0047579C   lui $at, 0x1000
        ctx->SetS32(1, 268435456);
        // 004757A0   jal 0x00473738
        ctx->SetU64(31, 4675496u);
        // 004757A4   sw $a2, 0x2010($at)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(1) + 8208u), ctx->GetU32(6));
        sub_00473738(ctx, ram);
        // 004757A8   lui $a2, 0x1000
        ctx->SetS32(6, 268435456);
        // 004757AC   lw $a2, 0x2010($a2)
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8208u))));
        // 004757B0   lui $v1, 0xffdf
        ctx->SetS32(3, -2162688);
        // 004757B4   ori $v1, $v1, 0xffff
        ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
        // 004757B8   sll $v0, $v0, 0x15
        ctx->SetS32(2, (int)(ctx->GetU32(2)) << 21);
        // 004757BC   and $a2, $a2, $v1
        ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(3));
        // 004757C0   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 004757C4   or $a2, $a2, $v0
        ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(2));
        // 004757C8   addiu $a1, $zero, 1
        ctx->SetS32(5, 1);
        // 004757CC   lui $at, 0x1000
        ctx->SetS32(1, 268435456);
        // 004757D0   jal 0x00473738
        ctx->SetU64(31, 4675544u);
        // 004757D4   sw $a2, 0x2010($at)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(1) + 8208u), ctx->GetU32(6));
        sub_00473738(ctx, ram);
        // 004757D8   lui $a2, 0x1000
        ctx->SetS32(6, 268435456);
        // 004757DC   lw $a2, 0x2010($a2)
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8208u))));
        // 004757E0   lui $v1, 0xffef
        ctx->SetS32(3, -1114112);
        // 004757E4   ori $v1, $v1, 0xffff
        ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
        // 004757E8   sll $v0, $v0, 0x14
        ctx->SetS32(2, (int)(ctx->GetU32(2)) << 20);
        // 004757EC   and $a2, $a2, $v1
        ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(3));
        // 004757F0   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 004757F4   or $a2, $a2, $v0
        ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(2));
        // 004757F8   addiu $a1, $zero, 1
        ctx->SetS32(5, 1);
        // 004757FC   lui $at, 0x1000
        ctx->SetS32(1, 268435456);
        // 00475800   jal 0x00473738
        ctx->SetU64(31, 4675592u);
        // 00475804   sw $a2, 0x2010($at)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(1) + 8208u), ctx->GetU32(6));
        sub_00473738(ctx, ram);
        // 00475808   sw $v0, 0x194($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 404u), ctx->GetU32(2));
        // 0047580C   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 00475810   jal 0x00473738
        ctx->SetU64(31, 4675608u);
        // 00475814   addiu $a1, $zero, 1
        ctx->SetS32(5, 1);
        // The result of this read is replaced by the next call without being stored.
        sub_00473738(ctx, ram);
        // 00475818   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0047581C   jal 0x00473738
        ctx->SetU64(31, 4675620u);
        // 00475820   addiu $a1, $zero, 1
        ctx->SetS32(5, 1);
        sub_00473738(ctx, ram);
        // 00475824   sw $v0, 0x198($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 408u), ctx->GetU32(2));
        // 00475828   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0047582C   jal 0x00473738
        ctx->SetU64(31, 4675636u);
        // 00475830   addiu $a1, $zero, 1
        ctx->SetS32(5, 1);
        // A set flag triggers five more reads of 1, 3, 1, 7 and 8 bits, 20 in total, and none of
        // their results are stored. A clear flag skips them.
        sub_00473738(ctx, ram);
        // 00475834   beq $v0, $zero, 0x00475874
        var ___cond_10 = ctx->GetU64(2) == ctx->GetU64(0);
        // 00475838   addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!___cond_10)
        {
            // 0047583C   jal 0x00473738
            ctx->SetU64(31, 4675652u);
            // 00475840   addiu $a1, $zero, 1
            ctx->SetS32(5, 1);
            sub_00473738(ctx, ram);
            // 00475844   addu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // 00475848   jal 0x00473738
            ctx->SetU64(31, 4675664u);
            // 0047584C   addiu $a1, $zero, 3
            ctx->SetS32(5, 3);
            sub_00473738(ctx, ram);
            // 00475850   addu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // 00475854   jal 0x00473738
            ctx->SetU64(31, 4675676u);
            // 00475858   addiu $a1, $zero, 1
            ctx->SetS32(5, 1);
            sub_00473738(ctx, ram);
            // 0047585C   addu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // 00475860   jal 0x00473738
            ctx->SetU64(31, 4675688u);
            // 00475864   addiu $a1, $zero, 7
            ctx->SetS32(5, 7);
            sub_00473738(ctx, ram);
            // 00475868   addu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // 0047586C   jal 0x00473738
            ctx->SetU64(31, 4675700u);
            // 00475870   addiu $a1, $zero, 8
            ctx->SetS32(5, 8);
            sub_00473738(ctx, ram);
        }
        // 00475874   ld $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        // 00475878   ld $s0, 0($sp)
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        // 0047587C   addiu $sp, $sp, 0x20
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // 00475880   jr $ra
        // 00475884   nop
        OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Same tail jump, with $a1 = 0x508DD8 (0x510000 - 0x7228).
    /// </summary>
    public static unsafe void sub_00475888(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x475888, ctx, ram)) return;
        // 00475888   lui $a1, 0x51
        ctx->SetS32(5, 5308416);
        // 0047588C   j 0x00471020
        // 00475890   addiu $a1, $a1, -0x7228
        ctx->SetS32(5, ctx->GetS32(5) + -29224);
        sub_00471020(ctx, ram);
    }
    /// <summary>
    /// Same tail jump, with $a1 = 0x508E10 (0x510000 - 0x71F0).
    /// </summary>
    public static unsafe void sub_00475898(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x475898, ctx, ram)) return;
        // 00475898   lui $a1, 0x51
        ctx->SetS32(5, 5308416);
        // 0047589C   j 0x00471020
        // 004758A0   addiu $a1, $a1, -0x71f0
        ctx->SetS32(5, ctx->GetS32(5) + -29168);
        sub_00471020(ctx, ram);
    }
}
