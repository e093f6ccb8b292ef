using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_003D0B18(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher handles this entry itself, the routine body is skipped.
            if (RuntimeDispatcher.CheckEntry(0x003D0B18u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -160)); // $sp = $sp + -160
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16)); // sq $s0, 0x90($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17)); // sq $s1, 0x80($sp)
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0))); // move $s0, $a0
            ctx->SetS32(17, 5242880); // li $s1, 5242880
            ctx->SetS32(4, (ctx->GetS32(29) + 32)); // $a0 = $sp + 32
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20)); // sq $s4, 0x50($sp)
            ctx->SetS32(2, (ctx->GetS32(17) + -6800)); // $v0 = $s1 + -6800
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18)); // sq $s2, 0x70($sp)
            ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0))); // move $s4, $a0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19)); // sq $s3, 0x60($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31)); // sd $ra, 0x40($sp)
            ctx->SetS32(19, 5242880); // li $s3, 5242880
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2)); // sw $v0, 0x18($sp)
            ctx->SetU64(31, 4000600); // jal 0x3D0BD8
            // The store after each $ra set is the delay slot, so it runs before the call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw $zero, 0x0($sp)
            sub_003E0290(ctx, ram);

            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0))); // move $a1, $s0
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0))); // move $a0, $sp
            ctx->SetU64(31, 4000616); // jal 0x3D1760
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(0)); // sw $zero, 0x1c($sp)
            sub_003D1760(ctx, ram);

            ctx->SetU64(31, 4000624); // jal 0x3BD250
            ctx->SetU64(16, (ctx->GetU64(29) + ctx->GetU64(0))); // addu $s0, $sp, $zero
            sub_003BD250(ctx, ram);

            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u)); // lw $a1, 0x1c($sp)
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // move $a0, $v0
            ctx->SetU64(31, 4000640); // jal 0x3BFB58
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0))); // move $a2, $zero
            sub_003BFB58(ctx, ram);

            // $t1 keeps the old $s1 because $s1 becomes $sp + 48 on the next lines.
            ctx->SetU64(9, (ctx->GetU64(17) + ctx->GetU64(0))); // move $t1, $s1
            ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0))); // move $s2, $v0
            // The zero test on $s2 is taken before $s1 is reused. When no buffer was returned, the
            // copy is skipped.
            bool s2IsZero = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(17, (ctx->GetS32(29) + 48)); // $s1 = $sp + 48
            if (!s2IsZero)
            {
                // $s0 equals $sp from the earlier addu, so this is the same word the loop uses as
                // its limit. A zero count skips the do-while, which would otherwise run at least
                // once.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u)); // lw $v0, 0x1c($sp)
                bool v0IsZero = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0))); // move $a3, $zero
                if (!v0IsZero)
                {
                    ctx->SetS32(8, -1); // li $t0, -1
                    // $v1 = 1 when $a3 >= 0. It is set before the loop and again at the bottom, so
                    // each pass sees the flag for the current $a3.
                    ctx->SetU64(3, ((ctx->GetS64(8)) < (ctx->GetS64(7)) ? 1UL : 0));
                    bool run;
                    do
                    {
                        // Together with the conditional move and the arithmetic shift, this
                        // divides $a3 by 4096 rounding toward zero. A negative index gets 4095
                        // added first. For example, $a3 = 5000 gives page 1 and offset 904.
                        ctx->SetS32(2, (ctx->GetS32(7) + 4095)); // addiu $v0, $a3, 4095
                        if ((ctx->GetU64(3)) != 0UL) ctx->SetU64(2, (ctx->GetU64(7)));
                        // 0x20($s0) holds a table of 32-bit page addresses, which is why the page
                        // number is shifted left by 2.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u))); // lw $a0, 0x20($s0)
                        ctx->SetS32(2, (int)(((int)(ctx->GetS32(2))) >> 12)); // sra $v0, 12
                        ctx->SetU64(5, (ctx->GetU64(7) & 4095u)); // andi $a1, $a3, 4095
                        ctx->SetS32(2, (int)((int)(ctx->GetU32(2)) << 2)); // sll $v0, 2
                        // The destination uses $a3 before the increment, so byte i of the source
                        // lands at $s2 + i.
                        ctx->SetS32(6, (ctx->GetS32(18) + (int)(ctx->GetU32(7)))); // addu $a2, $s2, $a3
                        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2))); // addu $a0, $a0, $v0
                        ctx->SetS32(7, (ctx->GetS32(7) + 1)); // addiu $a3, $a3, 1
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw $v0, 0x0($a0)
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5))); // addu $v0, $v0, $a1
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))); // lbu $v1, 0x0($v0)
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(3)); // sb $v1, 0x0($a2)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)); // lw $v0, 0x1c($s0)
                        // The compare is unsigned against the updated $a3, so the loop copies
                        // exactly the count stored at 0x1c($s0). That count is re-read on every
                        // pass.
                        ctx->SetU64(2, ((ctx->GetU64(7)) < (ctx->GetU64(2))) ? 1UL : 0);
                        run = !((ctx->GetU64(2)) == ctx->GetU64(0));
                        ctx->SetU64(3, ((ctx->GetS64(8)) < (ctx->GetS64(7))) ? 1UL : 0);
                    } while (run);
                }
            }
            ctx->SetS32(2, (ctx->GetS32(9) + -6800)); // $v0 = $t1 + -6800
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0))); // move $a0, $s4
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2)); // sw $v0, 0x18($sp)
            ctx->SetU64(31, 4000768); // jal 0x3E0330
            ctx->SetS32(16, 5242880); // li $s0, 5242880
            sub_003E0330(ctx, ram);

            ctx->SetS32(16, (ctx->GetS32(16) + -6160)); // $s0 = $s0 + -6160
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0))); // move $a0, $s4
            ctx->SetU64(31, 4000784); // jal 0x3E02A8
            ctx->SetS32(5, 2); // li $a1, 2
            sub_003E02A8(ctx, ram);

            ctx->SetS32(2, (ctx->GetS32(19) + -6656)); // $v0 = $s3 + -6656
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0))); // move $a0, $sp
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(18)); // sw $s2, 0x1c($sp)
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0))); // move $a1, $s1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2)); // sw $v0, 0x18($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw $zero, 0x0($sp)
            ctx->SetU64(31, 4000816); // jal 0x3DE0C0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0)); // sw $zero, 0x20($sp)
            sub_003DE0C0(ctx, ram);

            ctx->SetU64(31, 4000824); // jal 0x3BD250
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(16)); // sw $s0, 0x18($sp)
            sub_003BD250(ctx, ram);

            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // move $a0, $v0
            ctx->SetU64(31, 4000836); // jal 0x3BFF60
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0))); // move $a1, $s2
            sub_003BFF60(ctx, ram);

            // The result is the first word of the $sp + 48 area that was passed as $a1 to
            // sub_003DE0C0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u)); // lw $v0, 0x30($sp)
            // Restores use the same offsets as the saves, and must run before $sp is released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u)); // lq $s0, 0x90($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u)); // lq $s1, 0x80($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u)); // lq $s2, 0x70($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); // lq $s3, 0x60($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lq $s4, 0x50($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u)); // ld $ra, 0x40($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 160); // $sp = $sp + 160

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
