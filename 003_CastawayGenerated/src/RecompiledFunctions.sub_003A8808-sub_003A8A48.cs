using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated PS2 MIPS→C# recompiled functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /* func_003A8808 (224 bytes) -> sub_003A8808 */
    public static unsafe void sub_003A8808(CpuContext* ctx, byte* ram)
    {
        // Re-entrancy check: if returning from a synthetic call, jump back in
        if (RuntimeDispatcher.CheckEntry(3835912u, ctx, ram)) return;
        // 003A8808: addiu $sp,$sp,0xfff0
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 003A8808: addu $a1,$a0,$zero
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        // 003A8808: sd $ra,0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 003A8808: lw $v1,0x0($a1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // 003A8808: sra $v0,$v1,0x4
        ctx->SetS32(2, ctx->GetS32(3) >> 4);
        // 003A8808: andi $v0,$v0,0x1
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        // 003A8808: xori $v0,$v0,0x1
        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
        // 003A8808: beq $v0,$zero,...
        var cond = (ctx->GetU64(2) == ctx->GetU64(0));
        // 003A8808: ld $ra,0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Bit 4 of the header word at $a1 selects the path. When it is clear the result is 0.0f
        // and the function goes straight to the epilogue with $f0 zeroed. The $ra reload above is
        // a delay-slot instruction, so it runs on both paths.
        if (!cond) {
            // 003A8808: mtc1 $zero,$f0
            ctx->SetFpuBits(0, ctx->GetU32(0));
        }
        else
        {
            // 003A8818: srl $v0,$v1,0x19
            ctx->SetS32(2, (int)ctx->GetU32(3) >>> 25);
            // 003A8818: addiu $a0,$v0,0xffff
            ctx->SetS32(4, ctx->GetS32(2) + -1);
            // 003A8818: sltiu $v1,$a0,0x2a
            ctx->SetU64(3, (ulong)((ctx->GetU64(4) < 42ul) ? 1 : 0));
            // 003A8818: beq $v1,$zero,0x003a88c0
            var cond2 = (ctx->GetU64(3) == ctx->GetU64(0));
            // 003A8818: lui $v0,0x4f
            ctx->SetS32(2, 5177344);
            // The kind is the header's top 7 bits (0..127) minus one, compared unsigned. Kind 0
            // wraps to a huge value and, like kinds 43..127, takes the default path at 0x003a88c0.
            // Only kinds 1..42 index the table.
            if (!cond2) {
                // 003A8818: sll $v1,$a0,0x2
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                // 003A8818: addiu $v0,$v0,0xbc0
                ctx->SetS32(2, ctx->GetS32(2) + 3008);
                // 003A8818: addu $v1,$v1,$v0
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // 003A8818: lw $a0,0x0($v1)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // 003A8818: jr $a0
                uint target = ctx->GetU32(4);
                // The table base is 0x004F0000 + 0xBC0 = 0x004F0BC0, with one 4-byte entry per
                // kind. For example, kind 3 reads the entry at 0x004F0BC8.
                switch (target) {
                    case 3836004u: goto L_0x003a8864;
                    case 3836048u: goto L_0x003a8890;
                    case 3836072u: goto L_0x003a88a8;
                    case 3836088u: goto L_0x003a88b8;
                    case 3836096u: goto L_0x003a88c0;
                }
                // An entry outside the five known targets is handed to the dispatcher, which
                // continues execution itself, so nothing after it in this function may run.
                RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                return;
                // For kind 1 the field at +0xC is read from the object itself. For any other kind
                // it is read from the object whose pointer sits at +0x24.
                L_0x003a8864:
                // 003a8864: lw $v0,0x0($a1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // 003a8864: addiu $v1,$zero,0x1
                ctx->SetS32(3, 1);
                // 003a8864: srl $v0,$v0,0x19
                ctx->SetS32(2, (int)ctx->GetU32(2) >>> 25);
                // 003a8864: addu $a0,$a1,$zero
                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                // 003a8864: bne $v0,$v1,...
                if (ctx->GetU64(2) != ctx->GetU64(3))                    {
                    // 003a8864: lw $a0,0x24($a1)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 36u));
                }
                // 003A8808: lw $a0,0xc($a0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
                // 003A8808: jal 0x003633a8
                ctx->SetU64(31, 3836040ul);
                // 003a8884: addiu $a0,$a0,0x8
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                // $a0 is that field plus 8, set in the jal delay slot before the call. $ra holds
                // 0x003A8888, the instruction after the delay slot, where execution resumes on
                // return.
                sub_003633A8(ctx, ram);
                // 003a8888: b 0x003a88e0
                // 003a888c: ld $ra,0x0($sp)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                // $f0 is not written after the call, so the float result is whatever sub_003633A8
                // left there.
                goto L_0x003a88e0;
                // The integer field at +0xC becomes a flag. Zero gives 0.0f; anything else jumps
                // to the shared 1.0f store.
                L_0x003a8890:
                // 003a8890: lw $v0,0xc($a1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                // 003a8890: mtc1 $zero,$f0
                ctx->SetFpuBits(0, ctx->GetU32(0));
                // 003a8890: beq $v0,$zero,0x003a88e0
                {
                    var cond3 = (ctx->GetU64(2) == ctx->GetU64(0));
                    // 003A8808: ld $ra,0x0($sp)
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    if (cond3)                    {
                        goto L_0x003a88e0;
                    }
                }
                goto L_0x003a88d4;
                // The integer field at +0xC is converted to float; for example, 5 becomes 5.0f.
                L_0x003a88a8:
                // 003a88a8: lwc1 $f0,0xc($a1)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                // 003a88a8: cvt.s.w $f0,$f0
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                // 003a88a8: b 0x003a88e0
                // 003A8808: ld $ra,0x0($sp)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                goto L_0x003a88e0;
                // The field at +0xC already holds float bits and is copied raw. The jump skips the
                // 1.0f store.
                L_0x003a88b8:
                // 003a88b8: b 0x003a88dc
                // 003a88bc: lwc1 $f0,0xc($a1)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                goto L_0x003a88dc;
            }
            // This is the default for kinds 0 and 43..127. The base loaded into $v1 is 0x00530000,
            // so the object address is compared with the word at 0x00530000 - 0x5414 = 0x0052ABEC.
            // A match yields 0.0f and anything else 1.0f.
            L_0x003a88c0:
            // 003a88c0: lui $v1,0x52
            ctx->SetS32(3, 5439488);
            // 003a88c0: mtc1 $zero,$f0
            ctx->SetFpuBits(0, ctx->GetU32(0));
            // 003a88c0: lw $v0,-0x5414($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u));
            // 003a88c0: beq $a1,$v0,0x003a88e0
            {
                var cond3 = (ctx->GetU64(5) == ctx->GetU64(2));
                // 003A8808: ld $ra,0x0($sp)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                if (cond3)                    {
                    goto L_0x003a88e0;
                }
            }
            // 0x3F800000 is the IEEE single-precision bit pattern for 1.0f.
            L_0x003a88d4:
            // 003a88d4: lui $at,0x3f80
            ctx->SetS32(1, 1065353216);
            // 003a88d4: mtc1 $at,$f0
            ctx->SetFpuBits(0, ctx->GetU32(1));
            L_0x003a88dc:
            // 003a88dc: ld $ra,0x0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        // Every path except the dispatcher exit ends here, with the float result in $f0 and $ra
        // already reloaded.
        L_0x003a88e0:
        // 003A8808: addiu $sp,$sp,0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // 003A8808: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /* func_003A88E8 (352 bytes) -> sub_003A88E8 */
    public static unsafe void sub_003A88E8(CpuContext* ctx, byte* ram)
    {
        // Re-entrancy check: if returning from a synthetic call, jump back in
        if (RuntimeDispatcher.CheckEntry(3836136u, ctx, ram)) return;
        // 003A88E8: addiu $sp,$sp,0xffe0
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 003A88E8: sq $s0,0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // 003A88E8: sd $ra,0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 003A88E8: addu $s0,$a0,$zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 003A88E8: lw $v0,0x0($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // 003A88E8: srl $v0,$v0,0x19
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 25);
        // 003A88E8: addiu $a0,$v0,0xffff
        ctx->SetS32(4, ctx->GetS32(2) + -1);
        // 003A88E8: sltiu $v1,$a0,0x2a
        ctx->SetU64(3, (ulong)((ctx->GetU64(4) < 42ul) ? 1 : 0));
        // 003A88E8: beq $v1,$zero,0x003a8a24
        var cond = (ctx->GetU64(3) == ctx->GetU64(0));
        // 003A88E8: lui $v0,0x4f
        ctx->SetS32(2, 5177344);
        // Kinds are decoded the same way as in sub_003A8808 (top 7 bits minus 1, table only for
        // 1..42), but this function has its own table at 0x004F0000 + 0xC70 = 0x004F0C70. The
        // result is an integer in $v0.
        if (!cond) {
            // 003A88E8: sll $v1,$a0,0x2
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            // 003A88E8: addiu $v0,$v0,0xc70
            ctx->SetS32(2, ctx->GetS32(2) + 3184);
            // 003A88E8: addu $v1,$v1,$v0
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // 003A88E8: lw $a0,0x0($v1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // 003A88E8: jr $a0
            uint target = ctx->GetU32(4);
            switch (target) {
                case 3836200u: goto L_0x003a8928;
                case 3836420u: goto L_0x003a8a04;
                case 3836428u: goto L_0x003a8a0c;
                case 3836436u: goto L_0x003a8a14;
                case 3836452u: goto L_0x003a8a24;
            }
            // Unknown table entries go to the dispatcher, which resumes the program itself, so
            // this function must return immediately.
            RuntimeDispatcher.JumpIndirect(target, ctx, ram);
            return;
            L_0x003a8928:
            // 003a8928: jal 0x003636d0
            ctx->SetU64(31, 3836208ul);
            // $a0 still holds the table entry just jumped through, not the object. The object
            // stays in $s0 across the call.
            sub_003636D0(ctx, ram);
            // 003a8930: addiu $v1,$zero,0x7
            ctx->SetS32(3, 7);
            // 003a8934: bne $v0,$v1,...
            {
                // A return value of 7 selects the pointer comparison below. The header reload from
                // $s0 sits in the delay slot and runs either way.
                var cond2 = !(ctx->GetU64(2) == ctx->GetU64(3));
                // 003a8934: lw $v0,0x0($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // The result is 1 unless the field at +0xC equals 0x004A0000 - 0x9D8 = 0x0049F628,
                // the address whose first halfword sub_003A8A48 increments. The field comes from
                // the object for kind 1, or from the object at +0x24 otherwise.
                if (!cond2)                    {
                    // 003a8934: addiu $v1,$zero,0x1
                    ctx->SetS32(3, 1);
                    // 003a8934: srl $v0,$v0,0x19
                    ctx->SetS32(2, (int)ctx->GetU32(2) >>> 25);
                    // 003a8934: addu $a0,$s0,$zero
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // 003a8934: bne $v0,$v1,...
                    if (ctx->GetU64(2) != ctx->GetU64(3))                        {
                        // 003a8934: lw $a0,0x24($s0)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                    }
                    // 003A88E8: lw $v0,0xc($a0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
                    // 003A88E8: lui $v1,0x4a
                    ctx->SetS32(3, 4849664);
                    // 003A88E8: addiu $v1,$v1,-0x9d8
                    ctx->SetS32(3, ctx->GetS32(3) + -2520);
                    // 003A88E8: b 0x003a8a30
                    // 003A88E8: xor $v0,$v0,$v1
                    ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
                    goto L_0x003a8a30;
                }
            }
            // 003A88E8: addiu $v1,$zero,0x1
            ctx->SetS32(3, 1);
            // 003A88E8: addu $a2,$v0,$zero
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            // 003A88E8: srl $v0,$v0,0x19
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 25);
            // 003A88E8: bne $v0,$v1,...
            {
                // $a2 keeps the full header so the kind can be rederived at 0x003a89c8 after $v0
                // is reused.
                var cond2 = (ctx->GetU64(2) != ctx->GetU64(3));
                // 003A88E8: addu $a0,$s0,$zero
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (cond2)                        {
                    // 003A88E8: lw $a0,0x24($s0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                }
            }
            // 003A88E8: lw $a1,0xc($a0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
            // 003A88E8: lhu $v0,0x2($a1)
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
            // 003A88E8: slti $v0,$v0,0x3
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 3L) ? 1 : 0));
            // 003A88E8: bne $v0,$zero,0x003a89c8
            {
                // The 16-bit value at +2 of the record must be at least 3 before bytes 8 and 9 are
                // examined. Below that, the function goes to the float test at 0x003a89c8.
                var cond4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // 003A88E8: srl $v1,$a2,0x19
                ctx->SetS32(3, (int)ctx->GetU32(6) >>> 25);
                if (!cond4)                        {
                    // 003A88E8: lb $v1,0x8($a1)
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 8u));
                    // 003A88E8: addiu $v0,$zero,0x30
                    ctx->SetS32(2, 48);
                    // 003A88E8: bne $v1,$v0,...
                    {
                        // Bytes 8 and 9 are compared against ASCII '0' and 'x', and sub_00480E50
                        // is called only when both match.
                        var cond5 = !(ctx->GetU64(3) == ctx->GetU64(2));
                        // 003A88E8: addiu $a0,$a1,0x8
                        ctx->SetS32(4, ctx->GetS32(5) + 8);
                        if (!cond5)                                {
                            // 003A88E8: lb $v1,0x9($a1)
                            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 9u));
                            // 003A88F8: addiu $v0,$zero,0x78
                            ctx->SetS32(2, 120);
                            // 003a8998: bne $v1,$v0,0x003a89c8
                            {
                                var cond6 = !(ctx->GetU64(3) == ctx->GetU64(2));
                                // 003A88E8: srl $v1,$a2,0x19
                                ctx->SetS32(3, (int)ctx->GetU32(6) >>> 25);
                                if (cond6)                                        {
                                    goto L_0x003a89c8;
                                }
                                // 003a89a8: addu $a1,$zero,$zero
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                // 003a89a8: jal 0x00480e50
                                ctx->SetU64(31, 3836348ul);
                                // 003A88E8: addiu $a2,$zero,0x10
                                ctx->SetS32(6, 16);
                                // The call receives $a0 = record + 8, $a1 = 0 and $a2 = 16. The
                                // sltu in the branch delay slot reduces its return value to 0 or
                                // 1.
                                sub_00480E50(ctx, ram);
                                // 003a89bc: b 0x003a8a34
                                // 003a89c0: sltu $v0,$zero,$v0
                                ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                                goto L_0x003a8a34;
                            }
                        }
                    }
                    // 003a89c4: srl $v1,$a2,0x19
                    ctx->SetS32(3, (int)ctx->GetU32(6) >>> 25);
                }
            }
            // Every path reaching this label has put header >> 25 into $v1, so the kind-1 test
            // below is valid from each of them.
            L_0x003a89c8:
            // 003A88E8: addiu $v0,$zero,0x1
            ctx->SetS32(2, 1);
            // 003a89c8: beq $v1,$v0,...
            {
                var cond2 = (ctx->GetU64(3) == ctx->GetU64(2));
                // 003A88E8: addu $a0,$s0,$zero
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!cond2)                        {
                    // 003A88E8: lw $a0,0x24($s0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                }
            }
            // 003A88E8: lw $a0,0xc($a0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
            // 003A88E8: jal 0x003633a8
            ctx->SetU64(31, 3836388ul);
            // 003a89e0: addiu $a0,$a0,0x8
            ctx->SetS32(4, ctx->GetS32(4) + 8);
            // The float that sub_003633A8 leaves in $f0 is compared with 0.0f. Equal gives 0;
            // anything else gives 1.
            sub_003633A8(ctx, ram);
            // 003a89e4: mtc1 $zero,$f1
            ctx->SetFpuBits(1, ctx->GetU32(0));
            // 003a89e8: addiu $v0,$zero,0x1
            ctx->SetS32(2, 1);
            // This is the shared float-to-flag test. It is also reached from table entry
            // 0x003a8a14, with $f1 holding the field and $f0 zero.
            L_0x003a89ec:
            // 003a89ec: c.eq.s $f0,$f1
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition)                        {
                // 003A88E8: addu $v0,$zero,$zero
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                goto L_0x003a8a34;
            }
            // 003A88E8: b 0x003a8a38
            // 003A88E8: lq $s0,0x10($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            // $v0 stays 1. $s0 is restored here because the jump skips the restore at 0x003a8a34.
            goto L_0x003a8a38;
            // This kind returns the raw field at +0xC, without reducing it to 0 or 1.
            L_0x003a8a04:
            // 003a8a04: b 0x003a8a34
            // 003a8a08: lw $v0,0xc($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            goto L_0x003a8a34;
            // This kind returns 1 when the field at +0xC is nonzero and 0 otherwise.
            L_0x003a8a0c:
            // 003a8a0c: b 0x003a8a30
            // 003a8a10: lw $v0,0xc($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            goto L_0x003a8a30;
            L_0x003a8a14:
            // 003a8a14: lwc1 $f1,0xc($s0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            // 003a8a14: mtc1 $zero,$f0
            ctx->SetFpuBits(0, ctx->GetU32(0));
            // 003a8a14: b 0x003a89ec
            // 003a8a14: addiu $v0,$zero,0x1
            ctx->SetS32(2, 1);
            goto L_0x003a89ec;
        }
        // This is the default for kinds 0 and 43..127. The base is 0x00530000, so the pointer is
        // read from 0x0052ABEC. The xor is zero only when $s0 equals that pointer, giving 0 for
        // that object and 1 for any other.
        L_0x003a8a24:
        // 003a8a24: lui $v1,0x52
        ctx->SetS32(3, 5439488);
        // 003a8a24: lw $v0,-0x5414($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u));
        // 003a8a24: xor $v0,$s0,$v0
        ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(2));
        // sltu against $zero turns any nonzero $v0 into 1 and leaves 0 as 0.
        L_0x003a8a30:
        // 003a8a30: sltu $v0,$zero,$v0
        ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
        L_0x003a8a34:
        // 003a8a34: lq $s0,0x10($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // $s0 was saved as a full 128-bit quadword and is restored on every path before returning.
        L_0x003a8a38:
        // 003A88E8: ld $ra,0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 003A88E8: addiu $sp,$sp,0x20
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // 003A88E8: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /* func_003A8A48 (128 bytes) -> sub_003A8A48 */
    public static unsafe void sub_003A8A48(CpuContext* ctx, byte* ram)
    {
        // Re-entrancy check: if returning from a synthetic call, jump back in
        if (RuntimeDispatcher.CheckEntry(3836488u, ctx, ram)) return;
        // 003A8A48: lui $a2,0x4a
        ctx->SetS32(6, 4849664);
        // 003A8A48: addiu $sp,$sp,0xffd0
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 003A8A48: lhu $v1,-0x9d8($a2)
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4294964776u));
        // 003A8A48: addiu $v0,$a2,-0x9d8
        ctx->SetS32(2, ctx->GetS32(6) + -2520);
        // 003A8A48: sq $s0,0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // 003A8A48: addiu $v1,$v1,0x1
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        // 003A8A48: addu $s0,$a1,$zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // 003A8A48: addu $a1,$sp,$zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // 003A8A48: sh $v1,-0x9d8($a2)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 4294964776u, (ushort)(ctx->GetU32(3) & 65535u));
        // 003A8A48: sd $ra,0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 003a8a70: jal 0x003a8ac8
        ctx->SetU64(31, 3836536ul);
        // 003A8A48: sw $v0,0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2)); // delay slot
        // The halfword at 0x0049F628 (0x004A0000 - 0x9D8) is incremented first, and a pointer to
        // it is stored at 0($sp) in the delay slot. Because $a1 = $sp, sub_003A8AC8 can read or
        // replace that slot, so the store must stay before the call.
        sub_003A8AC8(ctx, ram);
        // 003A8A48: lw $a1,0x0($sp)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // 003A8A48: addu $a0,$s0,$zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 003A8A48: jal 0x0047c954
        ctx->SetU64(31, 3836552ul);
        // 003A8A48: addiu $a1,$a1,0x8
        ctx->SetS32(5, ctx->GetS32(5) + 8); // delay slot
        // The slot is reloaded because $a1 does not survive the first call and that callee may
        // have changed the slot. sub_0047C954 gets the original second argument in $a0 and the
        // slot's pointer plus 8 in $a1.
        sub_0047C954(ctx, ram);
        // 003A8A48: lw $a1,0x0($sp)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // 003a8a8c: lhu $v0,0x0($a1)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        // 003A8A48: addiu $v0,$v0,0xffff
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // 003a8a8c: andi $v1,$v0,0xffff
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        // 003A8A48: bne $v1,$zero,0x003a8ab4
        {
            // The halfword at the slot's pointer is decremented and stored back in the delay slot
            // on both paths. The 0xFFFF mask makes the zero test 16-bit: 1 goes to 0 and triggers
            // the call, while 0 wraps to 0xFFFF and does not.
            var cond = !(ctx->GetU64(3) == ctx->GetU64(0));
            // 003A8A48: sh $v0,0x0($a1)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)(ctx->GetU32(2) & 65535u)); // delay slot
            if (!cond)            {
                // 003A8A48: lhu $a2,0x4($a1)
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                // 003A8A48: lui $v0,0x52
                ctx->SetS32(2, 5439488);
                // 003A8A48: lw $a0,-0x66e8($v0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                // 003a8aac: jal 0x003ad7f8
                ctx->SetU64(31, 3836596ul);
                // 003a8ab0: addiu $a2,$a2,0x9
                ctx->SetS32(6, ctx->GetS32(6) + 9); // delay slot
                // This call runs only when that count reaches zero. $a0 is the word at 0x00530000
                // - 0x66E8 = 0x00529918, and $a2 is the halfword at +4 plus 9; for example, 7
                // gives 16.
                sub_003AD7F8(ctx, ram);
            }
        }
        // 003a8ab4: lq $s0,0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 003A8A48: ld $ra,0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // 003A8A48: addiu $sp,$sp,0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // 003A8A48: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
