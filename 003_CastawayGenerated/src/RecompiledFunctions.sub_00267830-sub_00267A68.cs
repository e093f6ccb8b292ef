/*
 * Two routines that run a fixed sequence of calls on the emulated PS2 CPU state, each working in
 * the same way. Each first asks RuntimeDispatcher.CheckEntry whether its entry is handled
 * elsewhere. If not, it saves callee-saved registers and $31 in a frame on the guest stack. It
 * then calls other routines in a set order, passing arguments in $4–$7, and tests several
 * pointer-sized globals near 0x50A6xx for zero. It ends by restoring the frame and handing $31 to
 * RuntimeDispatcher.OnReturn. sub_00267830 also takes a structure pointer in $4 and updates its
 * fields at 36, 40 and 48, while sub_00267A68 makes most of the same calls without the zero checks
 * and also passes three handles at 0x582058–0x582060 to two more routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes a structure pointer in $4 and keeps it in $18 for the whole body. The 80-byte
        /// frame holds $31 at offset 0 as 8 bytes, and $19, $18, $17 and $16 as full 128-bit
        /// quadwords at 16, 32, 48 and 64. Before each call, $31 is set to the guest address
        /// following that call site, so a callee ending the same way hands that address to
        /// OnReturn.
        /// </summary>
        public static unsafe void sub_00267830(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it handled this entry, the whole body is skipped,
            // so no frame is pushed and OnReturn is not reached from here.
            if (RuntimeDispatcher.CheckEntry(0x00267830, ctx, ram))
                return;

            ctx->SetS32(29, ctx->GetS32(29) + -80); // addiu $sp, $sp, -80
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16)); // sq $16, 64($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18)); // sq $18, 32($sp)
            // $16 = 81 << 16 = 0x510000, which is the base for the global word at 0x5108F0. It is
            // kept in a saved register so it can be reused after the first call.
            ctx->SetS32(16, 5308416); // lui $16, 81
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // addu $18, $4, $0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17)); // sq $17, 48($sp)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 2288u))); // lw $4, 2288($16)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19)); // sq $19, 16($sp)
            // The zero test is taken before the $31 store below, and that store runs on both
            // paths, so the frame is complete whichever way the branch goes.
            bool firstIsNull = (ctx->GetU64(4) == ctx->GetU64(0)); // beq $4, $0
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($sp)
            if (!firstIsNull)
            {
                // Both calls in this block get the address 36 bytes past the pointer read from
                // 0x5108F0, with 32 in $5. The pointer is read again after the first call because
                // $4 does not survive it.
                ctx->SetS32(4, ctx->GetS32(4) + 36); // addiu $4, $4, 36
                ctx->SetU64(31, 0x00267864);
                ctx->SetS32(5, 32); // addiu $5, $0, 32
                sub_00246F48(ctx, ram); // call sub_00246F48
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 2288u))); // lw $4, 2288($16)
                ctx->SetS32(5, 32); // addiu $5, $0, 32
                ctx->SetU64(31, 0x00267874);
                ctx->SetS32(4, ctx->GetS32(4) + 36); // addiu $4, $4, 36
                sub_00246F58(ctx, ram); // call sub_00246F58
            }
            // 0x510000 − 22892 = 0x50A694. The lui $2, 73 that follows runs whether or not the
            // call happens, and it is repeated inside the block because the call may change $2.
            ctx->SetS32(2, 5308416); // lui $2, 81
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944404u))); // lw $4, -22892($2)
            bool secondIsNull = (ctx->GetU64(4) == ctx->GetU64(0)); // beq $4, $0
            ctx->SetS32(2, 4784128); // lui $2, 73
            if (!secondIsNull)
            {
                ctx->SetU64(31, 0x0026788C);
                ctx->SetS32(5, 3); // addiu $5, $0, 3
                sub_00249FB8(ctx, ram); // call sub_00249FB8
                ctx->SetS32(2, 4784128); // lui $2, 73
            }
            // Loop setup: $17 points at a word table at 0x490000 + 10456 = 0x4928D8, $16 is the
            // countdown, and $19 = 0x590000 gives the fixed first argument.
            ctx->SetS32(19, 5832704); // lui $19, 89
            ctx->SetS32(17, ctx->GetS32(2) + 10456); // addiu $17, $2, 10456
            ctx->SetS32(16, 3); // addiu $16, $0, 3
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))); // lw $5, 0($17)
            // $16 goes 3→2→1→0→−1, so sub_0040DD78 runs four times, with $4 = 0x590000 − 6384 =
            // 0x58E710, $6 = 1, and $5 taken from 0x4928D8, 0x4928DC, 0x4928E0 and 0x4928E4 in
            // turn.
            for (; ; )
            {
                // $4 is rebuilt on each pass because the call may change it, while $19 is a saved
                // register.
                ctx->SetS32(4, ctx->GetS32(19) + -6384); // addiu $4, $19, -6384
                ctx->SetS32(6, 1); // addiu $6, $0, 1
                ctx->SetU64(31, 0x002678B0);
                // $17 is advanced before the call so that the load at the end of a pass picks up
                // the next table word. That load only happens when another pass follows.
                ctx->SetS32(17, ctx->GetS32(17) + 4); // addiu $17, $17, 4
                sub_0040DD78(ctx, ram); // call sub_0040DD78
                ctx->SetS32(16, ctx->GetS32(16) + -1); // addiu $16, $16, -1
                if (!(ctx->GetS64(16) >= 0)) break; // bgez $16
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))); // lw $5, 0($17)
            }
            // Seven calls in a fixed order, with no arguments set here.
            ctx->SetU64(31, 0x002678C4);
            sub_0024B278(ctx, ram); // call sub_0024B278
            ctx->SetU64(31, 0x002678CC);
            sub_001E0470(ctx, ram); // call sub_001E0470
            ctx->SetU64(31, 0x002678D4);
            sub_001CF158(ctx, ram); // call sub_001CF158
            ctx->SetU64(31, 0x002678DC);
            sub_001DDB08(ctx, ram); // call sub_001DDB08
            ctx->SetU64(31, 0x002678E4);
            sub_0034BDD0(ctx, ram); // call sub_0034BDD0
            ctx->SetU64(31, 0x002678EC);
            sub_0010E268(ctx, ram); // call sub_0010E268
            ctx->SetU64(31, 0x002678F4);
            sub_003636B0(ctx, ram); // call sub_003636B0
            ctx->SetS32(2, 5308416); // lui $2, 81
            // When the global at 0x50A6A0 is nonzero, it is passed to sub_001C4CB8 and then to
            // sub_001C4790 as ($4 = it, 8, 8, 0). $16 holds it so it survives the first call.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944416u))); // lw $16, -22880($2)
            bool thirdIsNull = (ctx->GetU64(16) == ctx->GetU64(0)); // beq $16, $0
            ctx->SetS32(2, 5308416); // lui $2, 81
            if (!thirdIsNull)
            {
                ctx->SetU64(31, 0x0026790C);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $0
                sub_001C4CB8(ctx, ram); // call sub_001C4CB8
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $0
                ctx->SetS32(5, 8); // addiu $5, $0, 8
                ctx->SetS32(6, 8); // addiu $6, $0, 8
                ctx->SetU64(31, 0x00267920);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu $7, $0, $0
                sub_001C4790(ctx, ram); // call sub_001C4790
                // $2 is reloaded after the calls because they may change it. It is needed at the
                // join to form 0x510000 + 19760 = 0x514D30.
                ctx->SetS32(2, 5308416); // lui $2, 81
            }
            ctx->SetS32(16, ctx->GetS32(2) + 19760); // addiu $16, $2, 19760
            ctx->SetU64(31, 0x00267930);
            // The argument is the word at 0x514D30 + 456 = 0x514EF8. $16 keeps the base 0x514D30
            // for the later store and call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 456u))); // lw $4, 456($16)
            sub_00463AF0(ctx, ram); // call sub_00463AF0
            // Field 48 of the incoming structure is read. When it is nonzero, sub_004525B8 is
            // called and the field is cleared afterwards, so a zero field leads to no call and no
            // write.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 48u))); // lw $4, 48($18)
            bool pendingIsSet = !(ctx->GetU64(4) == ctx->GetU64(0)); // beql $4, $0
            if (pendingIsSet)
            {
                ctx->SetU64(31, 0x00267944);
                sub_004525B8(ctx, ram); // call sub_004525B8
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 48, ctx->GetU32(0)); // sw $0, 48($18)
            }
            ctx->SetU64(31, 0x00267950);
            sub_0034E330(ctx, ram); // call sub_0034E330
            ctx->SetU64(31, 0x00267958);
            sub_00178088(ctx, ram); // call sub_00178088
            ctx->SetS32(2, 5308416); // lui $2, 81
            // The global at 0x50A6A4 is loaded straight into $4, so when it is nonzero,
            // sub_00353140 receives it as its argument.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944420u))); // lw $4, -22876($2)
            bool fourthIsNull = (ctx->GetU64(4) == ctx->GetU64(0)); // beq $4, $0
            // This store clears 0x514D30 + 384 = 0x514EB0 before the branch, so it happens whether
            // or not sub_00353140 runs.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 384, ctx->GetU32(0)); // sw $0, 384($16)
            if (!fourthIsNull)
            {
                ctx->SetU64(31, 0x00267970);
                sub_00353140(ctx, ram); // call sub_00353140
            }
            ctx->SetU64(31, 0x00267978);
            // The base 0x514D30 is passed as the argument.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $0
            sub_0034A3B8(ctx, ram); // call sub_0034A3B8
            ctx->SetS32(2, 5308416); // lui $2, 81
            // Field 40 of the incoming structure is set to 1 and field 36 is cleared, and both
            // stores happen whether or not the global at 0x50A684 is zero.
            ctx->SetS32(3, 1); // addiu $3, $0, 1
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944388u))); // lw $4, -22908($2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40, ctx->GetU32(3)); // sw $3, 40($18)
            bool fifthIsNull = (ctx->GetU64(4) == ctx->GetU64(0)); // beq $4, $0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36, ctx->GetU32(0)); // sw $0, 36($18)
            if (!fifthIsNull)
            {
                // $16 points at offset 8256 of the object from 0x50A684. $18 and $17 hold the
                // words at +8256 and +8260 as they were before the call, and they become its
                // arguments along with 0 in $6.
                ctx->SetS32(16, ctx->GetS32(4) + 8256); // addiu $16, $4, 8256
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8256u))); // lw $18, 8256($4)
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u))); // lw $17, 4($16)
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu $6, $0, $0
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu $4, $18, $0
                ctx->SetU64(31, 0x002679AC);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu $5, $17, $0
                sub_00463750(ctx, ram); // call sub_00463750
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u))); // lw $4, 4($16)
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); // addu $3, $2, $0
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu $2, $3, $4
                if (ctx->GetU64(2) == ctx->GetU64(0)) // beq $2, $0
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u))); // lw $2, 4($16)
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 2); // addiu $3, $3, 2
                    bool keepStepping;
                    do
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu $2, $3, $4
                        keepStepping = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne $2, $0
                        ctx->SetS32(3, ctx->GetS32(3) + 2); // addiu $3, $3, 2
                    } while (keepStepping);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u))); // lw $2, 4($16)
                }
                // The word at +8260 becomes its value after the call minus (old +8260 − +8256).
                // For example, with +8256 = 100 and +8260 = 160, left unchanged by the call, the
                // word becomes 160 − 60 = 100.
                ctx->SetS32(3, ctx->GetS32(17) - ctx->GetS32(18)); // subu $3, $17, $18
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3)); // subu $2, $2, $3
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2)); // sw $2, 4($16)
            }
            ctx->SetS32(2, 5308416); // lui $2, 81
            // The global at 0x50A69C is kept in $16 because it is tested again after four more
            // calls. This relies on the calls preserving $16, as a saved register under the MIPS
            // calling convention.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944412u))); // lw $16, -22884($2)
            bool sixthIsSet = !(ctx->GetU64(16) == ctx->GetU64(0)); // beq $16, $0
            if (sixthIsSet)
            {
                ctx->SetU64(31, 0x00267A08);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $0
                sub_0021EC60(ctx, ram); // call sub_0021EC60
            }
            ctx->SetU64(31, 0x00267A10);
            sub_001A7130(ctx, ram); // call sub_001A7130
            ctx->SetU64(31, 0x00267A18);
            sub_003E6F58(ctx, ram); // call sub_003E6F58
            ctx->SetU64(31, 0x00267A20);
            // The value sub_003E6F58 returns in $2 becomes the argument of sub_003E6FE8.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu $4, $2, $0
            sub_003E6FE8(ctx, ram); // call sub_003E6FE8
            // The second test reuses $16, the value loaded from 0x50A69C, and sub_0021F9B8
            // receives it. $2 is set to 0x510000 on both paths so that 0x50A698 can be formed
            // next.
            bool seventhIsNull = (ctx->GetU64(16) == ctx->GetU64(0)); // beql $16, $0
            ctx->SetS32(2, 5308416); // lui $2, 81
            if (!seventhIsNull)
            {
                ctx->SetU64(31, 0x00267A30);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $0
                sub_0021F9B8(ctx, ram); // call sub_0021F9B8
                ctx->SetS32(2, 5308416); // lui $2, 81
            }
            // The global at 0x50A698 is both the zero test and the argument of sub_001B97A0. The
            // $16 restore appears on both paths, so it happens exactly once whichever way the
            // branch goes.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944408u))); // lw $4, -22888($2)
            bool eighthIsNull = (ctx->GetU64(4) == ctx->GetU64(0)); // beq $4, $0
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $16, 64($sp)
            if (!eighthIsNull)
            {
                ctx->SetU64(31, 0x00267A48);
                sub_001B97A0(ctx, ram); // call sub_001B97A0
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $16, 64($sp)
            }
            // The remaining saved registers and $31 are restored, the 80-byte frame is popped, and
            // the restored $31 goes to OnReturn.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $17, 48($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $18, 32($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $19, 16($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 80); // addiu $sp, $sp, 80
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes no argument from $4. The 112-byte frame holds $31 at 0 and $21, $20, $19, $18, $17
        /// and $16 as quadwords at 16 through 96. Compared with sub_00267830, it makes the calls on
        /// globals 0x50A694, 0x50A698 and 0x50A69C without testing them for zero, and it passes
        /// three handles to two extra routines.
        /// </summary>
        public static unsafe void sub_00267A68(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00267A68, ctx, ram))
                return;

            ctx->SetS32(29, ctx->GetS32(29) + -112); // addiu $sp, $sp, -112
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16)); // sq $16, 96($sp)
            // $16 = 0x510000 is used to read the pointer at 0x5108F0, and the reads and calls that
            // follow match those at the start of sub_00267830.
            ctx->SetS32(16, 5308416); // lui $16, 81
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17)); // sq $17, 80($sp)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 2288u))); // lw $4, 2288($16)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18)); // sq $18, 64($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19)); // sq $19, 48($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20)); // sq $20, 32($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21)); // sq $21, 16($sp)
            bool firstIsNull = (ctx->GetU64(4) == ctx->GetU64(0)); // beq $4, $0
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($sp)
            if (!firstIsNull)
            {
                ctx->SetS32(4, ctx->GetS32(4) + 36); // addiu $4, $4, 36
                ctx->SetU64(31, 0x00267AA0);
                ctx->SetS32(5, 32); // addiu $5, $0, 32
                sub_00246F48(ctx, ram); // call sub_00246F48
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 2288u))); // lw $4, 2288($16)
                ctx->SetS32(5, 32); // addiu $5, $0, 32
                ctx->SetU64(31, 0x00267AB0);
                ctx->SetS32(4, ctx->GetS32(4) + 36); // addiu $4, $4, 36
                sub_00246F58(ctx, ram); // call sub_00246F58
            }
            ctx->SetS32(2, 5308416); // lui $2, 81
            // sub_00249FB8 gets the global at 0x50A694 and 3 with no zero test beforehand.
            ctx->SetS32(5, 3); // addiu $5, $0, 3
            ctx->SetU64(31, 0x00267AC0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944404u))); // lw $4, -22892($2)
            sub_00249FB8(ctx, ram); // call sub_00249FB8
            ctx->SetS32(2, 5308416); // lui $2, 81
            ctx->SetS32(3, 5308416); // lui $3, 81
            // The word at offset 16 of the object pointed to by 0x50A6B4 is cleared before the
            // branch, so the store happens whichever way the 0x50A6A4 test goes.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944436u))); // lw $4, -22860($2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294944420u))); // lw $2, -22876($3)
            bool secondIsNull = (ctx->GetU64(2) == ctx->GetU64(0)); // beq $2, $0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0)); // sw $0, 16($4)
            if (!secondIsNull)
            {
                // The global at 0x50A6A4 is copied into $4 as the argument of sub_00353140.
                ctx->SetU64(31, 0x00267AE0);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu $4, $2, $0
                sub_00353140(ctx, ram); // call sub_00353140
            }
            // $19, $20 and $21 each get 88 << 16 = 0x580000, and each is later used with its own
            // offset, 8280, 8284 or 8288. $18 = 0x590000 serves the loop, and $16 becomes the base
            // 0x514D30 that is passed to sub_0034A3B8.
            ctx->SetS32(16, 5308416); // lui $16, 81
            ctx->SetS32(18, 5832704); // lui $18, 89
            ctx->SetS32(16, ctx->GetS32(16) + 19760); // addiu $16, $16, 19760
            ctx->SetS32(19, 5767168); // lui $19, 88
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $0
            ctx->SetU64(31, 0x00267AFC);
            ctx->SetS32(20, 5767168); // lui $20, 88
            sub_0034A3B8(ctx, ram); // call sub_0034A3B8
            ctx->SetS32(21, 5767168); // lui $21, 88
            ctx->SetS32(3, 5308416); // lui $3, 81
            // The value 1 is stored to 0x510000 + 19512 = 0x514C38, and 0x514EB0 is cleared, just
            // as in sub_00267830.
            ctx->SetS32(2, 1); // addiu $2, $0, 1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 19512, ctx->GetU32(2)); // sw $2, 19512($3)
            ctx->SetS32(4, 4784128); // lui $4, 73
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 384, ctx->GetU32(0)); // sw $0, 384($16)
            ctx->SetS32(17, ctx->GetS32(4) + 10456); // addiu $17, $4, 10456
            ctx->SetS32(16, 3); // addiu $16, $0, 3
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))); // lw $5, 0($17)
            // The loop is the same as in sub_00267830: four calls to sub_0040DD78 with $4 =
            // 0x58E710, $6 = 1, and $5 taken from the words at 0x4928D8 through 0x4928E4.
            for (; ; )
            {
                ctx->SetS32(4, ctx->GetS32(18) + -6384); // addiu $4, $18, -6384
                ctx->SetS32(6, 1); // addiu $6, $0, 1
                ctx->SetU64(31, 0x00267B30);
                ctx->SetS32(17, ctx->GetS32(17) + 4); // addiu $17, $17, 4
                sub_0040DD78(ctx, ram); // call sub_0040DD78
                ctx->SetS32(16, ctx->GetS32(16) + -1); // addiu $16, $16, -1
                if (!(ctx->GetS64(16) >= 0)) break; // bgez $16
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))); // lw $5, 0($17)
            }
            // These are the same seven calls in the same order as in sub_00267830.
            ctx->SetU64(31, 0x00267B44);
            sub_0024B278(ctx, ram); // call sub_0024B278
            ctx->SetU64(31, 0x00267B4C);
            sub_001E0470(ctx, ram); // call sub_001E0470
            ctx->SetU64(31, 0x00267B54);
            sub_001CF158(ctx, ram); // call sub_001CF158
            ctx->SetU64(31, 0x00267B5C);
            sub_001DDB08(ctx, ram); // call sub_001DDB08
            ctx->SetU64(31, 0x00267B64);
            sub_0034BDD0(ctx, ram); // call sub_0034BDD0
            ctx->SetU64(31, 0x00267B6C);
            sub_0010E268(ctx, ram); // call sub_0010E268
            ctx->SetU64(31, 0x00267B74);
            sub_003636B0(ctx, ram); // call sub_003636B0
            ctx->SetS32(2, 5308416); // lui $2, 81
            // When the global at 0x50A6A0 is nonzero, it goes to sub_001C4CB8 and then to
            // sub_001C4790 with (it, 8, 8, 0). $2 is reset afterwards to form the next address.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944416u))); // lw $16, -22880($2)
            bool thirdIsNull = (ctx->GetU64(16) == ctx->GetU64(0)); // beq $16, $0
            ctx->SetS32(2, 5308416); // lui $2, 81
            if (!thirdIsNull)
            {
                ctx->SetU64(31, 0x00267B8C);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $0
                sub_001C4CB8(ctx, ram); // call sub_001C4CB8
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $0
                ctx->SetS32(5, 8); // addiu $5, $0, 8
                ctx->SetS32(6, 8); // addiu $6, $0, 8
                ctx->SetU64(31, 0x00267BA0);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu $7, $0, $0
                sub_001C4790(ctx, ram); // call sub_001C4790
                ctx->SetS32(2, 5308416); // lui $2, 81
            }
            ctx->SetU64(31, 0x00267BAC);
            // The globals at 0x50A698 and 0x50A69C are passed without a zero test, which is
            // different from the guarded calls in sub_00267830.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944408u))); // lw $4, -22888($2)
            sub_001B97A0(ctx, ram); // call sub_001B97A0
            ctx->SetS32(2, 5308416); // lui $2, 81
            ctx->SetU64(31, 0x00267BB8);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944412u))); // lw $4, -22884($2)
            sub_0021F9B8(ctx, ram); // call sub_0021F9B8
            ctx->SetU64(31, 0x00267BC0);
            sub_00178088(ctx, ram); // call sub_00178088
            ctx->SetU64(31, 0x00267BC8);
            // The words at 0x582058, 0x58205C and 0x582060 are each passed to sub_0040BC78 in that
            // order. Only then is each passed, in the same order, to sub_0040BBD8, so all three
            // first calls finish before any second call starts.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 8280u))); // lw $4, 8280($19)
            sub_0040BC78(ctx, ram); // call sub_0040BC78
            ctx->SetU64(31, 0x00267BD0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 8284u))); // lw $4, 8284($20)
            sub_0040BC78(ctx, ram); // call sub_0040BC78
            ctx->SetU64(31, 0x00267BD8);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 8288u))); // lw $4, 8288($21)
            sub_0040BC78(ctx, ram); // call sub_0040BC78
            ctx->SetU64(31, 0x00267BE0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 8280u))); // lw $4, 8280($19)
            sub_0040BBD8(ctx, ram); // call sub_0040BBD8
            ctx->SetU64(31, 0x00267BE8);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 8284u))); // lw $4, 8284($20)
            sub_0040BBD8(ctx, ram); // call sub_0040BBD8
            ctx->SetU64(31, 0x00267BF0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 8288u))); // lw $4, 8288($21)
            sub_0040BBD8(ctx, ram); // call sub_0040BBD8
            ctx->SetU64(31, 0x00267BF8);
            sub_003E6F58(ctx, ram); // call sub_003E6F58
            ctx->SetU64(31, 0x00267C00);
            // The value sub_003E6F58 returns in $2 becomes the argument of sub_003E6FE8.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu $4, $2, $0
            sub_003E6FE8(ctx, ram); // call sub_003E6FE8
            // Every saved register and $31 are restored from the frame, 112 bytes are popped, and
            // the restored $31 goes to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq $16, 96($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq $17, 80($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $18, 64($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $19, 48($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $20, 32($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $21, 16($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 112); // addiu $sp, $sp, 112
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
