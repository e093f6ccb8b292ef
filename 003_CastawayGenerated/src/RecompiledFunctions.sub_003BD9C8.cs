using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // func_0x003bd9c8 @ 0x003BD9C8
        public static unsafe void sub_003BD9C8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the whole body is skipped before $sp changes, so there
            // is no frame or saved register to undo.
            if (RuntimeDispatcher.CheckEntry(0x003BD9C8u, ctx, ram)) return;
            // This is a 128-byte frame: $ra sits at 0x00 and $s6 through $s0 sit at 0x10 through
            // 0x70 in 16-byte slots. Changing the size means moving every offset here and in the
            // restores at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -128);         // addiu $sp, $sp, -0x80
            // $s2 must be saved before the next line replaces it with the 0x530000 base; the same
            // holds for $s0 two lines down.
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(18)); // sq $s2, 0x50($sp) [128-bit store; step 3 partial]
            ctx->SetS32(18, 5439488);                        // lui $s2, 0x0053
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(16)); // sq $s0, 0x70($sp) [128-bit store; step 3 partial]
            // The once-only flag is at 0x530000 - 0x4BA8 = 0x52B458, because the unsigned add of
            // 4294947928u wraps to that subtraction. $s2 keeps the base so the flag can be read
            // again after later calls.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294947928u)); // lw $v0, -0x4ba8($s2)
            ctx->SetS32(16, 5439488);                        // lui $s0, 0x0053
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(17)); // sq $s1, 0x60($sp) [128-bit store; step 3 partial]
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(19)); // sq $s3, 0x40($sp) [128-bit store; step 3 partial]
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(20)); // sq $s4, 0x30($sp) [128-bit store; step 3 partial]
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(21)); // sq $s5, 0x20($sp) [128-bit store; step 3 partial]
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(22)); // sq $s6, 0x10($sp) [128-bit store; step 3 partial]
            bool branch = (ctx->GetU64(2) != ctx->GetU64(0));       // bne $v0, $zero, L_003BDA30 [negated: taken -> 0x003BDA30]
            // This $ra save must run on both paths, so it stays outside the if. The branch
            // decision comes from $v0 and does not depend on it.
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31)); // sd $ra, 0x0($sp)
            // When the flag is zero, this calls sub_003BFA58 with $a0 = 0x52AEE0, $a1 = 0x500000 -
            // 0x2568 = 0x4FDA98 and $a2 through $t1 zero. It then sets the flag and calls
            // sub_0047D090.
            if (!branch) {
                ctx->SetS32(5, 5242880);                         // lui $a1, 0x0050
                ctx->SetS32(4, ctx->GetS32(16) + -20768);        // addiu $a0, $s0, -0x5120
                ctx->SetS32(5, ctx->GetS32(5) + -9576);          // addiu $a1, $a1, -0x2568
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // or $a2, $zero, $zero
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));        // or $a3, $zero, $zero
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));        // or $t0, $zero, $zero
                // $ra gets the return address, 0x3BDA1C here, before the callee runs, and every
                // call below does the same. Argument setup placed after it still happens before
                // the call.
                ctx->SetU64(31, 3922460ul);                      // jal 0x003bfa58 [call]
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));        // or $t1, $zero, $zero
                sub_003BFA58(ctx, ram);
                ctx->SetS32(2, 1);                               // addiu $v0, $zero, 0x1
                ctx->SetS32(4, 3932160);                         // lui $a0, 0x003c
                // The flag is set after sub_003BFA58 returns and before sub_0047D090 runs.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294947928u, ctx->GetU32(2)); // sw $v0, -0x4ba8($s2)
                ctx->SetU64(31, 3922480ul);                      // jal 0x0047d090 [call]
                // $a0 = 0x3C0000 - 0x8A8 = 0x3BF758 is the argument for sub_0047D090. It is set
                // after $ra but still before the call.
                ctx->SetS32(4, ctx->GetS32(4) + -2216);          // addiu $a0, $a0, -0x8a8
                sub_0047D090(ctx, ram);
            }
            // $s1 = 0x52AEE0, the same address passed to sub_003BFA58. It stays in $s1 through the
            // registration calls below.
            ctx->SetS32(17, ctx->GetS32(16) + -20768);       // addiu $s1, $s0, -0x5120
            ctx->SetS32(20, 5439488);                        // lui $s4, 0x0053
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));        // or $a0, $s1, $zero
            ctx->SetS32(5, 14);                              // addiu $a1, $zero, 0xe
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // or $a2, $zero, $zero
            ctx->SetU64(31, 3922508ul);                      // jal 0x003c10b8 [call]
            // The pointer in $s1 is written to 0x530000 - 0x16A4 = 0x52E95C before sub_003C10B8
            // runs. The same store is repeated before later calls, so whatever the callees leave
            // there is replaced.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294961500u, ctx->GetU32(17)); // sw $s1, -0x16a4($s4)
            sub_003C10B8(ctx, ram);
            ctx->SetU64(31, 3922516ul);                      // jal 0x003bd7f0 [call]
            sub_003BD7F0(ctx, ram);
            // Each builder's result in $v0 goes straight on as $a0 to the registration call that
            // follows.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));         // or $a0, $v0, $zero
            ctx->SetS32(5, 14);                              // addiu $a1, $zero, 0xe
            ctx->SetU64(31, 3922532ul);                      // jal 0x003c10b8 [call]
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // or $a2, $zero, $zero
            sub_003C10B8(ctx, ram);
            ctx->SetU64(31, 3922540ul);                      // jal 0x003bd250 [call]
            sub_003BD250(ctx, ram);
            ctx->SetS32(3, 4259840);                         // lui $v1, 0x0041
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));         // or $a0, $v0, $zero
            // $s5 = 0x410000 + 0x2D28 = 0x412D28. It is also the second argument of a later
            // sub_003D85F0 call, so it has to survive the calls in between.
            ctx->SetS32(21, ctx->GetS32(3) + 11560);         // addiu $s5, $v1, 0x2d28
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // or $a2, $zero, $zero
            ctx->SetU64(31, 3922564ul);                      // jal 0x003d85f0 [call]
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));        // or $a1, $s5, $zero
            sub_003D85F0(ctx, ram);
            ctx->SetU64(31, 3922572ul);                      // jal 0x003bd250 [call]
            sub_003BD250(ctx, ram);
            ctx->SetS32(3, 3932160);                         // lui $v1, 0x003c
            // The first result moves to $s0 because the next call also returns in $v0. The pair
            // then becomes the first and third arguments of sub_003D86D0, and each builder below
            // follows the same pattern.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));        // or $s0, $v0, $zero
            ctx->SetU64(31, 3922588ul);                      // jal 0x003bd250 [call]
            // $s3 = 0x3C0000 + 0x160 = 0x3C0160. It is the second argument to every sub_003D86D0
            // call until $s3 is reused as the flag base further down.
            ctx->SetS32(19, ctx->GetS32(3) + 352);           // addiu $s3, $v1, 0x160
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));        // or $a2, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));        // or $a0, $s0, $zero
            ctx->SetU64(31, 3922604ul);                      // jal 0x003d86d0 [call]
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));        // or $a1, $s3, $zero
            sub_003D86D0(ctx, ram);
            // The flag is read again from memory after the calls above, and the setup runs again
            // only if it is zero at this point.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294947928u)); // lw $v0, -0x4ba8($s2)
            bool branch1 = (ctx->GetU64(2) != ctx->GetU64(0)); // bne $v0, $zero, L_003BDAF0 [negated: taken -> 0x003BDAF0]
            // $a1 is set to $s5 before the branch, so the path that skips the setup already has
            // the argument the later sub_003D85F0 call needs.
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));        // or $a1, $s5, $zero
            if (!branch1) {
                ctx->SetS32(5, 5242880);                         // lui $a1, 0x0050
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));        // or $a0, $s1, $zero
                ctx->SetS32(5, ctx->GetS32(5) + -9576);          // addiu $a1, $a1, -0x2568
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // or $a2, $zero, $zero
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));        // or $a3, $zero, $zero
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));        // or $t0, $zero, $zero
                ctx->SetU64(31, 3922648ul);                      // jal 0x003bfa58 [call]
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));        // or $t1, $zero, $zero
                sub_003BFA58(ctx, ram);
                ctx->SetS32(3, 1);                               // addiu $v1, $zero, 0x1
                ctx->SetS32(4, 3932160);                         // lui $a0, 0x003c
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294947928u, ctx->GetU32(3)); // sw $v1, -0x4ba8($s2)
                ctx->SetU64(31, 3922668ul);                      // jal 0x0047d090 [call]
                ctx->SetS32(4, ctx->GetS32(4) + -2216);          // addiu $a0, $a0, -0x8a8
                sub_0047D090(ctx, ram);
                // $a1 was overwritten by the setup call above. This puts $s5 (0x412D28) back, so
                // the sub_003D85F0 call below gets the same second argument on both paths.
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));        // or $a1, $s5, $zero
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294961500u, ctx->GetU32(17)); // sw $s1, -0x16a4($s4)
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));        // or $a0, $s1, $zero
            ctx->SetU64(31, 3922688ul);                      // jal 0x003d85f0 [call]
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // or $a2, $zero, $zero
            sub_003D85F0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294947928u)); // lw $v0, -0x4ba8($s2)
            // On this path the setup can run up to twice, with the flag read again between runs.
            // On every path the store to 0x52E95C comes before the next call.
            if (ctx->GetU64(2) != ctx->GetU64(0)) { // bne $v0, $zero, L_003BDB80 [taken -> 0x003BDB80]
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294961500u, ctx->GetU32(17)); // sw $s1, -0x16a4($s4)
            } else {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294961500u, ctx->GetU32(17)); // sw $s1, -0x16a4($s4)
                ctx->SetS32(5, 5242880);                         // lui $a1, 0x0050
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));        // or $a0, $s1, $zero
                ctx->SetS32(5, ctx->GetS32(5) + -9576);          // addiu $a1, $a1, -0x2568
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // or $a2, $zero, $zero
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));        // or $a3, $zero, $zero
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));        // or $t0, $zero, $zero
                ctx->SetU64(31, 3922732ul);                      // jal 0x003bfa58 [call]
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));        // or $t1, $zero, $zero
                sub_003BFA58(ctx, ram);
                ctx->SetS32(3, 1);                               // addiu $v1, $zero, 0x1
                ctx->SetS32(4, 3932160);                         // lui $a0, 0x003c
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294947928u, ctx->GetU32(3)); // sw $v1, -0x4ba8($s2)
                ctx->SetU64(31, 3922752ul);                      // jal 0x0047d090 [call]
                ctx->SetS32(4, ctx->GetS32(4) + -2216);          // addiu $a0, $a0, -0x8a8
                sub_0047D090(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294947928u)); // lw $v0, -0x4ba8($s2)
                bool branch2 = (ctx->GetU64(2) != ctx->GetU64(0)); // bne $v0, $zero, L_003BDB80 [negated: taken -> 0x003BDB80]
                // This store runs whether or not the second setup call follows.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294961500u, ctx->GetU32(17)); // sw $s1, -0x16a4($s4)
                if (!branch2) {
                    ctx->SetS32(5, 5242880);                         // lui $a1, 0x0050
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));        // or $a0, $s1, $zero
                    ctx->SetS32(5, ctx->GetS32(5) + -9576);          // addiu $a1, $a1, -0x2568
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // or $a2, $zero, $zero
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));        // or $a3, $zero, $zero
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));        // or $t0, $zero, $zero
                    ctx->SetU64(31, 3922796ul);                      // jal 0x003bfa58 [call]
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));        // or $t1, $zero, $zero
                    sub_003BFA58(ctx, ram);
                    ctx->SetS32(3, 1);                               // addiu $v1, $zero, 0x1
                    ctx->SetS32(4, 3932160);                         // lui $a0, 0x003c
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294947928u, ctx->GetU32(3)); // sw $v1, -0x4ba8($s2)
                    ctx->SetU64(31, 3922816ul);                      // jal 0x0047d090 [call]
                    ctx->SetS32(4, ctx->GetS32(4) + -2216);          // addiu $a0, $a0, -0x8a8
                    sub_0047D090(ctx, ram);
                }
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));        // or $a0, $s1, $zero
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));        // or $a1, $s3, $zero
            // $a2 copies $a0, so sub_003D86D0 receives 0x52AEE0 as both its first and third
            // argument, with 0x3C0160 as the second.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));         // or $a2, $a0, $zero
            ctx->SetU64(31, 3922836ul);                      // jal 0x003d86d0 [call]
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294961500u, ctx->GetU32(17)); // sw $s1, -0x16a4($s4)
            sub_003D86D0(ctx, ram);
            ctx->SetU64(31, 3922844ul);                      // jal 0x003bd340 [call]
            ctx->SetS32(20, 5439488);                        // lui $s4, 0x0053
            sub_003BD340(ctx, ram);
            ctx->SetS32(22, 5308416);                        // lui $s6, 0x0051
            ctx->SetS32(5, 4259840);                         // lui $a1, 0x0041
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));         // or $a0, $v0, $zero
            ctx->SetS32(5, ctx->GetS32(5) + 11656);          // addiu $a1, $a1, 0x2d88
            ctx->SetU64(31, 3922868ul);                      // jal 0x003d85f0 [call]
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // or $a2, $zero, $zero
            sub_003D85F0(ctx, ram);
            ctx->SetU64(31, 3922876ul);                      // jal 0x003bd340 [call]
            // $s5 is rebased to 0x500000 here and is used only at the end, as 0x500000 - 0x24D8.
            ctx->SetS32(21, 5242880);                        // lui $s5, 0x0050
            sub_003BD340(ctx, ram);
            ctx->SetU64(31, 3922884ul);                      // jal 0x003bd340 [call]
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));        // or $s0, $v0, $zero
            sub_003BD340(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));        // or $a1, $s3, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));        // or $a0, $s0, $zero
            ctx->SetU64(31, 3922900ul);                      // jal 0x003d86d0 [call]
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));        // or $a2, $v0, $zero
            sub_003D86D0(ctx, ram);
            ctx->SetU64(31, 3922908ul);                      // jal 0x003bd700 [call]
            // $s1 is built across a call: 0x410000 here plus 0x3090 below gives 0x413090. This
            // relies on sub_003BD700 preserving $s1, since $s registers are callee-saved.
            ctx->SetS32(17, 4259840);                        // lui $s1, 0x0041
            sub_003BD700(ctx, ram);
            ctx->SetS32(5, 4259840);                         // lui $a1, 0x0041
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));         // or $a0, $v0, $zero
            ctx->SetS32(5, ctx->GetS32(5) + 12072);          // addiu $a1, $a1, 0x2f28
            ctx->SetU64(31, 3922928ul);                      // jal 0x003d85f0 [call]
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // or $a2, $zero, $zero
            sub_003D85F0(ctx, ram);
            ctx->SetU64(31, 3922936ul);                      // jal 0x003bd700 [call]
            // 0x413090 is the second argument to sub_003D85F0 for both the sub_003BD7F0 and
            // sub_003BD8E0 results.
            ctx->SetS32(17, ctx->GetS32(17) + 12432);        // addiu $s1, $s1, 0x3090
            sub_003BD700(ctx, ram);
            ctx->SetU64(31, 3922944ul);                      // jal 0x003bd700 [call]
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));        // or $s0, $v0, $zero
            sub_003BD700(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));        // or $a0, $s0, $zero
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));        // or $a1, $s3, $zero
            ctx->SetU64(31, 3922960ul);                      // jal 0x003d86d0 [call]
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));        // or $a2, $v0, $zero
            sub_003D86D0(ctx, ram);
            ctx->SetU64(31, 3922968ul);                      // jal 0x003bd7f0 [call]
            sub_003BD7F0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));         // or $a0, $v0, $zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // or $a2, $zero, $zero
            ctx->SetU64(31, 3922984ul);                      // jal 0x003d85f0 [call]
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));        // or $a1, $s1, $zero
            sub_003D85F0(ctx, ram);
            ctx->SetU64(31, 3922992ul);                      // jal 0x003bd7f0 [call]
            sub_003BD7F0(ctx, ram);
            ctx->SetU64(31, 3923000ul);                      // jal 0x003bd7f0 [call]
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));        // or $s0, $v0, $zero
            sub_003BD7F0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));        // or $a1, $s3, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));        // or $a0, $s0, $zero
            ctx->SetU64(31, 3923016ul);                      // jal 0x003d86d0 [call]
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));        // or $a2, $v0, $zero
            sub_003D86D0(ctx, ram);
            ctx->SetU64(31, 3923024ul);                      // jal 0x003bd430 [call]
            sub_003BD430(ctx, ram);
            ctx->SetS32(5, 4259840);                         // lui $a1, 0x0041
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));         // or $a0, $v0, $zero
            ctx->SetS32(5, ctx->GetS32(5) + 11912);          // addiu $a1, $a1, 0x2e88
            ctx->SetU64(31, 3923044ul);                      // jal 0x003d85f0 [call]
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // or $a2, $zero, $zero
            sub_003D85F0(ctx, ram);
            ctx->SetU64(31, 3923052ul);                      // jal 0x003bd430 [call]
            sub_003BD430(ctx, ram);
            ctx->SetU64(31, 3923060ul);                      // jal 0x003bd430 [call]
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));        // or $s0, $v0, $zero
            sub_003BD430(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));        // or $a1, $s3, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));        // or $a0, $s0, $zero
            ctx->SetU64(31, 3923076ul);                      // jal 0x003d86d0 [call]
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));        // or $a2, $v0, $zero
            sub_003D86D0(ctx, ram);
            ctx->SetU64(31, 3923084ul);                      // jal 0x003bd520 [call]
            sub_003BD520(ctx, ram);
            ctx->SetS32(5, 4259840);                         // lui $a1, 0x0041
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));         // or $a0, $v0, $zero
            ctx->SetS32(5, ctx->GetS32(5) + 12272);          // addiu $a1, $a1, 0x2ff0
            ctx->SetU64(31, 3923104ul);                      // jal 0x003d85f0 [call]
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // or $a2, $zero, $zero
            sub_003D85F0(ctx, ram);
            ctx->SetU64(31, 3923112ul);                      // jal 0x003bd520 [call]
            sub_003BD520(ctx, ram);
            ctx->SetU64(31, 3923120ul);                      // jal 0x003bd520 [call]
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));        // or $s0, $v0, $zero
            sub_003BD520(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));        // or $a1, $s3, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));        // or $a0, $s0, $zero
            ctx->SetU64(31, 3923136ul);                      // jal 0x003d86d0 [call]
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));        // or $a2, $v0, $zero
            sub_003D86D0(ctx, ram);
            ctx->SetU64(31, 3923144ul);                      // jal 0x003bd610 [call]
            sub_003BD610(ctx, ram);
            ctx->SetS32(5, 4259840);                         // lui $a1, 0x0041
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));         // or $a0, $v0, $zero
            ctx->SetS32(5, ctx->GetS32(5) + 12632);          // addiu $a1, $a1, 0x3158
            ctx->SetU64(31, 3923164ul);                      // jal 0x003d85f0 [call]
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // or $a2, $zero, $zero
            sub_003D85F0(ctx, ram);
            ctx->SetU64(31, 3923172ul);                      // jal 0x003bd610 [call]
            sub_003BD610(ctx, ram);
            ctx->SetU64(31, 3923180ul);                      // jal 0x003bd610 [call]
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));        // or $s0, $v0, $zero
            sub_003BD610(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));        // or $a0, $s0, $zero
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));        // or $a1, $s3, $zero
            ctx->SetU64(31, 3923196ul);                      // jal 0x003d86d0 [call]
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));        // or $a2, $v0, $zero
            sub_003D86D0(ctx, ram);
            ctx->SetU64(31, 3923204ul);                      // jal 0x003bd8e0 [call]
            sub_003BD8E0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));         // or $a0, $v0, $zero
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));        // or $a1, $s1, $zero
            ctx->SetU64(31, 3923220ul);                      // jal 0x003d85f0 [call]
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // or $a2, $zero, $zero
            sub_003D85F0(ctx, ram);
            ctx->SetU64(31, 3923228ul);                      // jal 0x003bd8e0 [call]
            sub_003BD8E0(ctx, ram);
            ctx->SetU64(31, 3923236ul);                      // jal 0x003bd8e0 [call]
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));        // or $s0, $v0, $zero
            sub_003BD8E0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));        // or $a1, $s3, $zero
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));         // or $a2, $v0, $zero
            ctx->SetU64(31, 3923252ul);                      // jal 0x003d86d0 [call]
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));        // or $a0, $s0, $zero
            sub_003D86D0(ctx, ram);
            // The second once-only flag is at 0x530000 - 0x16C8 = 0x52E938, because adding
            // 4294961464u wraps to subtracting 0x16C8. While it reads zero, the sixteen entries
            // are cleared and the flag is set.
            ctx->SetS32(3, 5439488);                         // lui $v1, 0x0053
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294961464u)); // lw $v0, -0x16c8($v1)
            bool branch3 = (ctx->GetU64(2) != ctx->GetU64(0)); // bne $v0, $zero, L_003BDD98 [negated: taken -> 0x003BDD98]
            // $s3 keeps the 0x530000 base so the flag can be written after the loop's calls, which
            // may change $v1.
            ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));        // or $s3, $v1, $zero
            if (!branch3) {
                // $v0 = 0x530000 - 0x1A20 = 0x52E5E0. The two words there are zeroed, and the
                // 52-byte entries start 8 bytes further on.
                ctx->SetS32(2, ctx->GetS32(20) + -6688);         // addiu $v0, $s4, -0x1a20
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294960608u, ctx->GetU32(0)); // sw $zero, -0x1a20($s4)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0)); // sw $zero, 0x4($v0)
                ctx->SetS32(17, ctx->GetS32(2) + 8);             // addiu $s1, $v0, 0x8
                ctx->SetS32(16, 15);                             // addiu $s0, $zero, 0xf
                ctx->SetS32(18, -1);                             // addiu $s2, $zero, -0x1
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));        // or $a0, $s1, $zero
                bool branch4;
                do {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));        // or $a1, $zero, $zero
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));        // or $a2, $zero, $zero
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));        // or $a3, $zero, $zero
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));        // or $t0, $zero, $zero
                    ctx->SetU64(31, 3923320ul);                      // jal 0x003df8d0 [call]
                    // $s1 advances by 52 before the call, but $a0 already holds the previous
                    // value. The first call gets 0x52E5E8 and the last gets 0x52E5E8 + 15*52 =
                    // 0x52E8F4.
                    ctx->SetS32(17, ctx->GetS32(17) + 52);           // addiu $s1, $s1, 0x34
                    sub_003DF8D0(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + -1);           // addiu $s0, $s0, -0x1
                    // $s0 counts from 15 down to 0 and the loop stops when it reaches the -1 held
                    // in $s2. So sub_003DF8D0 runs 16 times, once per table entry.
                    branch4 = (ctx->GetU64(16) != ctx->GetU64(18)); // bne $s0, $s2, L_003BDD60 [taken -> 0x003BDD60]
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));        // or $a0, $s1, $zero
                } while (branch4);
                ctx->SetS32(2, 1);                               // addiu $v0, $zero, 0x1
                ctx->SetS32(4, 3932160);                         // lui $a0, 0x003c
                ctx->SetS32(4, ctx->GetS32(4) + -1552);          // addiu $a0, $a0, -0x610
                ctx->SetU64(31, 3923352ul);                      // jal 0x0047d090 [call]
                // The flag becomes 1 only after all sixteen entries are cleared, and before
                // sub_0047D090 runs with argument 0x3C0000 - 0x610 = 0x3BF9F0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294961464u, ctx->GetU32(2)); // sw $v0, -0x16c8($s3)
                sub_0047D090(ctx, ram);
            }
            // This runs whether or not the table was cleared this time. $a0 is the table base
            // 0x52E5E0 and $a1 is 0x500000 - 0x24D8 = 0x4FDB28.
            ctx->SetS32(4, ctx->GetS32(20) + -6688);         // addiu $a0, $s4, -0x1a20
            ctx->SetS32(5, ctx->GetS32(21) + -9432);         // addiu $a1, $s5, -0x24d8
            ctx->SetU64(31, 3923368ul);                      // jal 0x003be040 [call]
            // The table base is also stored at 0x510000 - 0x58AC = 0x50A754 before sub_003BE040
            // takes over.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4294944596u, ctx->GetU32(4)); // sw $a0, -0x58ac($s6)
            sub_003BE040(ctx, ram);
            // The restores read the same offsets the saves used, so $sp must not move until they
            // and $ra are all loaded.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112)); // lq $s0, 0x70($sp) [128-bit load; step 3 partial]
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq $s1, 0x60($sp) [128-bit load; step 3 partial]
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq $s2, 0x50($sp) [128-bit load; step 3 partial]
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $s3, 0x40($sp) [128-bit load; step 3 partial]
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $s4, 0x30($sp) [128-bit load; step 3 partial]
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $s5, 0x20($sp) [128-bit load; step 3 partial]
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $s6, 0x10($sp) [128-bit load; step 3 partial]
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0x0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 128);          // addiu $sp, $sp, 0x80
            // OnReturn receives the $ra restored from the frame, not the value set for the last
            // call.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
        }
    }
}
