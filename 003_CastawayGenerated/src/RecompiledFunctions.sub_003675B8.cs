using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Runs only if CheckEntry returns false. Builds a 192-byte frame holding $s0–$s6 as 128-bit
    /// values at 0x50–0xB0 and $ra at 0x40, all restored before returning. The arguments shift down
    /// one register: $a1–$a3 become $a0–$a2, and $t0–$t2 are kept in $s0, $s5 and $s6. The result
    /// is returned in $v0.
    /// </summary>
    public static unsafe void sub_003675B8(CpuContext* ctx, byte* ram)
    {
        // Entry: 003675B8
        if (RuntimeDispatcher.CheckEntry(0x003675B8u, ctx, ram)) return;
        // 003675B8: addu $a0, $a1, $zero
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        // 003675BC: addiu $sp, $sp, -0x00C0
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-0xC0))));  // $sp, -192
        // 003675C0: addu $a1, $a2, $zero
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        // 003675C4: sq $s0, 0x00B0($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0xB0u), ctx->GetVec(16));
        // 003675C8: addu $a2, $a3, $zero
        ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
        // 003675CC: sq $s5, 0x0060($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x60u), ctx->GetVec(21));
        // 003675D0: sq $s6, 0x0050($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x50u), ctx->GetVec(22));
        // 003675D4: addu $s0, $t0, $zero
        ctx->SetU64(16, ctx->GetU64(8) + ctx->GetU64(0));
        // 003675D8: sq $s2, 0x0090($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x90u), ctx->GetVec(18));
        // 003675DC: addu $s5, $t1, $zero
        ctx->SetU64(21, ctx->GetU64(9) + ctx->GetU64(0));
        // 003675E0: sq $s1, 0x00A0($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0xA0u), ctx->GetVec(17));
        // 003675E4: addu $s6, $t2, $zero
        ctx->SetU64(22, ctx->GetU64(10) + ctx->GetU64(0));
        // 003675E8: sq $s3, 0x0080($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x80u), ctx->GetVec(19));
        // 003675EC: addiu $a3, $sp, 0x0030
        ctx->SetS32(7, (int)((uint)ctx->GetS32(29) + 0x30u));
        // 003675F0: sq $s4, 0x0070($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x70u), ctx->GetVec(20));
        // 003675F4: addu $s2, $zero, $zero
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        // 003675F8: sd $ra, 0x0040($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(29) + 0x40u), ctx->GetU64(31));
        // 003675FC: jal 0x00367d80
        ctx->SetU64(31, 3569156ul);  // 003675fc
        // 00367600: sw $zero, 0x0030($sp)
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 0x30u), ctx->GetU32(0));
        // Each store shown just before a call is the instruction after the jump, which runs before
        // the jump lands, so the zero at $sp+0x30 is in place when sub_00367D80 runs. $a3 points
        // to that slot, and $s0 is read back from it afterwards, so a zero left there means no
        // object. $ra is the jump's address plus 8 (0x003675FC + 8 = 0x00367604 = 3569156).
        sub_00367D80(ctx, ram);
        // 00367604: lui $a2, 0x004a
        ctx->SetS32(6, 4849664);  // 0x004a0000
        // 00367608: addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0036760C: lhu $v1, -0x09d8($a2)
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(6) + unchecked((uint)(-0x9D8)))));
        // 00367610: addiu $v0, $a2, -0x09d8
        ctx->SetS32(2, (int)((uint)ctx->GetS32(6) + unchecked((uint)(-0x9D8))));  // $v0, -2520
        // 00367614: sw $v0, 0x0020($sp)
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 0x20u), ctx->GetU32(2));
        // 00367618: addiu $a1, $sp, 0x0020
        ctx->SetS32(5, (int)((uint)ctx->GetS32(29) + 0x20u));
        // 0036761C: addiu $v1, $v1, 0x0001
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        // 00367620: jal 0x003a8ac8
        ctx->SetU64(31, 3569192ul);  // 00367620
        // 00367624: sh $v1, -0x09d8($a2)
        Ps2Memory.Write16(ctx, ram, ((uint)ctx->GetS32(6) + unchecked((uint)(-0x9D8))), (ushort)(ctx->GetU32(3)));
        // The 16-bit count at 0x004A0000 - 0x9D8 = 0x0049F628 is raised before this call runs. The
        // count's address is stored at $sp+0x20 and passed in $a1. Both exit paths decrement the
        // count through the pointer reloaded from $sp+0x20, not the fixed address, so whatever the
        // call leaves in that slot is what gets decremented.
        sub_003A8AC8(ctx, ram);
        // 00367628: lw $s0, 0x0030($sp)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 0x30u)));
        // When set, control goes straight to 003677E8 without the $s2 test, the same target as a
        // null object.
        bool skipToL1 = false;
        // 0036762C: beq $s0, $zero, 0x003677e8
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            // 00367630: lw $v0, 0x0048($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + 0x48u)));
            // 00367640: beq $v0, $zero, 0x003677e8
            bool skipL1 = (ctx->GetU64(2) == ctx->GetU64(0));
            // 00367644: addu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // A zero field 0x48 takes the same exit as a null object.
            if (skipL1)
            {
                skipToL1 = true;
            }
            else
            {
                // 00367648: lw $v0, 0x004c($v0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2) + 0x4Cu)));
                // 0036764C: lw $s4, 0x004c($s0)
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + 0x4Cu)));
                // 00367650: addu $s2, $zero, $zero
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                // 00367654: addiu $s3, $v0, 0x0024
                ctx->SetS32(19, (int)((uint)ctx->GetS32(2) + 0x24u));
                // 00367650: jal 0x003acd28
                ctx->SetU64(31, 3569240ul);  // 00367650
                // 0036765C: addu $s1, $zero, $zero
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                // The store before the call clears $s1, so $s1 is nonzero only if the result is 13
                // and sub_003ACE70 then returns 0.
                sub_003ACD28(ctx, ram);
                // 00367660: addiu $v1, $zero, 0x000d
                ctx->SetS32(3, 13);
                // 00367664: beq $v0, $v1, 0x0036786c
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    // 00367668: addu $a0, $s0, $zero
                    // 00367664: jal 0x003ace70
                    ctx->SetU64(31, 3569260ul);  // 00367664
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // $s1 becomes 1 only when this call returns 0.
                    sub_003ACE70(ctx, ram);
                    // 00367670: sltiu $s1, $v0, 0x0001
                    ctx->SetU64(17, (ctx->GetU64(2) < 1ul ? 1UL : 0UL));  // $s1
                }
                // 00367674: bne $s1, $zero, 0x00367844
                bool skipL2 = !(ctx->GetU64(17) == ctx->GetU64(0));
                // 00367678: addiu $s2, $zero, 0x0001
                if (skipL2)
                {
                    ctx->SetS32(18, 1);  // $s2
                }
                else
                {
                    // 0036767c: addu $a0, $s0, $zero
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // 0036767c: jal 0x003acd28
                    ctx->SetU64(31, 3569284ul);  // 0036767c
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    // This is the same test as above, with 18 in place of 13.
                    sub_003ACD28(ctx, ram);
                    // 00367684: addiu $v1, $zero, 0x0012
                    ctx->SetS32(3, 18);
                    // 00367688: beq $v0, $v1, 0x00367854
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        // 0036768c: addu $a0, $s0, $zero
                        // 00367690: jal 0x003ace70
                        ctx->SetU64(31, 3569304ul);  // 00367690
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003ACE70(ctx, ram);
                        // 00367694: sltiu $s1, $v0, 0x0001
                        ctx->SetU64(17, (ctx->GetU64(2) < 1ul ? 1UL : 0UL));  // $s1
                    }
                    // 00367698: bne $s1, $zero, 0x00367844
                    if (!(ctx->GetU64(17) == ctx->GetU64(0)))
                    {
                        // 0036769c: nop
                        // 003676A0: addiu $s2, $zero, 0x0001
                        ctx->SetS32(18, 1);  // $s2
                    }
                }
                // 003676A4: beq $s2, $zero, 0x003676c8
                bool doneTypeCheck = (ctx->GetU64(18) == ctx->GetU64(0));
                // 003676A8: addu $s2, $zero, $zero
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                // $s2 changes from a flag into a value: field 0x20 of the object at 0x4C if either
                // earlier check matched, otherwise 0. It is passed to sub_00393C88 at $sp+0x10.
                if (!doneTypeCheck)
                {
                    // 003676AC: lw $v0, 0x004c($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + 0x4Cu)));
                    // 003676B0: lw $s2, 0x0020($v0)
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2) + 0x20u)));
                }
                // 003676B4: addu $a0, $s0, $zero
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // 003676B8: jal 0x003acd28
                ctx->SetU64(31, 3569344ul);  // 003676b8
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                // This third check, with 17, selects $f12. A match loads the float bits at offset
                // 0x18; otherwise $f12 gets all-zero bits, which is +0.0f.
                sub_003ACD28(ctx, ram);
                // 003676BC: addiu $v1, $zero, 0x0011
                ctx->SetS32(3, 17);
                // 003676C0: beq $v0, $v1, 0x00367874
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    // 003676C4: addu $a0, $s0, $zero
                    // 003676CC: jal 0x003ace70
                    ctx->SetU64(31, 3569364ul);  // 003676cc
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACE70(ctx, ram);
                    // 003676CC: sltiu $s1, $v0, 0x0001
                    ctx->SetU64(17, (ctx->GetU64(2) < 1ul ? 1UL : 0UL));  // $s1
                }
                // 003676D0: bne $s1, $zero, 0x00367828
                if (!(ctx->GetU64(17) == ctx->GetU64(0)))
                {
                    // 003676D4: lw $v0, 0x004c($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + 0x4Cu)));
                    // 003676DC: lwc1 $f12, 0x0018($v0)
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2) + 0x18u)));
                }
                else
                {
                    // 003676E4: mtc1 $zero, $f12
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                }
                // 003676EC: addiu $v1, $s0, 0x0010
                ctx->SetS32(3, (int)((uint)ctx->GetS32(16) + 0x10u));
                // 003676F0: addiu $v0, $s0, 0x0028
                ctx->SetS32(2, (int)((uint)ctx->GetS32(16) + 0x28u));
                // 003676F4: sw $v1, 0x0008($sp)
                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 0x08u), ctx->GetU32(3));
                // 003676F8: addu $a0, $s3, $zero
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // 003676FC: sw $s2, 0x0010($sp)
                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 0x10u), ctx->GetU32(18));
                // 00367700: addu $a1, $zero, $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // 00367704: sw $v0, 0x0000($sp)
                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29)), ctx->GetU32(2));
                // 00367708: addu $a2, $s5, $zero
                ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                // 0036770C: sw $s6, 0x0018($sp)
                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 0x18u), ctx->GetU32(22));
                // 00367710: addiu $t0, $sp, 0x0020
                ctx->SetS32(8, (int)((uint)ctx->GetS32(29) + 0x20u));
                // 00367714: addiu $t2, $zero, 0x0001
                ctx->SetS32(10, 1);
                // 00367718: addiu $t3, $zero, 0xffff
                ctx->SetS32(11, unchecked((int)0xffffffff));
                // 0036771C: lw $a3, 0x0008($s4)
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(20) + 0x8u)));
                // 00367724: jal 0x00393c88
                ctx->SetU64(31, 3569452ul);  // 00367724
                // 00367728: lw $t1, 0x0048($s0)
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + 0x48u)));
                // Arguments are $a0 = $s3, $a1 = 0, $a2 = $s5, $a3 = word 8 of $s4, $t0 =
                // $sp+0x20, $t1 = field 0x48 (loaded just before the call), $t2 = 1, $t3 = -1, and
                // $f12. The stack slots at 0, 8, 0x10 and 0x18 hold $s0+0x28, $s0+0x10, $s2 and
                // $s6. The result kept in $s2 decides the release path and becomes the return
                // value there.
                sub_00393C88(ctx, ram);
                // 0036772C: lw $v1, 0x004c($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + 0x4Cu)));
                // 00367730: addu $s2, $v0, $zero
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                // 00367734: lw $s1, 0x002c($v1)
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(3) + 0x2Cu)));
                // 00367738: addiu $v0, $zero, 0x0001
                ctx->SetS32(2, 1);
                // 0036773C: bne $s1, $v0, 0x003677c4
                bool skipL3 = !(ctx->GetU64(17) == ctx->GetU64(2));
                // 00367740: lui $v0, 0x0053
                ctx->SetS32(2, 5439488);
                // Runs only when field 0x2C of the object at 0x4C equals 1. $v0 was set to
                // 0x00530000 before this branch because the load before sub_0037D420 needs it on
                // both paths.
                if (!skipL3)
                {
                    // 00367744: lw $v0, 0x0048($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + 0x48u)));
                    // 00367748: addu $a1, $s5, $zero
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    // 0036774C: sw $zero, 0x0038($sp)
                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 0x38u), ctx->GetU32(0));
                    // 00367750: addiu $a2, $sp, 0x0020
                    ctx->SetS32(6, (int)((uint)ctx->GetS32(29) + 0x20u));
                    // 00367754: addiu $a3, $sp, 0x0034
                    ctx->SetS32(7, (int)((uint)ctx->GetS32(29) + 0x34u));
                    // 00367758: addiu $t0, $sp, 0x0038
                    ctx->SetS32(8, (int)((uint)ctx->GetS32(29) + 0x38u));
                    // 0036775C: lw $v1, 0x004c($v0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2) + 0x4Cu)));
                    // 00367760: sw $zero, 0x0034($sp)
                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 0x34u), ctx->GetU32(0));
                    // 00367764: jal 0x00392820
                    ctx->SetU64(31, 3569516ul);  // 00367764
                    // 00367768: lw $a0, 0x0024($v1)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(3) + 0x24u)));
                    // Both out slots, $sp+0x34 and $sp+0x38, are zeroed first, so a call that
                    // fills nothing leaves 0 in them. The word at $sp+0x38 is then used as an
                    // address.
                    sub_00392820(ctx, ram);
                    // 0036776C: lw $a0, 0x0038($sp)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 0x38u)));
                    // 00367770: lw $v1, 0x0000($a0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(4))));
                    // 00367778: srl $v0, $v1, 25
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(3) >>> 25));
                    // 0036777C: addiu $v0, $v0, -0x000c
                    ctx->SetS32(2, ctx->GetS32(2) + -12);
                    // 00367780: sltiu $v0, $v0, 0x0008
                    ctx->SetU64(2, (ctx->GetU64(2) < 8ul ? 1UL : 0UL));
                    // Keeps the top 7 header bits only when they are 12..19. For example, 13 - 12
                    // = 1 < 8 passes, while values under 12 wrap to a large unsigned number and
                    // fail.
                    bool skipTypeA = (ctx->GetU64(2) == ctx->GetU64(0));
                    // 00367784: addu $a1, $zero, $zero
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // $a1 becomes $s1 (here 1) only when header bit 4 is also set. Otherwise it
                    // stays 0 and the write below is skipped.
                    if (!skipTypeA)
                    {
                        // 00367788: sra $v0, $v1, 4
                        ctx->SetS32(2, ctx->GetS32(3) >> 4);
                        // 0036778C: andi $v0, $v0, 0x0001
                        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                        // 00367790: nop
                        // 00367794: bne $v0, $zero, 0x00367810
                        if ((ctx->GetU64(2) & 0xFFFFFFFFu) != 0)
                        {
                            // 00367798: addu $a1, $s1, $zero
                            ctx->SetU64(5, ctx->GetU64(17));  // $s1
                        }
                    }
                    // 0036779C: beq $a1, $zero, 0x00367828
                    bool skipSetZero = (ctx->GetU64(5) == ctx->GetU64(0));
                    // 003677A0: lui $v0, 0x0053
                    ctx->SetS32(2, 5439488);
                    // The load clobbers $v0, so it is set back to 0x00530000 for the global at
                    // 0x0052ABEC + ... read at -0x66C8, that is 0x00529938.
                    if (!skipSetZero)
                    {
                        // 003677A4: lw $v0, 0x004c($a0)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(4) + 0x4Cu)));
                        // 003677A8: nop
                        // 003677AC: sw $s1, 0x002c($v0)
                        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(2) + 0x2Cu), ctx->GetU32(17));
                        // 003677B0: lui $v0, 0x0053
                        ctx->SetS32(2, 5439488);
                    }
                }
                // 003677A8: jal 0x0037d420
                ctx->SetU64(31, 3569584ul);  // 003677a8
                // 003677AC: lw $a0, -0x66c8($v0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2) + unchecked((uint)(-0x66C8)))));  // $a0
                // Runs whenever field 0x48 is nonzero, whichever type checks matched.
                sub_0037D420(ctx, ram);
            }
        }
        bool skipToEnd = false;
        if (!skipToL1)
        {
            // 003677B0: beq $s2, $zero, 0x003677e8
            bool skipRelease = (ctx->GetU64(18) == ctx->GetU64(0));
            // 003677B4: lw $a1, 0x0020($sp)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 0x20u)));
            // A zero result from sub_00393C88 skips the release and falls into the shared block.
            if (!skipRelease)
            {
                // 003677B8: lhu $v0, 0x0000($a1)
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(5))));
                // 003677BC: addiu $v0, $v0, -0x0001
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                // 003677C0: andi $v1, $v0, 0xffff
                ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
                // 003677C4: bne $v1, $zero, 0x003677e0
                bool skipL2br = !(ctx->GetU64(3) == ctx->GetU64(0));
                // 003677C8: sh $v0, 0x0000($a1)
                Ps2Memory.Write16(ctx, ram, ((uint)ctx->GetS32(5)), (ushort)(ctx->GetU32(2)));
                // The decrement is stored before this test on both branches. When the count
                // reaches 0, the call gets $a1 as the count's address and $a2 as the halfword at
                // count+4 plus 9 (3 gives 12). A count of 0 wraps to 0xFFFF and does not trigger
                // it.
                if (!skipL2br)
                {
                    // 003677CC: lhu $a2, 0x0004($a1)
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(5) + 4u)));
                    // 003677D0: lui $v0, 0x0053
                    ctx->SetS32(2, 5439488);
                    // 003677D4: lw $a0, -0x66e8($v0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2) + unchecked((uint)(-0x66E8)))));  // $a0
                    // 003677D8: jal 0x003ad7f8
                    ctx->SetU64(31, 3569632ul);  // 003677d8
                    // 003677DC: addiu $a2, $a2, 0x0009
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                // 003677E0: beq $zero, $zero, 0x00367820
                // 003677E4: addu $v0, $s2, $zero
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                // The release path has already done its decrement, so the shared block is skipped.
                // Otherwise the count would drop twice.
                skipToEnd = true;
            }
        }
        // This is the shared block at 003677E8, reached by a null object, a zero field 0x48, or a
        // zero $s2. The return value is read from 0x00530000 - 0x5414 = 0x0052ABEC before the
        // count is decremented.
        if (!skipToEnd)
        {
            // 003677E8: lw $a1, 0x0020($sp)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 0x20u)));
            // 003677EC: lui $v0, 0x0053
            ctx->SetS32(2, 5439488);
            // 003677F0: lw $s0, -0x5414($v0)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2) + unchecked((uint)(-0x5414)))));  // $s0
            // 003677F4: lhu $v1, 0x0000($a1)
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(5))));
            // 003677F8: addiu $v1, $v1, -0x0001
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            // 003677FC: andi $v0, $v1, 0xffff
            ctx->SetU64(2, ctx->GetU64(3) & 65535ul);
            // 00367800: bne $v0, $zero, 0x0036781c
            bool skipL3lbl = !(ctx->GetU64(2) == ctx->GetU64(0));
            // 00367804: sh $v1, 0x0000($a1)
            Ps2Memory.Write16(ctx, ram, ((uint)ctx->GetS32(5)), (ushort)(ctx->GetU32(3)));
            if (!skipL3lbl)
            {
                // 00367808: lhu $a2, 0x0004($a1)
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(5) + 4u)));
                // 0036780C: lui $v0, 0x0053
                ctx->SetS32(2, 5439488);
                // 00367810: lw $a0, -0x66e8($v0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2) + unchecked((uint)(-0x66E8)))));  // $a0
                // 00367814: jal 0x003ad7f8
                ctx->SetU64(31, 3569692ul);  // 00367814
                // 00367818: addiu $a2, $a2, 0x0009
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            // 0036781C: addu $v0, $s0, $zero
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        // 00367820: lq $s0, 0x00B0($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0xB0u)));
        // 00367824: lq $s1, 0x00A0($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0xA0u)));
        // 00367828: lq $s2, 0x0090($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x90u)));
        // 0036782C: lq $s3, 0x0080($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x80u)));
        // 00367830: lq $s4, 0x0070($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x70u)));
        // 00367834: lq $s5, 0x0060($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x60u)));
        // 00367838: lq $s6, 0x0050($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x50u)));
        // 0036783C: ld $ra, 0x0040($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(29) + 0x40u)));
        // 00367840: jr $ra
        // 00367844: addiu $sp, $sp, 0x00C0
        ctx->SetS32(29, ctx->GetS32(29) + 192);  // $sp, 192
        // $sp is restored as the last step before the jump, so $ra and $s0–$s6 are read back from
        // the frame while $sp still points at it.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
