/*
 * Two routines work on CPU state held in CpuContext registers and on memory reached through
 * Ps2Memory, using MIPS register conventions: arguments in $4 to $6, the result in $2, the return
 * address in $31 and the stack pointer in $29. The first takes an object address and a flag word
 * and writes to the object's word at 0x84. It makes two fixed calls and, when the object's first
 * word is nonzero, a series of calls chosen by the object's fields, then rewrites 0x84 and makes
 * one more call if flag bit 0 is set. The second gets an address from sub_00344028 and tests its
 * second argument against up to six fixed addresses through sub_0047C808. It runs the action tied
 * to the first zero result, passes the address to sub_0047CA6C and returns it. Both routines save
 * the callee-saved registers they use and $31 on the stack, and restore them before calling
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // func_002A9F28
    public static unsafe void sub_002A9F28(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no stack frame is built and
        // no register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x002A9F28, ctx, ram)) return;
        // This builds a 48-byte frame: $31 goes at offset 0, $17 at 16 and $16 at 32. The 128-bit
        // saves keep the full width of each register, and the exit code must read them back from
        // the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -48);  //  addiu $29, $29, -0x30
        ctx->SetS32(2, 5046272);  //  lui $2, 0x4d00
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));  //  sq $16, 0x20($29)
        ctx->SetS32(2, ctx->GetS32(2) + -7504);  //  addiu $2, $2, -0x1d50
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));  //  sq $17, 0x10($29)
        // $16 keeps the object address (argument $4) and $17 keeps the flag word (argument $5), so
        // both survive the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  //  addu $16, $4, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  //  sd $31, 0x0($29)
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  //  addu $17, $5, $0
        // $31 is set before the argument lines that follow it, and these run before the call, as
        // the instruction in a MIPS branch delay slot does. Any argument change must stay between
        // the $31 write and the call.
        ctx->SetU64(31, 2793296);  //  jal 0x002BE158
        // Writes 5046272 + (-7504) = 5038768 to the object's word at 0x84. It is overwritten with
        // a second value at the end of this routine.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));  //  sw $2, 0x84($16)
        sub_002BE158(ctx, ram);
        ctx->SetS32(2, 5308416);  //  lui $2, 0x5100
        ctx->SetS32(5, 65);  //  addiu $5, $0, 0x41
        ctx->SetU64(31, 2793312);  //  jal 0x00277398
        // $4 is the word read from 5308416 + 20256 = 5328672, and $5 is 65 (set just above), for
        // sub_00277398.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u));  //  lw $4, 0x5f20($2)
        sub_00277398(ctx, ram);
        // The whole field-driven block below runs only when the object's first word is nonzero. $2
        // is set before the branch so that both paths reach the final store with the same base
        // value.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  //  lw $3, 0x0($16)
        var condition0bedf6 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);  //  lui $2, 0x4c00
        if (!condition0bedf6)  //  beq $3, $0
        {
            // Three calls in a row, each given one word from the object (offsets 4, 8 and 12) in
            // $4 and a field address (object + 0x28, 0x38 and 0x48) in $5.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));  //  lw $4, 0x4($16)
            ctx->SetU64(31, 2793336);  //  jal 0x0027B450
            ctx->SetS32(5, ctx->GetS32(16) + 40);  //  addiu $5, $16, 0x28
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));  //  lw $4, 0x8($16)
            ctx->SetU64(31, 2793348);  //  jal 0x0027B820
            ctx->SetS32(5, ctx->GetS32(16) + 56);  //  addiu $5, $16, 0x38
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));  //  lw $4, 0xc($16)
            ctx->SetU64(31, 2793360);  //  jal 0x0027BB08
            ctx->SetS32(5, ctx->GetS32(16) + 72);  //  addiu $5, $16, 0x48
            sub_0027BB08(ctx, ram);
            // $4 becomes 1 when the word at object + 0x60 or the word at object + 0x58 is nonzero.
            // For example, 0 at 0x60 and 7 at 0x58 still give 1. $5 is left holding object + 0x58
            // as the argument for the conditional call.
            ctx->SetS32(3, ctx->GetS32(16) + 88);  //  addiu $3, $16, 0x58
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));  //  addu $4, $0, $0
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));  //  lw $2, 0x8($3)
            var condition22b8c5 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));  //  addu $5, $3, $0
            if (!condition22b8c5)  //  bne $2, $0
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));  //  lw $2, 0x58($16)
                if (ctx->GetU64(2) != ctx->GetU64(0))  //  beq $2, $0
                {
                    ctx->SetS32(4, 1);  //  addiu $4, $0, 0x1
                }
            }
            else
            {
                ctx->SetS32(4, 1);  //  addiu $4, $0, 0x1
            }
            var conditiondaa89f = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(16) + 104);  //  addiu $3, $16, 0x68
            if (!conditiondaa89f)  //  beq $4, $0
            {
                // Calls sub_002807D8 with the word at 0x10 and object + 0x58 only when that test
                // gave 1.
                ctx->SetU64(31, 2793412);  //  jal 0x002807D8
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));  //  lw $4, 0x10($16)
                sub_002807D8(ctx, ram);
                // $3 is recomputed after the call because the callee may leave a different value
                // in $3, and the next test reads through it.
                ctx->SetS32(3, ctx->GetS32(16) + 104);  //  addiu $3, $16, 0x68
            }
            // The same two-word test for the field at object + 0x68 (words at 0x70 and 0x68). A
            // result of 1 leads to sub_0027C518 with the word at 0x14 and object + 0x68.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));  //  addu $4, $0, $0
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));  //  lw $2, 0x8($3)
            var condition3e4dfd = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));  //  addu $5, $3, $0
            if (!condition3e4dfd)  //  bne $2, $0
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));  //  lw $2, 0x68($16)
                if (ctx->GetU64(2) != ctx->GetU64(0))  //  beq $2, $0
                {
                    ctx->SetS32(4, 1);  //  addiu $4, $0, 0x1
                }
            }
            else
            {
                ctx->SetS32(4, 1);  //  addiu $4, $0, 0x1
            }
            // On both paths the next step loads the word at 0x18 into $4, so the chain of nonzero
            // checks that follows always starts from that value.
            if (ctx->GetU64(4) == ctx->GetU64(0))  //  beq $4, $0
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));  //  lw $4, 0x18($16)
            }
            else
            {
                ctx->SetU64(31, 2793464);  //  jal 0x0027C518
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));  //  lw $4, 0x14($16)
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));  //  lw $4, 0x18($16)
            }
            // Four steps, one for each of the words at 0x18, 0x1c, 0x20 and 0x24. Each nonzero
            // word is passed in $4, with the word at 0x7c in $5, to its own routine. Every path
            // then loads the next word, so one zero word skips only its own call.
            if (ctx->GetU64(4) == ctx->GetU64(0))  //  beq $4, $0
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));  //  lw $4, 0x1c($16)
            }
            else
            {
                ctx->SetU64(31, 2793484);  //  jal 0x00280B68
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));  //  lw $5, 0x7c($16)
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));  //  lw $4, 0x1c($16)
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))  //  beq $4, $0
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));  //  lw $4, 0x20($16)
            }
            else
            {
                ctx->SetU64(31, 2793504);  //  jal 0x0027A488
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));  //  lw $5, 0x7c($16)
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));  //  lw $4, 0x20($16)
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))  //  beq $4, $0
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));  //  lw $4, 0x24($16)
            }
            else
            {
                ctx->SetU64(31, 2793524);  //  jal 0x0027A7C8
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));  //  lw $5, 0x7c($16)
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));  //  lw $4, 0x24($16)
            }
            var condition61cebd = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);  //  lui $2, 0x4c00
            if (!condition61cebd)  //  beq $4, $0
            {
                ctx->SetU64(31, 2793544);  //  jal 0x0027B058
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));  //  lw $5, 0x7c($16)
                sub_0027B058(ctx, ram);
                // $2 is reloaded after sub_0027B058 because the call can change it, and the store
                // below needs the base value 4980736.
                ctx->SetS32(2, 4980736);  //  lui $2, 0x4c00
            }
        }
        // $3 holds bit 0 of the saved flag word. The store writes 4980736 + (-2192) = 4978544 to
        // 0x84 whether or not the field block ran.
        ctx->SetU64(3, ctx->GetU64(17) & 1u);  //  andi $3, $17, 0x1
        ctx->SetS32(2, ctx->GetS32(2) + -2192);  //  addiu $2, $2, -0x890
        var conditionf0ce10 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));  //  sw $2, 0x84($16)
        // sub_003C0480 receives the object address only when flag bit 0 is set. For example, flags
        // 3 call it and flags 2 do not.
        if (!conditionf0ce10)  //  beq $3, $0
        {
            ctx->SetU64(31, 2793572);  //  jal 0x003C0480
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  //  addu $4, $16, $0
            sub_003C0480(ctx, ram);
        }
        // Restores $16, $17 and $31 from the offsets used when the frame was built, then releases
        // the 48 bytes before control goes to the return address held in $31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  //  lq $16, 0x20($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  //  lq $17, 0x10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  //  ld $31, 0x0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 48);  //  addiu $29, $29, 0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_002AA078
    public static unsafe void sub_002AA078(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002AA078, ctx, ram)) return;
        // This builds a 64-byte frame: $31 at 0, $18 at 16, $17 at 32 and $16 at 48.
        ctx->SetS32(29, ctx->GetS32(29) + -64);  //  addiu $29, $29, -0x40
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));  //  sq $18, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));  //  sq $16, 0x30($29)
        // $18 keeps the first argument (an object whose words at 0x90 and 0x94 are used below) and
        // $16 keeps the second argument, which is compared against the fixed addresses.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));  //  addu $18, $4, $0
        // sub_00344028 is called with 32 in $4. The address it returns in $2 is kept in $17 and
        // its first byte is set to zero.
        ctx->SetS32(4, 32);  //  addiu $4, $0, 0x20
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));  //  sq $17, 0x20($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  //  sd $31, 0x0($29)
        ctx->SetU64(31, 2793628);  //  jal 0x00344028
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));  //  addu $16, $5, $0
        sub_00344028(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));  //  addu $17, $2, $0
        ctx->SetS32(4, 5046272);  //  lui $4, 0x4d00
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(0));  //  sb $0, 0x0($17)
        // Each test passes one fixed address in $4 and the second argument in $5. The six
        // addresses are 5031712, 5031728, 5031744, 5031768, 5031792 and 5031816. The first test
        // whose result is zero chooses the action, and the later tests are skipped.
        ctx->SetS32(4, ctx->GetS32(4) + -14560);  //  addiu $4, $4, -0x38e0
        ctx->SetU64(31, 2793652);  //  jal 0x0047C808
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  //  addu $5, $16, $0
        sub_0047C808(ctx, ram);
        var condition7e1bae = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);  //  lui $4, 0x4d00
        if (!condition7e1bae)  //  bne $2, $0
        {
            ctx->SetS32(2, 1);  //  addiu $2, $0, 0x1
            ctx->SetS32(5, 5046272);  //  lui $5, 0x4d00
            // On the first match, 1 is written to the object's word at 0x94, then sub_0047C954
            // receives the kept address and 5046272 + (-27072) = 5019200.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 148u, ctx->GetU32(2));  //  sw $2, 0x94($18)
            ctx->SetS32(5, ctx->GetS32(5) + -27072);  //  addiu $5, $5, -0x69c0
            ctx->SetU64(31, 2793684);  //  jal 0x0047C954
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  //  addu $4, $17, $0
            sub_0047C954(ctx, ram);
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  //  addu $5, $16, $0
            ctx->SetU64(31, 2793704);  //  jal 0x0047C808
            ctx->SetS32(4, ctx->GetS32(4) + -14544);  //  addiu $4, $4, -0x38d0
            sub_0047C808(ctx, ram);
            var condition0090b8 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5046272);  //  lui $4, 0x4d00
            if (!condition0090b8)  //  bne $2, $0
            {
                ctx->SetS32(5, 5046272);  //  lui $5, 0x4d00
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  //  addu $4, $17, $0
                ctx->SetS32(5, ctx->GetS32(5) + -23920);  //  addiu $5, $5, -0x5d70
                ctx->SetU64(31, 2793732);  //  jal 0x003D6990
                // The second and third matches both call sub_003D6990 with the kept address and
                // 5022352. They differ only in $6, which is 1 here and 468 on the third match.
                ctx->SetS32(6, 1);  //  addiu $6, $0, 0x1
                sub_003D6990(ctx, ram);
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  //  addu $5, $16, $0
                ctx->SetU64(31, 2793752);  //  jal 0x0047C808
                ctx->SetS32(4, ctx->GetS32(4) + -14528);  //  addiu $4, $4, -0x38c0
                sub_0047C808(ctx, ram);
                var cond8165a2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5046272);  //  lui $4, 0x4d00
                if (!cond8165a2)  //  bne $2, $0
                {
                    ctx->SetS32(5, 5046272);  //  lui $5, 0x4d00
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  //  addu $4, $17, $0
                    ctx->SetS32(5, ctx->GetS32(5) + -23920);  //  addiu $5, $5, -0x5d70
                    ctx->SetU64(31, 2793780);  //  jal 0x003D6990
                    ctx->SetS32(6, 468);  //  addiu $6, $0, 0x1d4
                    sub_003D6990(ctx, ram);
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  //  addu $5, $16, $0
                    ctx->SetU64(31, 2793800);  //  jal 0x0047C808
                    ctx->SetS32(4, ctx->GetS32(4) + -14504);  //  addiu $4, $4, -0x38a8
                    sub_0047C808(ctx, ram);
                    var cond56e071 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, 5046272);  //  lui $4, 0x4d00
                    if (!cond56e071)  //  bne $2, $0
                    {
                        ctx->SetS32(5, 5046272);  //  lui $5, 0x4d00
                        // On the fourth match, $6 takes the object's word at 0x90 instead of a
                        // constant.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));  //  lw $6, 0x90($18)
                        ctx->SetS32(5, ctx->GetS32(5) + -23920);  //  addiu $5, $5, -0x5d70
                        ctx->SetU64(31, 2793828);  //  jal 0x003D6990
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  //  addu $4, $17, $0
                        sub_003D6990(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  //  addu $5, $16, $0
                        ctx->SetU64(31, 2793848);  //  jal 0x0047C808
                        ctx->SetS32(4, ctx->GetS32(4) + -14480);  //  addiu $4, $4, -0x3890
                        sub_0047C808(ctx, ram);
                        var cond0094c7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, 5046272);  //  lui $4, 0x4d00
                        if (!cond0094c7)  //  bne $2, $0
                        {
                            // The fifth and sixth matches call sub_003D6990 with the kept address
                            // and 5046272 + (-24984) = 5021288. Neither sets $6. When no test
                            // returns zero, no action runs.
                            ctx->SetS32(5, 5046272);  //  lui $5, 0x4d00
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  //  addu $4, $17, $0
                            ctx->SetU64(31, 2793872);  //  jal 0x003D6990
                            ctx->SetS32(5, ctx->GetS32(5) + -24984);  //  addiu $5, $5, -0x6138
                            sub_003D6990(ctx, ram);
                        }
                        else
                        {
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  //  addu $5, $16, $0
                            ctx->SetU64(31, 2793892);  //  jal 0x0047C808
                            ctx->SetS32(4, ctx->GetS32(4) + -14456);  //  addiu $4, $4, -0x3878
                            sub_0047C808(ctx, ram);
                            var cond4f4f45 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(5, 5046272);  //  lui $5, 0x4d00
                            if (!cond4f4f45)  //  bne $2, $0
                            {
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  //  addu $4, $17, $0
                                ctx->SetU64(31, 2793912);  //  jal 0x003D6990
                                ctx->SetS32(5, ctx->GetS32(5) + -24984);  //  addiu $5, $5, -0x6138
                                sub_003D6990(ctx, ram);
                            }
                        }
                    }
                }
            }
        }
        // On every path, including when nothing matched, the kept address goes to sub_0047CA6C and
        // is then returned in $2.
        ctx->SetU64(31, 2793920);  //  jal 0x0047CA6C
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  //  addu $4, $17, $0
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));  //  addu $2, $17, $0
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));  //  lq $16, 0x30($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  //  lq $17, 0x20($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  //  lq $18, 0x10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  //  ld $31, 0x0($29)
        // Releases the 64-byte frame after $16 to $18 and $31 have been restored. The result in $2
        // is set before the restores and is not changed by them.
        ctx->SetS32(29, ctx->GetS32(29) + 64);  //  addiu $29, $29, 0x40
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
