using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recursive node walk. When the word at node+48 is nonzero, sub_003EBC80 must not return 1 and
    /// sub_0040CBE8 must not return -1. Only then is sub_0040CC28 called with the saved t0 and a
    /// pointer to six floats on the stack. When the word is zero, the same first test applies, and
    /// then each nonzero child pointer in the four slots at node+56..node+68 is visited with the
    /// same a1, a2, a3 and t0.
    /// </summary>
    public static void sub_0040C070(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0040C070u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -144); // daddiu $sp,$sp,-144
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16)); // sq $s0,128($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18)); // sq $s2,96($sp)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu $s0,$a0,$zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19)); // sq $s3,80($sp)
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // addu $s2,$a1,$zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20)); // sq $s4,64($sp)
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0)); // addu $s3,$a3,$zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21)); // sq $s5,48($sp)
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0)); // addu $s4,$a2,$zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17)); // sq $s1,112($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31)); // sd $ra,32($sp)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48)); // lw $v0,48($s0)
        bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0)); //  addu $s5,$t0,$zero
        if (!isNull)
        {
            ctx->SetS32(17, ctx->GetS32(16) + 24); // addiu $s1,$s0,24
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu $a0,$s2,$zero
            ctx->SetU64(31, 0x0040C0BC); // jal 0x003EBC80
            // This instruction sat in the jump's delay slot and ran before the call took effect,
            // so it is placed ahead of the call here and a1 reaches sub_003EBC80 as node+24. Every
            // line whose asm comment starts with a space follows the same rule.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); //  addu $a1,$s1,$zero
            sub_003EBC80(ctx, ram);
            ctx->SetS32(3, 1); // ori $v1,$zero,1
            bool firstHit = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); //  addu $a0,$s3,$zero
            if (!firstHit)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48)); // lw $a1,48($s0)
                ctx->SetU64(31, 0x0040C0D4); // jal 0x0040CBE8
                ctx->SetS32(5, ctx->GetS32(5) + 128); //  addiu $a1,$a1,128
                sub_0040CBE8(ctx, ram);
                ctx->SetS32(3, -1); // addiu $v1,$zero,-1
                bool secondHit = ctx->GetU64(2) == ctx->GetU64(3);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); //  addu $a0,$s4,$zero
                if (!secondHit)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48)); // lw $a1,48($s0)
                    ctx->SetU64(31, 0x0040C0EC); // jal 0x0040CBC8
                    ctx->SetS32(5, ctx->GetS32(5) + 128); //  addiu $a1,$a1,128
                    sub_0040CBC8(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(16) + 36); // addiu $v0,$s0,36
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)); // lwc1 $f3,8($s1)
                    // v0 was set to node+36 on the line above, so each sum pairs a float of the
                    // triple at node+24 (via s1) with the matching float at node+36.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8)); // lwc1 $f0,8($v0)
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0)); // addu $a0,$s5,$zero
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36)); // lwc1 $f5,36($s0)
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // addu $a1,$sp,$zero
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24)); // lwc1 $f1,24($s0)
                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]); // add.s $f3,$f3,$f0
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)); // lwc1 $f4,4($v0)
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)); // lwc1 $f2,4($s1)
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]); // add.s $f1,$f1,$f5
                    // 1056964608 is 0x3F000000, the IEEE-754 single-precision bit pattern of 0.5.
                    // The three multiplies below therefore halve each sum. With sums of 4.0, 6.0
                    // and 10.0, sp+0..8 receives 2.0, 3.0 and 5.0.
                    ctx->SetS32(1, 1056964608); // lui $at,0x3f00
                    ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $at,$f0
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]); // add.s $f2,$f2,$f4
                    // sp+16..24 gets the three sums and sp+0..8 gets their halves; a1 is sp, so
                    // sub_0040CC28 sees both blocks.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(3)); // swc1 $f3,24($sp)
                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]); // mul.s $f3,$f3,$f0
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(1)); // swc1 $f1,16($sp)
                    ctx->F[4] = Ps2Float.Mul(ctx->F[1], ctx->F[0]); // mul.s $f4,$f1,$f0
                    ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]); // mul.s $f0,$f2,$f0
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(2)); // swc1 $f2,20($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(3)); // swc1 $f3,8($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(4)); // swc1 $f4,0($sp)
                    ctx->SetU64(31, 0x0040C14C); // jal 0x0040CC28
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0)); //  swc1 $f0,4($sp)
                    sub_0040CC28(ctx, ram);
                }
            }
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu $a0,$s2,$zero
            ctx->SetU64(31, 0x0040C160); // jal 0x003EBC80
            ctx->SetS32(5, ctx->GetS32(16) + 24); //  addiu $a1,$s0,24
            sub_003EBC80(ctx, ram);
            ctx->SetS32(3, 1); // ori $v1,$zero,1
            bool baseHit = ctx->GetU64(2) == ctx->GetU64(3);
            // This delay-slot add runs whether or not the branch is taken. Afterwards s0 serves
            // only as the child-slot cursor and is restored from the stack on exit.
            ctx->SetS32(16, ctx->GetS32(16) + 56); //  addiu $s0,$s0,56
            if (!baseHit)
            {
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // addu $s1,$zero,$zero
                do
                {
                    // A zero slot is skipped; a nonzero slot becomes a0 of the recursive call.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $a0,0($s0)
                    bool slotEmpty = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); //  addu $a1,$s2,$zero
                    if (!slotEmpty)
                    {
                        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0)); // addu $a2,$s4,$zero
                        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0)); // addu $a3,$s3,$zero
                        ctx->SetU64(31, 0x0040C18C); // jal 0x0040C070
                        ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0)); //  addu $t0,$s5,$zero
                        sub_0040C070(ctx, ram);
                    }
                    ctx->SetS32(17, ctx->GetS32(17) + 1); // addiu $s1,$s1,1
                    // s1 only takes the values 1 to 4 here, so this unsigned compare matches the
                    // signed slti, and the loop runs exactly four times.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 4u ? 1 : 0)); // slti $v0,$s1,4
                    ctx->SetS32(16, ctx->GetS32(16) + 4); // addiu $s0,$s0,4
                } while (ctx->GetU64(2) != ctx->GetU64(0));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128)); // lq $s0,128($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112)); // lq $s1,112($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq $s2,96($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq $s3,80($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $s4,64($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $s5,48($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32)); // ld $ra,32($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 144); // daddiu $sp,$sp,144
        OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    /// <summary>
    /// Zeroes the words at a0, a0+4 and a0+8 and returns a0 unchanged in v0.
    /// </summary>
    public static void sub_0040C1C8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0040C1C8u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // addu $v0,$a0,$zero
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0)); // sw $zero,0($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0)); // sw $zero,8($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0)); // sw $zero,4($a0)
        OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    /// <summary>
    /// The word at a0 is captured in s0 before the calls and before the three words are cleared.
    /// sub_003BFF60 gets sub_003BD250's result in a0 and that saved word in a1. Clearing first
    /// would pass zero instead.
    /// </summary>
    public static void sub_0040C1E0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0040C1E0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48); // daddiu $sp,$sp,-48
        ctx->SetS32(2, -1); // addiu $v0,$zero,-1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17)); // sq $s1,16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); // sq $s0,32($sp)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // addu $s1,$a0,$zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra,0($sp)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)); // lw $v1,4($s1)
        ctx->SetS32(3, ctx->GetS32(3) + -1); // daddiu $v1,$v1,-1
        do
        {
            bool delayTaken = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(3, ctx->GetS32(3) + -1); // daddiu $v1,$v1,-1
            if (!delayTaken) break;
        } while (true);
        ctx->SetU64(31, 0x0040C220); // jal 0x003BD250
        // Delay slot: the load goes into callee-saved s0 so it survives sub_003BD250.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $s0,0($s1)
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a1,$s0,$zero
        ctx->SetU64(31, 0x0040C22C); // jal 0x003BFF60
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu $a0,$v0,$zero
        sub_003BFF60(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0)); // sw $zero,4($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0)); // sw $zero,0($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0)); // sw $zero,8($s1)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $s0,32($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $s1,16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra,0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 48); // daddiu $sp,$sp,48
        OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    /// <summary>
    /// Each indirect call goes through the entry at [a0+24] with a1 pointing at a stack slot and a2
    /// = 4. The first slot's word goes to sub_003DB038 with a1. The second slot holds a count N,
    /// followed by N rounds. Each round passes a word from sp+8 and a word that sub_003DE0C0 writes
    /// at sp+12 to sub_003DABF8, with a3 = 1. Returns the object in v0.
    /// </summary>
    public static void sub_0040C250(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0040C250u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80); // daddiu $sp,$sp,-80
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16)); // sq $s0,64($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17)); // sq $s1,48($sp)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu $s0,$a0,$zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // addu $s1,$a1,$zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18)); // sq $s2,32($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31)); // sd $ra,16($sp)
        ctx->SetU64(31, 0x0040C274); // jal 0x003DAF18
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); //  addu $a0,$s1,$zero
        sub_003DAF18(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24)); // lw $v1,24($s0)
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // addu $a1,$sp,$zero
        ctx->SetS32(6, 4); // ori $a2,$zero,4
        // a0 for the indirect call is s0 plus the signed halfword at [v1+48], and the target is
        // the word at [v1+52]. The add is in the delay slot, so it is done before the call.
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48)); // lh $a0,48($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52)); // lw $v0,52($v1)
        {
            var delayAddress = ctx->GetU32(2);
            ctx->SetU64(31, 0x0040C290); // jalr $v0
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); //  addu $a0,$s0,$a0
            RuntimeDispatcher.CallIndirect(delayAddress, ctx, ram);
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $a1,0($sp)
        ctx->SetU64(31, 0x0040C29C); // jal 0x003DB038
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); //  addu $a0,$s1,$zero
        sub_003DB038(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24)); // lw $v1,24($s0)
        // ORing 4 equals adding 4 only while bit 2 of sp is clear. The 80-byte frame, a multiple
        // of 16, leaves sp's low four bits as they were on entry.
        ctx->SetU64(5, ctx->GetU64(29) | 4u); // ori $a1,$sp,4
        ctx->SetS32(6, 4); // ori $a2,$zero,4
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48)); // lh $a0,48($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52)); // lw $v0,52($v1)
        {
            var delayAddress = ctx->GetU32(2);
            ctx->SetU64(31, 0x0040C2B8); // jalr $v0
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); //  addu $a0,$s0,$a0
            RuntimeDispatcher.CallIndirect(delayAddress, ctx, ram);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)); // lw $v1,4($sp)
        ctx->SetS32(2, -1); // addiu $v0,$zero,-1
        // The count at sp+4 is decremented before the test. A count of 0 skips the loop. A count
        // of 3 runs it three times, leaving 2, 1 and then -1, which stops it.
        ctx->SetS32(3, ctx->GetS32(3) + -1); // daddiu $v1,$v1,-1
        bool exhausted = ctx->GetU64(3) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3)); //  sw $v1,4($sp)
        if (!exhausted)
        {
            // s2 holds -1 for the loop test; being callee-saved, it survives the calls in the
            // body.
            ctx->SetS32(18, -1); // addiu $s2,$zero,-1
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24)); // lw $v1,24($s0)
                ctx->SetS32(5, ctx->GetS32(29) + 8); // addiu $a1,$sp,8
                ctx->SetS32(6, 4); // ori $a2,$zero,4
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48)); // lh $a0,48($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52)); // lw $v0,52($v1)
                {
                    var delayAddress = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0040C2EC); // jalr $v0
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); //  addu $a0,$s0,$a0
                    RuntimeDispatcher.CallIndirect(delayAddress, ctx, ram);
                }
                ctx->SetS32(5, ctx->GetS32(29) + 12); // addiu $a1,$sp,12
                ctx->SetU64(31, 0x0040C2F8); // jal 0x003DE0C0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); //  addu $a0,$s0,$zero
                sub_003DE0C0(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12)); // lw $a2,12($sp)
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a0,$s1,$zero
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8)); // lw $a1,8($sp)
                ctx->SetU64(31, 0x0040C30C); // jal 0x003DABF8
                ctx->SetS32(7, 1); //  ori $a3,$zero,1
                sub_003DABF8(ctx, ram);
                // The counter is reloaded from the stack each pass because v1 does not survive the
                // calls above.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)); // lw $v1,4($sp)
                ctx->SetS32(3, ctx->GetS32(3) + -1); // daddiu $v1,$v1,-1
                bool delayTaken = ctx->GetU64(3) != ctx->GetU64(18);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3)); //  sw $v1,4($sp)
                if (!delayTaken) break;
            } while (true);
        }
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // addu $v0,$s0,$zero
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $s1,48($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $s0,64($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $s2,32($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld $ra,16($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 80); // daddiu $sp,$sp,80
        OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    /// <summary>
    /// Fills a counted list. The entry at [a0+24] gives a count in sp+0. The header a1 and that
    /// count go to sub_004010A8 with a2 = 0, and then one word per element comes from sub_003DE0C0
    /// via sp+4. A count of zero or less skips the fill. Returns a0 in v0.
    /// </summary>
    public static void sub_0040C338(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0040C338u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96); // daddiu $sp,$sp,-96
        ctx->SetS32(6, 4); // ori $a2,$zero,4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17)); // sq $s1,64($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18)); // sq $s2,48($sp)
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // addu $s1,$zero,$zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19)); // sq $s3,32($sp)
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // addu $s2,$a0,$zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16)); // sq $s0,80($sp)
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // addu $s3,$a1,$zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31)); // sd $ra,16($sp)
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // addu $a1,$sp,$zero
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24)); // lw $v1,24($s2)
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48)); // lh $a0,48($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52)); // lw $v0,52($v1)
        {
            var delayAddress = ctx->GetU32(2);
            ctx->SetU64(31, 0x0040C378); // jalr $v0
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4)); //  addu $a0,$s2,$a0
            RuntimeDispatcher.CallIndirect(delayAddress, ctx, ram);
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $a1,0($sp)
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // addu $a0,$s3,$zero
        ctx->SetU64(31, 0x0040C388); // jal 0x004010A8
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); //  addu $a2,$zero,$zero
        sub_004010A8(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $v0,0($sp)
        // The delay slot below overwrites v0 with the object for the return, so the test uses the
        // count loaded just before.
        bool isEmpty = ctx->GetS64(2) <= 0;
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0)); //  addu $v0,$s2,$zero
        if (!isEmpty)
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); // lw $s0,0($s3)
            do
            {
                // The index is taken before s1 is incremented in the delay slot, so element i
                // lands at [s3] + 4*i; for example, i = 2 goes to base + 8.
                ctx->SetS32(2, (int)ctx->GetU32(17) << 2); // sll $v0,$s1,2
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu $a0,$s2,$zero
                ctx->SetS32(5, ctx->GetS32(29) + 4); // addiu $a1,$sp,4
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2)); // addu $s0,$s0,$v0
                ctx->SetU64(31, 0x0040C3B0); // jal 0x003DE0C0
                ctx->SetS32(17, ctx->GetS32(17) + 1); //  addiu $s1,$s1,1
                sub_003DE0C0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)); // lw $v1,4($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3)); // sw $v1,0($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $v0,0($sp)
                // Signed compare against the count reread from sp+0, so the loop stops after
                // exactly that many elements.
                ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0)); // slt $v0,$s1,$v0
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                // The base at [s3] is reread every pass rather than kept across the call.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); // lw $s0,0($s3)
            } while (true);
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0)); // addu $v0,$s2,$zero
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq $s0,80($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $s1,64($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $s2,48($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $s3,32($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld $ra,16($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 96); // daddiu $sp,$sp,96
        OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }
}
