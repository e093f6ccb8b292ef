using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function at 0x002EED18
        public static unsafe void sub_002EED18(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the routine stops before touching the stack or any
            // register.
            if (RuntimeDispatcher.CheckEntry(0x002EED18, ctx, ram)) return;
            // Reserves a 176-byte frame: 0xFFFFFF50 read as an int is -176, so a $sp of 0x01000000
            // becomes 0x00FFFF50. The matching +0xB0 before OnReturn must stay equal to it, and
            // every save slot (0x10 to 0xA0) lies inside it.
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 0xFFFFFF50));
            // sq $s0, 0x00A0($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000A0U, ctx->GetVec(16));
            // sq $s3, 0x0070($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000070U, ctx->GetVec(19));
            // daddu $s0, $a1, $zero
            ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
            // sq $s1, 0x0090($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000090U, ctx->GetVec(17));
            // daddu $s3, $a0, $zero
            ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(4) + ctx->GetU64(0)));
            // sq $s2, 0x0080($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000080U, ctx->GetVec(18));
            // sq $s4, 0x0060($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000060U, ctx->GetVec(20));
            // sq $s5, 0x0050($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050U, ctx->GetVec(21));
            // sq $s6, 0x0040($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040U, ctx->GetVec(22));
            // sq $s7, 0x0030($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030U, ctx->GetVec(23));
            // sq $fp, 0x0020($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020U, ctx->GetVec(30));
            bool proceed = false;
            // sd $ra, 0x0010($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetU64(31));
            if (ctx->GetU64(16) != ctx->GetU64(0)) {
                // lw $v0, 0x0040($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000040U));
                // The loaded word decides the whole routine. A null $a1 or a zero word at +0x40
                // skips everything and returns 0.
                proceed = ctx->GetU64(2) != ctx->GetU64(0);
                // lui $v1, 0x0051
                ctx->SetS32(3, (int)(5308416));
            }
            // The inactive path returns 0 in $v0, with no entity created and *$a0 left untouched.
            if (!proceed) {
                // daddu $v0, $zero, $zero
                ctx->SetU64(2, (ulong)(0 + ctx->GetU64(0)));
            } else {
                // lui $v0, 0x0051
                ctx->SetS32(2, (int)(5308416));
                // lw $a0, -0x5964($v1)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFA69CU));
                // ori $a1, $zero, 0x0437
                ctx->SetS32(5, (int)(0 | 1079));
                // lw $s4, -0x597C($v0)
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA684U));
                // jal 0x00254590
                ctx->SetU64(31, 3075452ul);
                // ori $s5, $zero, 0x0001
                ctx->SetS32(21, (int)(0 | 1));
                // The ori to $s5 runs before the call because it sits in the branch delay slot.
                // $s5 starts at 1 and is the return value unless some creation fails. With $v1 =
                // 0x00510000, adding 0xFFFFA69C wraps in uint to 0x0050A69C. The result is saved
                // at 0($sp) because $v0 is reused and each pass needs it again as $a1.
                sub_00254590(ctx, ram);
                // sw $v0, 0x0000($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                // addiu $a2, $s0, 0x0030
                ctx->SetS32(6, (int)((int)ctx->GetS32(16) + 0x00000030));
                // lui $v0, 0x0051
                ctx->SetS32(2, (int)(5308416));
                // daddu $fp, $a2, $zero
                ctx->SetU64(30, (ulong)((ulong)ctx->GetU64(6) + ctx->GetU64(0)));
                // lw $a0, 0x0044($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000044U));
                // addiu $v0, $v0, 0x4BB0
                ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 0x00004BB0));
                // lw $a1, 0x0048($s0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000048U));
                // sw $s5, 0x0030($v0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000030U, ctx->GetU32(21));
                // sw $zero, 0x0000($s3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), (uint)(0));
                // srl $v0, $a0, 31
                ctx->SetS32(2, (int)(int)(ctx->GetU32(4) >> 31));
                // addu $a0, $a0, $v0
                ctx->SetS32(4, (int)((int)ctx->GetS32(4) + (int)ctx->GetS32(2)));
                // srl $v1, $a1, 31
                ctx->SetS32(3, (int)(int)(ctx->GetU32(5) >> 31));
                // addu $a1, $a1, $v1
                ctx->SetS32(5, (int)((int)ctx->GetS32(5) + (int)ctx->GetS32(3)));
                // lw $s2, 0x0030($s0)
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000030U));
                // lw $v0, 0x0004($a2)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000004U));
                // sra $s7, $a0, 1
                ctx->SetS32(23, (int)((int)ctx->GetS32(4) >> 1));
                // sra $s6, $a1, 1
                ctx->SetS32(22, (int)((int)ctx->GetS32(5) >> 1));
                // The range runs from the word at $s0+0x30 to the word at $s0+0x34, in steps of 3.
                // The end is re-read from $fp+4 after every pass, and the loop stops only when $s2
                // equals it exactly. An empty range (begin == end) creates nothing, so the
                // first-entity slot stays zero and the routine returns 0.
                if (ctx->GetU64(18) != ctx->GetU64(2)) {
                    do {
                        // jal 0x003C03B0
                        ctx->SetU64(31, 3075536ul);
                        // ori $a0, $zero, 0x015C
                        ctx->SetS32(4, (int)(0 | 348));
                        // The argument is fixed at 348, and the result goes straight into $a0 for
                        // sub_002500B0.
                        sub_003C03B0(ctx, ram);
                        // lw $a2, 0x0000($s3)
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        // daddu $a0, $v0, $zero
                        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        // lw $a1, 0x0000($sp)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        // jal 0x002500B0
                        ctx->SetU64(31, 3075556ul);
                        // daddu $a3, $s4, $zero
                        ctx->SetU64(7, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                        sub_002500B0(ctx, ram);
                        // daddu $s1, $v0, $zero
                        ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        // A failed creation clears $s5, so the routine returns 0, but the loop
                        // keeps going over the remaining steps.
                        if (ctx->GetU64(17) != ctx->GetU64(0)) {
                            // lw $v0, 0x0000($s3)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                            // Only the first non-null entity is stored at *$a0. It is also passed
                            // as $a2 to sub_002500B0 on every later pass.
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                // sw $s1, 0x0000($s3)
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(17));
                            }
                            // daddu $a3, $zero, $zero
                            ctx->SetU64(7, (ulong)(0 + ctx->GetU64(0)));
                            // daddu $a2, $zero, $zero
                            ctx->SetU64(6, (ulong)(0 + ctx->GetU64(0)));
                            // daddu $a1, $s1, $zero
                            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                            // jal 0x00222EA0
                            ctx->SetU64(31, 3075604ul);
                            // daddu $a0, $s4, $zero
                            ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                            // The call gets $a0 = $s4 (loaded from 0x0050A684 before the loop),
                            // the entity, and two zero arguments.
                            sub_00222EA0(ctx, ram);
                            // addiu $s0, $s1, 0x0084
                            ctx->SetS32(16, (int)((int)ctx->GetS32(17) + 0x00000084));
                            // lw $v0, 0x0050($s1)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000050U));
                            // lh $a0, 0x00F0($v0)
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x000000F0U));
                            // lw $v1, 0x00F4($v0)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x000000F4U));
                            // The function pointer is taken from the object at entity+0x50 (offset
                            // 0xF4), and the halfword at 0xF0 is a signed adjustment added to the
                            // entity to form $a0. Read $v1 before anything changes it. $ra is set
                            // by hand because no jal does it here.
                            uint fptr12 = (uint)(ctx->GetU32(3));
                            ctx->SetU64(31, 3075628ul);
                            // addu $a0, $s1, $a0
                            ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(fptr12, ctx, ram);
                            // lui $v0, 0x0051
                            ctx->SetS32(2, (int)(5308416));
                            // daddu $a1, $s1, $zero
                            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                            // jal 0x0034ACE8
                            ctx->SetU64(31, 3075644ul);
                            // lw $a0, -0x5958($v0)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6A8U));
                            // $a0 comes from the word at 0x0050A6A8, since 0x00510000 + 0xFFFFA6A8
                            // wraps to that address.
                            sub_0034ACE8(ctx, ram);
                            // jal 0x00248DB8
                            ctx->SetU64(31, 3075652ul);
                            // daddu $a0, $s2, $zero
                            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                            // The sw to 0x144 is in the delay slot of the next jal, so it runs
                            // before sub_00248DC0 overwrites $v0. Moving it after that call would
                            // store the wrong value.
                            sub_00248DB8(ctx, ram);
                            // subu $v0, $v0, $s7
                            ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(23)));
                            // daddu $a0, $s2, $zero
                            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                            // jal 0x00248DC0
                            ctx->SetU64(31, 3075668ul);
                            // sw $v0, 0x0144($s1)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000144U, ctx->GetU32(2));
                            sub_00248DC0(ctx, ram);
                            // subu $v0, $v0, $s6
                            ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(22)));
                            // sw $zero, 0x014C($s1)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0000014CU, (uint)(0));
                            // daddu $a0, $s0, $zero
                            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            // addiu $a1, $zero, 0x0001
                            ctx->SetS32(5, (int)((int)0 + 0x00000001));
                            // daddu $a2, $zero, $zero
                            ctx->SetU64(6, (ulong)(0 + ctx->GetU64(0)));
                            // jal 0x00215D90
                            ctx->SetU64(31, 3075696ul);
                            // sw $v0, 0x0148($s1)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000148U, ctx->GetU32(2));
                            // These are three calls on entity+0x84 with the pairs (1,0), (0x2A,2)
                            // and (4,1), made in that order. $a0 is reloaded from $s0 each time
                            // because the call may change it.
                            sub_00215D90(ctx, ram);
                            // daddu $a0, $s0, $zero
                            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            // addiu $a1, $zero, 0x002A
                            ctx->SetS32(5, (int)((int)0 + 0x0000002A));
                            // jal 0x00215D90
                            ctx->SetU64(31, 3075712ul);
                            // addiu $a2, $zero, 0x0002
                            ctx->SetS32(6, (int)((int)0 + 0x00000002));
                            sub_00215D90(ctx, ram);
                            // daddu $a0, $s0, $zero
                            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            // addiu $a1, $zero, 0x0004
                            ctx->SetS32(5, (int)((int)0 + 0x00000004));
                            // jal 0x00215D90
                            ctx->SetU64(31, 3075728ul);
                            // addiu $a2, $zero, 0x0001
                            ctx->SetS32(6, (int)((int)0 + 0x00000001));
                            sub_00215D90(ctx, ram);
                        } else {
                            // daddu $s5, $zero, $zero
                            ctx->SetU64(21, (ulong)(0 + ctx->GetU64(0)));
                        }
                        // lw $v0, 0x0004($fp)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0x00000004U));
                        // addiu $s2, $s2, 0x0003
                        ctx->SetS32(18, (int)((int)ctx->GetS32(18) + 0x00000003));
                    } while (ctx->GetU64(18) != ctx->GetU64(2));
                }
                // lui $v1, 0x0051
                ctx->SetS32(3, (int)(5308416));
                // addiu $v0, $v1, 0x4BB0
                ctx->SetS32(2, (int)((int)ctx->GetS32(3) + 0x00004BB0));
                // sw $zero, 0x0030($v0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000030U, (uint)(0));
                // lw $a2, 0x0000($s3)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                // If no entity was ever stored, the return value is forced to 0. Otherwise the
                // first entity's handler is called through its object at +0x50 (offset 0x1CC, with
                // the adjustment at 0x1C8).
                if (ctx->GetU64(6) == ctx->GetU64(0)) {
                    // daddu $s5, $zero, $zero
                    ctx->SetU64(21, (ulong)(0 + ctx->GetU64(0)));
                } else {
                    // lw $v0, 0x0050($a2)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000050U));
                    // lh $a0, 0x01C8($v0)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x000001C8U));
                    // lw $v1, 0x01CC($v0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x000001CCU));
                    uint fptr11 = (uint)(ctx->GetU32(3));
                    ctx->SetU64(31, 3075788ul);
                    // addu $a0, $a2, $a0
                    ctx->SetS32(4, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                    // The word at 0x00514BB0+0x30 has already been reset to 0 here. It held 1 only
                    // while the loop ran.
                    RuntimeDispatcher.CallIndirect(fptr11, ctx, ram);
                }
                // daddu $v0, $s5, $zero
                ctx->SetU64(2, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            }
            // lq $s0, 0x00A0($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000A0U));
            // lq $s1, 0x0090($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000090U));
            // lq $s2, 0x0080($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000080U));
            // lq $s3, 0x0070($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000070U));
            // lq $s4, 0x0060($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060U));
            // lq $s5, 0x0050($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050U));
            // lq $s6, 0x0040($sp)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040U));
            // lq $s7, 0x0030($sp)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030U));
            // lq $fp, 0x0020($sp)
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020U));
            // ld $ra, 0x0010($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000010U));
            // jr $ra
            // daddiu $sp, $sp, 0x00B0
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 0x000000B0));
            // Control passes back through OnReturn with the $ra restored from the frame, after $sp
            // is back to its value on entry.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
