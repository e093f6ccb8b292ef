/*
 * Takes two arguments in $4 and $5, compares the first two words of an 8192-byte buffer against
 * values returned by helpers, and returns a status in $2. The arguments are kept in $20 and $16,
 * the buffer pointer from sub_003BFC60 in $17, and the status in $19. Each `jal` is written as:
 * set $31, run the delay-slot instruction, then call, so whatever the delay slot sets is already
 * in place when the callee runs. On every path the buffer is passed to sub_003BFF60 and an
 * indirect call is made before the saved registers and the 160-byte frame are restored.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated
{
    /// <summary>
    /// Recompiled functions
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// <para>Function at address 0x003399E0</para>
        /// </summary>
        public static unsafe void sub_003399E0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true this method returns at once, without pushing a frame or
            // changing any register itself.
            if (RuntimeDispatcher.CheckEntry(0x003399E0, ctx, ram)) return;
            // sub_003399E0
            // addiu $29, $29, -0xa0
            ctx->SetS32(29, (ctx->GetS32(29) + -160));
            // sq $16, 0x90($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90U, ctx->GetVec(16));
            // sq $20, 0x50($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50U, ctx->GetVec(20));
            // move $16, $5
            ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
            // sq $17, 0x80($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80U, ctx->GetVec(17));
            // move $20, $4
            ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
            // sq $18, 0x70($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70U, ctx->GetVec(18));
            // sq $21, 0x40($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40U, ctx->GetVec(21));
            // addiu $18, $0, 1
            ctx->SetS32(18, 1);
            // sq $22, 0x30($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30U, ctx->GetVec(22));
            // sq $19, 0x60($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60U, ctx->GetVec(19));
            // sd $31, 0x20($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20U, ctx->GetU64(31));
            // jal 0x3bf780
            ctx->SetU64(31, 0x339A18UL);
            // addiu $22, $0, 0x2000
            ctx->SetS32(22, 8192);
            // The frame is 160 bytes: $16–$22 are saved as quadwords at 0x30–0x90 and $31 at 0x20,
            // which leaves 0x00–0x1F free for the block built before sub_00351270. $18 = 1 is kept
            // as the value the result of sub_00207900 is compared with.
            sub_003BF780(ctx, ram);
            // addu $8, $0, $0
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            // addu $4, $2, $0
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            // addiu $5, $0, 0x2000
            ctx->SetS32(5, 8192);
            // addiu $6, $0, 0x20
            ctx->SetS32(6, 32);
            // jal 0x3bfc60
            ctx->SetU64(31, 0x339A30UL);
            // addu $7, $0, $0
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            // Arguments are $4 = result of sub_003BF780, $5 = 0x2000, $6 = 0x20, $7 = 0 and $8 =
            // 0. $7 is cleared in the delay slot, so that step has to stay ahead of the call.
            sub_003BFC60(ctx, ram);
            // move $17, $2
            ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
            // addu $5, $0, $0
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            // addiu $4, $17, 8
            ctx->SetS32(4, (ctx->GetS32(17) + 8));
            // jal 0x47c480
            ctx->SetU64(31, 0x339A44UL);
            // addiu $6, $0, 0x1ff8
            ctx->SetS32(6, 8184);
            // The buffer pointer is now in $17. This call gets $17 + 8, 0 and 0x1FF8. Because 8 +
            // 0x1FF8 = 0x2000, the range runs from byte 8 to the end of the 8192 bytes requested.
            sub_0047C480(ctx, ram);
            // lui $2, 0x51
            ctx->SetS32(2, 0x510000);
            // lui $3, 0x49
            ctx->SetS32(3, 0x490000);
            // addiu $21, $2, 0x4d30
            ctx->SetS32(21, (ctx->GetS32(2) + 19760));
            // jal 0x20e748
            ctx->SetU64(31, 0x339AE0UL);
            // lw $4, 0x24b8($3)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24b8U));
            // $21 = 0x510000 + 0x4D30 = 0x514D30 is kept for a later read. The argument here is
            // the word at 0x490000 + 0x24B8 = 0x4924B8.
            sub_0020E748(ctx, ram);
            // addu $4, $2, $0
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            // addu $7, $16, $0
            ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
            // addu $5, $17, $0
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            // jal 0x207900
            ctx->SetU64(31, 0x339AF4UL);
            // addiu $6, $0, 0x2000
            ctx->SetS32(6, 8192);
            // The arguments are the result of sub_0020E748, the buffer, the size 0x2000 and the
            // caller's second argument. The return value becomes the status in $19.
            sub_00207900(ctx, ram);
            // addu $19, $2, $0
            ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
            // The comparison is captured while $18 still holds 1, because the next line reuses $18
            // for buffer + 8. A return of 1 enters the checks below. Any other value skips to the
            // closing calls and is returned unchanged.
            bool matched = ctx->GetU64(19) == ctx->GetU64(18);
            // addiu $18, $17, 8
            ctx->SetS32(18, (ctx->GetS32(17) + 8));
            if (matched)
            {
                // addiu $5, $0, 0x1ff8
                ctx->SetS32(5, 8184);
                // jal 0x3d9878
                ctx->SetU64(31, 0x339A64UL);
                // addu $4, $18, $0
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                sub_003D9878(ctx, ram);
                // lw $16, 0($17)
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                // addiu $4, $0, 0x42
                ctx->SetS32(4, 66);
                // addiu $5, $0, 0x8
                ctx->SetS32(5, 8);
                // addiu $6, $0, 9
                ctx->SetS32(6, 9);
                // xor $16, $16, $2
                ctx->SetU64(16, (ctx->GetU64(16) ^ ctx->GetU64(2)));
                // addu $7, $0, $0
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                // jal 0x252598
                ctx->SetU64(31, 0x339A84UL);
                // sltiu $16, $16, 1
                ctx->SetU64(16, (ulong)((ctx->GetU64(16) < ((uint)((int)1))) ? 1 : 0));
                // $16 ends up 1 only when the buffer's first word equals the value sub_003D9878
                // returned. XOR gives 0 only on equality, and sltiu turns 0 into 1. Both steps run
                // before this call, while $2 still holds that value.
                sub_00252598(ctx, ram);
                // lw $3, 4($17)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
                // xor $3, $3, $2
                ctx->SetU64(3, (ctx->GetU64(3) ^ ctx->GetU64(2)));
                // $3 is built the same way from the second word, but against the return of
                // sub_00252598, since $2 has been overwritten by then. firstMismatch is true when
                // $16 is 0.
                bool firstMismatch = ctx->GetU64(16) == ctx->GetU64(0);
                // sltiu $3, $3, 1
                ctx->SetU64(3, (ulong)((ctx->GetU64(3) < ((uint)((int)1))) ? 1 : 0));
                if (!firstMismatch)
                {
                    bool skipCall = false;
                    // When the second word also fails, the word at 0x514D30 + 0x368 = 0x515098
                    // decides. If it is 0, the status becomes -4 and sub_00351270 is skipped.
                    // Otherwise the call goes ahead.
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        // lw $2, 0x368($21)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0x368U));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            // addiu $19, $0, -4
                            ctx->SetS32(19, -4);
                            skipCall = true;
                        }
                    }
                    if (!skipCall)
                    {
                        // sw $18, 4($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4U, ctx->GetU32(18));
                        // addu $4, $20, $0
                        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                        // sw $22, 0($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0U, ctx->GetU32(22));
                        // addu $5, $29, $0
                        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                        // sw $0, 8($29)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8U, ctx->GetU32(0));
                        // addu $6, $0, $0
                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                        // jal 0x351270
                        ctx->SetU64(31, 0x339AC8UL);
                        // addiu $7, $29, 0x10
                        ctx->SetS32(7, (ctx->GetS32(29) + 16));
                        // $5 points to a block at the bottom of the frame: word 0 = 0x2000, word 4
                        // = buffer + 8, word 8 = 0. $4 is the caller's first argument, $6 = 0, and
                        // $7 points 16 bytes into the frame.
                        sub_00351270(ctx, ram);
                    }
                }
                else
                {
                    // addiu $19, $0, -4
                    ctx->SetS32(19, -4);
                }
            }
            // jal 0x3bf780
            ctx->SetU64(31, 0x339B08UL);
            // This runs on every path, including a failed comparison, so the buffer in $17 is
            // passed to sub_003BFF60 in every case.
            sub_003BF780(ctx, ram);
            // addu $4, $2, $0
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            // jal 0x3bff60
            ctx->SetU64(31, 0x339B14UL);
            // addu $5, $17, $0
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            // lui $2, 0x4a
            ctx->SetS32(2, 0x4a0000);
            // lw $5, 0x680($2)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x680U));
            // lw $3, 8($5)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x8U));
            // lh $4, 0x28($3)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x28U));
            // lw $2, 0x2c($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x2cU));
            // The chain loads the word at 0x4A0680 and then the word at offset 8 of that object.
            // From that record it takes a signed halfword at 0x28 and a target at 0x2C. The delay
            // slot then sets $4 to the object plus that offset; for example, an offset of -8 gives
            // the object address minus 8.
            uint target = ctx->GetU32(2);
            // jalr $2
            ctx->SetU64(31, 0x339B30UL);
            // addu $4, $5, $4
            ctx->SetS32(4, ((int)ctx->GetU32(5) + (int)ctx->GetU32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // addu $2, $19, $0
            ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
            // lq $16, 0x90($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90U));
            // lq $17, 0x80($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80U));
            // lq $18, 0x70($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70U));
            // lq $19, 0x60($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60U));
            // lq $20, 0x50($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50U));
            // lq $21, 0x40($29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40U));
            // lq $22, 0x30($29)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30U));
            // ld $31, 0x20($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20U));
            // jr $31
            // addiu $29, $29, 0xa0
            ctx->SetS32(29, (ctx->GetS32(29) + 160));
            // The status returned is the result of sub_00207900, or -4 when a check failed. $31 is
            // reloaded from the frame and $29 is raised by 160 before OnReturn receives that
            // address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
