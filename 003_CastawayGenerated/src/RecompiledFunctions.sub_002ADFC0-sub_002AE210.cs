using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x002adfc0
    public static unsafe void sub_002ADFC0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so no frame is pushed and no register
        // or memory is changed.
        if (RuntimeDispatcher.CheckEntry(0x2adfc0, ctx, ram)) return;

        // The frame is 176 bytes. Bytes 0..47 are scratch for the records and templates, 48 holds
        // $ra, and 64..175 hold $s6..$s0 as full 128-bit values.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(2, 5308416);                            // lui $v0, 0x51
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));  // sq $s0, 160($sp)
        ctx->SetS32(3, 1);                                  // addiu $v1, $zero, 1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));  // sq $s2, 128($sp)
        // The object pointer lives in callee-saved $s0 for the whole routine, and every field
        // offset below is relative to it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));   // move $s0, $a0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));   // sq $s6, 64($sp)
        // $s2 = 0x510000 + 19760 = 0x514D30, which is the first argument to each lookup.
        ctx->SetS32(18, ctx->GetS32(2) + 19760);            // addiu $s2, $v0, 19760
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));  // sq $s1, 144($sp)
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));   // move $s6, $v0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));  // sq $s3, 112($sp)
        ctx->SetS32(2, 2);                                  // addiu $v0, $zero, 2
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));   // sq $s4, 96($sp)
        ctx->SetS32(5, 5046272);                            // lui $a1, 0x4d
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));   // sq $s5, 80($sp)
        // 0x4D0000 - 18376 = 0x4CB838. A negative addiu after lui subtracts from the upper half.
        ctx->SetS32(5, ctx->GetS32(5) + -18376);            // addiu $a1, $a1, -18376
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31)); // sd $ra, 48($sp)
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));   // move $a0, $s2
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 328, ctx->GetU32(0)); // sw $zero, 328($s0)
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));    // move $a2, $zero
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 636, ctx->GetU32(3)); // sw $v1, 636($s0)
        ctx->SetS32(17, ctx->GetS32(16) + 368);             // addiu $s1, $s0, 368
        ctx->SetU64(31, 2809888UL);                         // jal 0x34a810
        // This store runs in the delay slot before the jump, so 316($s0) already holds 2 when
        // sub_0034A810 runs. The same holds for every line between a $ra set and its call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 316, ctx->GetU32(2)); // sw $v0, 316($s0)
        sub_0034A810(ctx, ram);
        {
            // A zero result leaves $a1 = 0, so a failed lookup passes a zero value instead of
            // reading address 0.
            bool cond = ctx->GetU64(2) == ctx->GetU64(0);   // beq $v0, $zero
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));// move $a1, $zero
            if (!cond)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $a1, 0($v0)
            }
        }
        ctx->SetU64(31, 2809908UL);                         // jal 0x261738
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));   // move $a0, $s1
        sub_00261738(ctx, ram);
        // Each lookup result is passed with its own field address: 368, then 372, then 360.
        ctx->SetS32(17, ctx->GetS32(16) + 372);             // addiu $s1, $s0, 372
        ctx->SetS32(5, 5046272);                            // lui $a1, 0x4d
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));   // move $a0, $s2
        ctx->SetS32(5, ctx->GetS32(5) + -18368);            // addiu $a1, $a1, -18368
        ctx->SetU64(31, 2809932UL);                         // jal 0x34a810
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));    // move $a2, $zero
        sub_0034A810(ctx, ram);
        {
            bool cond = ctx->GetU64(2) == ctx->GetU64(0);   // beq $v0, $zero
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));// move $a1, $zero
            if (!cond)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $a1, 0($v0)
            }
        }
        ctx->SetU64(31, 2809952UL);                         // jal 0x261738
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));   // move $a0, $s1
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 360);             // addiu $s1, $s0, 360
        ctx->SetS32(5, 5046272);                            // lui $a1, 0x4d
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));   // move $a0, $s2
        ctx->SetS32(5, ctx->GetS32(5) + -12184);            // addiu $a1, $a1, -12184
        ctx->SetU64(31, 2809976UL);                         // jal 0x34a810
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));    // move $a2, $zero
        sub_0034A810(ctx, ram);
        {
            bool cond = ctx->GetU64(2) == ctx->GetU64(0);   // beq $v0, $zero
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));// move $a1, $zero
            if (!cond)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $a1, 0($v0)
            }
        }
        ctx->SetU64(31, 2809996UL);                         // jal 0x261738
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));   // move $a0, $s1
        sub_00261738(ctx, ram);
        ctx->SetS32(2, 5046272);                            // lui $v0, 0x4d
        ctx->SetS32(3, 2883584);                            // lui $v1, 0x2c
        // The template is at 0x4D0000 - 12160 = 0x4CD080.
        ctx->SetS32(7, ctx->GetS32(2) + -12160);            // addiu $a3, $v0, -12160
        // ldl $4, 7($7), ldr $4, 0($7)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
        // sdl $4, 23($sp), sdr $4, 16($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);
        ctx->SetS32(20, ctx->GetS32(29) + 16);              // addiu $s4, $sp, 16
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 348, ctx->GetU32(0)); // sw $zero, 348($s0)
        // $s1 = 0x2C0000 - 4496 = 0x2BEE70, later written as the first record's last word.
        ctx->SetS32(17, ctx->GetS32(3) + -4496);            // addiu $s1, $v1, -4496
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 336, ctx->GetU32(0)); // sw $zero, 336($s0)
        {
            bool cond = ctx->GetU64(16) == ctx->GetU64(0);  // beq $s0, $zero
            // This store sits in the beq delay slot, so word 8 of the record is set on both paths.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));  // sw $s0, 8($sp)
            if (!cond)
            {
                // The record at $sp holds bytes 0..7 copied from the eight-byte template at
                // 16($sp), word 8 is the object pointer and word 12 is $s1. Its 16 bytes then go
                // to 408..423 of the object.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $a0, $sp
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0)); // move $a1, $s4
                ctx->SetU64(31, 2810064UL);                       // jal 0x463750
                ctx->SetS32(6, 8);                                // addiu $a2, $zero, 8
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17)); // sw $s1, 12($sp) (delay slot)
            }
            else
            {
                // With a zero object pointer, the first word is zero instead of template bytes.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw $zero, 0($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17)); // sw $s1, 12($sp)
            }
        }
        ctx->SetS32(2, 5046272);                            // lui $v0, 0x4d
        // $s0 + 316, the field set to 2 above, becomes word 8 of the next two records and the
        // second argument of the final call.
        ctx->SetS32(4, ctx->GetS32(16) + 316);              // addiu $a0, $s0, 316
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));   // move $s5, $v0
        // ldl $8, 7($sp), ldr $8, 0($sp), ldl $3, 15($sp), ldr $3, 8($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8);
        // sdl $8, 415($16), sdr $8, 408($16)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 415);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 408);
        // sdl $3, 423($16), sdr $3, 416($16)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 423);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 416);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));   // move $s1, $a0
        ctx->SetS32(3, 1638400);                            // lui $v1, 0x19
        ctx->SetS32(6, ctx->GetS32(2) + -18344);            // addiu $a2, $v0, -18344
        // ldl $7, 7($6), ldr $7, 0($6)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(6));
        // sdl $7, 39($sp), sdr $7, 32($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 32);
        ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));   // move $s3, $v1
        // $s2 = 0x190000 + 32320 = 0x197E40, the last word of the next two records. $s3 keeps
        // 0x190000 so it can be rebuilt.
        ctx->SetS32(18, ctx->GetS32(3) + 32320);            // addiu $s2, $v1, 32320
        ctx->SetS32(5, ctx->GetS32(29) + 32);               // addiu $a1, $sp, 32
        {
            bool cond = ctx->GetU64(17) == ctx->GetU64(0);  // beq $s1, $zero
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(4)); // sw $a0, 8($sp)
            if (!cond)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $a0, $sp
                ctx->SetU64(31, 2810184UL);                       // jal 0x463750
                ctx->SetS32(6, 8);                                // addiu $a2, $zero, 8
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(18)); // sw $s2, 12($sp) (delay slot)
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw $zero, 0($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(18)); // sw $s2, 12($sp)
            }
        }
        ctx->SetS32(18, ctx->GetS32(19) + 32320);           // addiu $s2, $s3, 32320
        // ldl $7, 7($sp), ldr $7, 0($sp), ldl $8, 15($sp), ldr $8, 8($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);
        // sdl $7, 431($16), sdr $7, 424($16)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 431);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 424);
        // sdl $8, 439($16), sdr $8, 432($16)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 439);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 432);
        // This is the same template as at 136, built from the 0x4D0000 saved in $s5, because $v0
        // was lost across the call.
        ctx->SetS32(7, ctx->GetS32(21) + -18344);           // addiu $a3, $s5, -18344
        // ldl $4, 7($7), ldr $4, 0($7)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
        // sdl $4, 23($sp), sdr $4, 16($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);
        // This overwrites the first template at 16($sp). The record built here has the same
        // template, pointer and last word as the one at 424, so the record at 440 gets the same
        // inputs.
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);
        {
            bool cond = ctx->GetU64(17) == ctx->GetU64(0);  // beq $s1, $zero
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(17)); // sw $s1, 8($sp)
            if (!cond)
            {
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0)); // move $a1, $s4
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // move $a0, $sp
                ctx->SetU64(31, 2810280UL);                       // jal 0x463750
                ctx->SetS32(6, 8);                                // addiu $a2, $zero, 8
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(18)); // sw $s2, 12($sp) (delay slot)
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw $zero, 0($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(18)); // sw $s2, 12($sp)
            }
        }
        // $v0 was clobbered by the calls, so 0x514D30 is rebuilt from $s6.
        ctx->SetS32(2, (int)(ctx->GetS32(22) + 19760));     // addiu $v0, $s6, 19760
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));   // move $a1, $s1
        // ldl $8, 7($sp), ldr $8, 0($sp), ldl $3, 15($sp), ldr $3, 8($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8);
        // sdl $8, 447($16), sdr $8, 440($16)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 447);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 440);
        // sdl $3, 455($16), sdr $3, 448($16)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 455);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 448);
        ctx->SetU64(31, 2810344UL);                         // jal 0x29c9e0
        // This delay-slot load gives $a0 the word at 0x514D30 + 492 before sub_0029C9E0 starts.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 492)); // lw $a0, 492($v0)
        sub_0029C9E0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));  // lq $s0, 160($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));  // lq $s1, 144($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));  // lq $s2, 128($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));  // lq $s3, 112($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));   // lq $s4, 96($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));   // lq $s5, 80($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));   // lq $s6, 64($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));   // ld $ra, 48($sp)
        // The stack pointer is restored only after all reloads, since they read the frame through
        // it.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 176));      // addiu $sp, $sp, 176
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));   // jr $ra
    }

    // 0x002ae210
    public static unsafe void sub_002AE210(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2ae210, ctx, ram)) return;

        // The frame is 48 bytes: $ra at 0, $s1 at 16 and $s0 at 32. The saves are 128-bit because
        // these registers are 128 bits wide here.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));      // addiu $sp, $sp, -48
        ctx->SetS32(4, 4849664);                            // lui $a0, 0x4a
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));  // sq $s0, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));  // sq $s1, 16($sp)
        ctx->SetS32(16, 5308416);                           // lui $s0, 0x51
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, 0($sp)
        // $s0 = 0x510000 + 19760 = 0x514D30, held in a callee-saved register so it survives the
        // calls.
        ctx->SetS32(16, ctx->GetS32(16) + 19760);           // addiu $s0, $s0, 19760
        // 4294940724 is -26572 as a uint, so the unchecked uint sum wraps to 0x4A0000 - 26572 =
        // 0x499834. This is the first of four setting bytes at 0x499834..0x499837. A checked build
        // would throw here.
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 4294940724)); // lbu $v1, -26572($a0)
        ctx->SetS32(17, 5308416);                           // lui $s1, 0x51
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 504)); // lw $v0, 504($s0)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 32, (byte)ctx->GetU32(3)); // sb $v1, 32($v0)
        // The same byte is read twice: zero-extended for the store above and sign-extended for the
        // call. A stored 0xFF becomes 255 in the configuration but -1 as the argument.
        ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 4294940724)); // lb $a1, -26572($a0)
        ctx->SetU64(31, 2810440UL);                         // jal 0x24a5e8
        // 4294944404 is -22892 as a uint, giving the word at 0x510000 - 22892 = 0x50A694. It is
        // reloaded before each call rather than kept in a register.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944404)); // lw $a0, -22892($s1)
        sub_0024A5E8(ctx, ram);
        ctx->SetS32(4, 4849664);                            // lui $a0, 0x4a
        // $v1 is not preserved across calls, so the configuration pointer at 504($s0) is reloaded
        // before every store. $s0 and $s1 survive the calls.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 504)); // lw $v1, 504($s0)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 4294940725)); // lbu $v0, -26571($a0)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 33, (byte)ctx->GetU32(2)); // sb $v0, 33($v1)
        ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 4294940725)); // lb $a1, -26571($a0)
        ctx->SetU64(31, 2810468UL);                         // jal 0x24a680
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944404)); // lw $a0, -22892($s1)
        sub_0024A680(ctx, ram);
        ctx->SetS32(4, 4849664);                            // lui $a0, 0x4a
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 504)); // lw $v1, 504($s0)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 4294940726)); // lbu $v0, -26570($a0)
        // The third byte goes to offset 45 and the fourth to offset 44, so the offsets are not in
        // byte order.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 45, (byte)ctx->GetU32(2)); // sb $v0, 45($v1)
        ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 4294940726)); // lb $a1, -26570($a0)
        ctx->SetU64(31, 2810496UL);                         // jal 0x24a788
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944404)); // lw $a0, -22892($s1)
        sub_0024A788(ctx, ram);
        ctx->SetS32(6, 4849664);                            // lui $a2, 0x4a
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 504)); // lw $v1, 504($s0)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 4294940727)); // lbu $v0, -26569($a2)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 44, (byte)ctx->GetU32(2)); // sb $v0, 44($v1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944404)); // lw $a0, -22892($s1)
        ctx->SetU64(31, 2810524UL);                         // jal 0x24a730
        // This load sits in the delay slot, so it runs before the jump and $a1 already holds the
        // fourth byte when sub_0024A730 starts.
        ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 4294940727)); // lb $a1, -26569($a2)
        sub_0024A730(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));   // lq $s0, 32($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));   // lq $s1, 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));        // ld $ra, 0($sp)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));       // addiu $sp, $sp, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));   // jr $ra
    }
}
