using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;


    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Scans the list bounded by the two words at $a0+540+768 (start) and +772 (end), index
        /// from end-start-1 down to 0. $v0 is 1 on the first index that matches, else 0.
        /// </summary>
        public static unsafe void sub_001ABF80(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher takes this entry, the whole body is skipped, including the frame
            // setup.
            if (RuntimeDispatcher.CheckEntry(0x001ABF80u, ctx, ram)) return;
            // 80-byte frame: $ra at 0, $s3..$s0 at 16..64. The epilogue reloads from the same
            // offsets, so these must stay in step.
            ctx->SetS32(29, ctx->GetS32(29) + -80);                                               // addiu $sp, $sp, -80
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));                 // sq $s2, 32($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));                 // sq $s1, 48($sp)
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));                                     // move $s2, $a0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));                 // sq $s0, 64($sp)
            ctx->SetS32(2, ctx->GetS32(18) + 540);                                                // addiu $v0, $s2, 540
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));                 // sq $s3, 16($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));                        // sq $ra, 0($sp)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 768u));               // lw $a0, 768($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 772u));               // lw $v1, 772($v0)
            // $s1 is the index count; zero means an empty list, and the function returns 0 without
            // any call.
            ctx->SetS32(17, ctx->GetS32(3) - ctx->GetS32(4));                                     // subu $s1, $v1, $a0
            bool branchTaken130218 = (ctx->GetU64(17) == ctx->GetU64(0));                       // beq $s1, $zero, $L2
            ctx->SetS32(19, 1988);                                                                // daddiu $s3, $zero, 1988
            if (!branchTaken130218)
            {
                // Indices run from count-1 down to 0; a count of 3 tries 2, 1 and 0.
                ctx->SetS32(17, ctx->GetS32(17) + -1);                                            // addiu $s1, $s1, -1
                bool branchTaken130262;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));                             // move $a0, $s2
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));                             // move $a1, $s1
                    ctx->SetU64(31, 0x001ABFC8u);                                                 // jal 0x001DCB40
                    ctx->SetS32(6, 1);                                                            // daddiu $a2, $zero, 1
                    sub_001DCB40(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));                             // move $s0, $v0
                    ctx->SetU64(31, 0x001ABFD4u);                                                 // jal 0x0024D720
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                             // move $a0, $s0
                    // This first call only tests for a nonzero result; zero skips the entry as a
                    // non-match.
                    sub_0024D720(ctx, ram);
                    bool branchTaken130232 = (ctx->GetU64(2) == ctx->GetU64(0));                // beq $v0, $zero, $L1
                    // Cleared before the branch so a skipped entry leaves 0, meaning no match.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                            // move $v0, $zero
                    if (!branchTaken130232)
                    {
                        ctx->SetU64(31, 0x001ABFE4u);                                             // jal 0x0024D720
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                         // move $a0, $s0
                        sub_0024D720(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236u));   // lw $v1, 236($v0)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 56u));    // lw $v0, 56($v1)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));    // lw $a0, 28($v0)
                        // A match needs the word reached through +236, +56 and +28 to equal 1988,
                        // and the word at $s0+20 to equal 3.
                        bool branchTaken130240 = !(ctx->GetU64(4) == ctx->GetU64(19));          // bne $a0, $s3, $L0
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                        // move $v0, $zero
                        if (!branchTaken130240)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));// lw $v0, 20($s0)
                            ctx->SetU64(2, ctx->GetU64(2) ^ 3ul);                                 // xori $v0, $v0, 3
                            // The xor gives 0 only for 3, so $v0 becomes 1 exactly when the word
                            // is 3.
                            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));              // sltiu $v0, $v0, 1
                        }
                    } // $L1
                    bool branchTaken130260 = !(ctx->GetU64(2) == ctx->GetU64(0));               // bne $v0, $zero, $L2
                    ctx->SetS32(2, 1);                                                            // daddiu $v0, $zero, 1
                    if (branchTaken130260) goto L2;                                               // bne $v0, $zero, $L2
                    // Tested before the decrement, so index 0 is still tried and the loop stops
                    // after it.
                    branchTaken130262 = !(ctx->GetU64(17) == ctx->GetU64(0));              // bne $s1, $zero, $L0
                    ctx->SetS32(17, ctx->GetS32(17) + -1);                                        // addiu $s1, $s1, -1
                } while (branchTaken130262);
            } // $L2
            // Reached only for an empty list or when no index matched.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                                      // move $v0, $zero
        L2:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));                  // lq $s0, 64($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));                  // lq $s1, 48($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));                  // lq $s2, 32($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));                  // lq $s3, 16($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));                         // lq $ra, 0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 80);                                                // addiu $sp, $sp, 80
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                                     // jr $ra
        }
    }
