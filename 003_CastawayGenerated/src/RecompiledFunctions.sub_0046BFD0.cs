/*
 * Sets up a control block inside a memory area and links it to a second structure, returning 1 in
 * register 2 on success and 0 on failure. Register 4 is that second structure, register 5 the
 * start of the area and register 6 its byte length. The start is rounded up to a multiple of 4, at
 * least 6560 bytes must remain, and bytes 280 to 6560 of the block go to sub_0046CF00. After
 * filling fields, it calls sub_0046CF38, sub_0046BF00, sub_0046CB98, sub_0046CDB0 and
 * sub_0046CF18, then rejects a block that is not 64-byte aligned.
 */
using System.Runtime.CompilerServices;

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_0046BFD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046BFD0u, ctx, ram)) return;
        // The 80-byte frame saves s0 to s3 and the link register, because s0 to s3 carry the three
        // arguments and the block address across every call below.
        ctx->SetS32(29, (ctx->GetS32(29) + -80));  // addiu
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 48, (ulong)ctx->GetU64(19));  // sd $s3
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 16, (ulong)ctx->GetU64(17));  // sd $s1
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));  // daddu
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 0, (ulong)ctx->GetU64(16));  // sd $s0
        ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));  // daddu
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));  // daddu
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 32, (ulong)ctx->GetU64(18));  // sd $s2
        // sub_0047C480 receives the unrounded area start in register 4 and zero in register 5.
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));  // daddu
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 64, (ulong)ctx->GetU64(31));  // sd $ra
        ctx->SetU64(31, 4636672); ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));  // jal
        sub_0047C480(ctx, ram);
        // (start + 3) >> 2 << 2 rounds the start up to a multiple of 4. Start 0x100001 gives block
        // 0x100004 and padding 3, and that padding is then taken off the length.
        ctx->SetS32(3, (ctx->GetS32(16) + 3));  // daddiu
        ctx->SetS32(3, (int)((int)(ctx->GetU32(3)) >>> 2));  // srl
        ctx->SetS32(18, (int)((uint)((int)(ctx->GetU32(3))) << 2));  // sll
        ctx->SetS32(16, (ctx->GetS32(18) - ctx->GetS32(16)));  // subu
        ctx->SetS32(6, (ctx->GetS32(17) - ctx->GetS32(16)));  // subu
        // slti sets register 2 to 1 when the remaining length is below 6560, compared as signed.
        // With length 8000 and padding 3, the remaining 7997 passes; a length smaller than the
        // padding goes negative and fails.
        ctx->SetU64(2, (ulong)(((ctx->GetS64(6)) < 6560) ? 1 : 0));  // slti
        bool bigEnough = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, 5308416);  // lui
        if (!bigEnough)
        {
            // If the area is too small, sub_00471020 is called with the aligned block and a
            // constant in register 5, and 0 is returned.
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));  // daddu
            ctx->SetU64(31, 4636716); ctx->SetS32(5, (ctx->GetS32(5) + -30456));  // jal
            sub_00471020(ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));  // daddu
        }
        else
        {
            // s1 becomes block+280, the start of the region after the fixed fields, and offset 64
            // of the second structure records the block.
            ctx->SetS32(17, (ctx->GetS32(18) + 280));  // daddiu
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(19) + 64, (uint)ctx->GetU32(18));  // sw $s2
            ctx->SetS32(6, (ctx->GetS32(6) + -6560));  // daddiu
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // daddu
            ctx->SetS32(5, (ctx->GetS32(18) + 6560));  // daddiu
            // s0 is set to -1 in the same step and is later stored into several block fields.
            // sub_0046CF00 receives block+280, block+6560 and the number of bytes that lie past
            // block+6560.
            ctx->SetU64(31, 4636752); ctx->SetS32(16, -1);  // jal
            sub_0046CF00(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(19) + 0, (uint)0);  // sw $zero
            // Register 2 holds -1 for the 64-bit stores at 16, 24, 40 and 48 of the second
            // structure, whose words at 0, 4 and 8 and doublewords at 32 and 56 are zeroed.
            ctx->SetS32(2, -1);  // addiu
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(19) + 4, (uint)0);  // sw $zero
            ctx->SetS32(3, 4653056);  // lui
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(19) + 8, (uint)0);  // sw $zero
            ctx->SetS32(8, 4653056);  // lui
            ctx->SetS32(3, (ctx->GetS32(3) + -12376));  // addiu
            ctx->SetS32(8, (ctx->GetS32(8) + -12336));  // addiu
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(19) + 16, (ulong)ctx->GetU64(2));  // sd $v0
            ctx->SetS32(7, 8);  // addiu
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(19) + 24, (ulong)ctx->GetU64(2));  // sd $v0
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));  // daddu
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(19) + 32, (ulong)0);  // sd $zero
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));  // daddu
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(19) + 40, (ulong)ctx->GetU64(2));  // sd $v0
            ctx->SetS32(6, 2048);  // addiu
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(19) + 48, (ulong)ctx->GetU64(2));  // sd $v0
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(19) + 56, (ulong)0);  // sd $zero
            // The block's words from 200 to 252, then 264, 12, 24, 60, 72 and 84, are cleared, and
            // the doubleword at 256 is set to -1.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 200, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 204, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 208, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 212, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 216, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 220, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 224, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 228, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 232, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 236, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 240, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 244, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 248, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 252, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 264, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 12, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 24, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 60, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 72, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 84, (uint)0);  // sw $zero
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(18) + 256, (ulong)ctx->GetU64(2));  // sd $v0
            // Offsets 36 and 48 get two constants, 0x470000 minus 12376 and 0x470000 minus 12336,
            // and both are stored before sub_0046CF38 runs.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 36, (uint)ctx->GetU32(3));  // sw $v1
            // sub_0046CF38 is called with the block, block+280, 2048 and 8 in registers 4 to 7;
            // its result in register 2 is stored at block offset 96 below.
            ctx->SetU64(31, 4636920); Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 48, (uint)ctx->GetU32(8));  // jal
            sub_0046CF38(ctx, ram);
            ctx->SetS32(3, 1);  // addiu
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 100, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 268, (uint)0);  // sw $zero
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));  // daddu
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 272, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 276, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 140, (uint)0);  // sw $zero
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(18) + 144, (ulong)0);  // sd $zero
            // The -1 held in s0 goes to offsets 152, 168, 172 and 176, offset 196 gets 1, and
            // offset 2152 points the block back at the second structure.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 152, (uint)ctx->GetU32(16));  // sw $s0
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(18) + 160, (ulong)0);  // sd $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 156, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 192, (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 168, (uint)ctx->GetU32(16));  // sw $s0
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 172, (uint)ctx->GetU32(16));  // sw $s0
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 176, (uint)ctx->GetU32(16));  // sw $s0
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 2152, (uint)ctx->GetU32(19));  // sw $s3
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 96, (uint)ctx->GetU32(2));  // sw $v0
            // sub_0046BF00 runs on the block, since register 4 was set to it above, and branches
            // on the word at offset 2172, which this method does not write.
            ctx->SetU64(31, 4636996); Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 196, (uint)ctx->GetU32(3));  // jal
            sub_0046BF00(ctx, ram);
            // The next two calls receive the second structure in register 4, not the block.
            ctx->SetU64(31, 4637004); ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));  // jal
            sub_0046CB98(ctx, ram);
            ctx->SetU64(31, 4637012); ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));  // jal
            sub_0046CDB0(ctx, ram);
            // Nine pointers from block+504 to block+1336, 104 bytes apart, are stored at offsets
            // 456, 460, 468, 472, 476, 484, 488, 492 and 500; offsets 464, 480 and 496 are not
            // written.
            ctx->SetS32(3, (ctx->GetS32(18) + 504));  // daddiu
            ctx->SetS32(2, (ctx->GetS32(18) + 608));  // daddiu
            ctx->SetS32(5, (ctx->GetS32(18) + 712));  // daddiu
            ctx->SetS32(6, (ctx->GetS32(18) + 816));  // daddiu
            ctx->SetS32(7, (ctx->GetS32(18) + 920));  // daddiu
            ctx->SetS32(8, (ctx->GetS32(18) + 1024));  // daddiu
            ctx->SetS32(9, (ctx->GetS32(18) + 1128));  // daddiu
            ctx->SetS32(10, (ctx->GetS32(18) + 1232));  // daddiu
            ctx->SetS32(11, (ctx->GetS32(18) + 1336));  // daddiu
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 456, (uint)ctx->GetU32(3));  // sw $v1
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 460, (uint)ctx->GetU32(2));  // sw $v0
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // daddu
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 468, (uint)ctx->GetU32(5));  // sw $a1
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 472, (uint)ctx->GetU32(6));  // sw $a2
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 476, (uint)ctx->GetU32(7));  // sw $a3
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 484, (uint)ctx->GetU32(8));  // sw $t0
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 488, (uint)ctx->GetU32(9));  // sw $t1
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 492, (uint)ctx->GetU32(10));  // sw $t2
            // sub_0046CF18 is called with block+280 in register 4.
            ctx->SetU64(31, 4637092); Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 500, (uint)ctx->GetU32(11));  // jal
            sub_0046CF18(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 2144, (uint)ctx->GetU32(16));  // sw $s0
            // block & 60 tests bits 2 to 5, and because the block is already a multiple of 4, a
            // zero result means it is 64-byte aligned. Block 0x100040 gives 0 and returns 1; block
            // 0x100044 gives 4 and fails.
            ctx->SetU64(6, (ctx->GetU64(18) & 60));  // andi
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 2140, (uint)0);  // sw $zero
            bool aligned = ctx->GetU64(6) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 2148, (uint)0);  // sw $zero
            if (!aligned)
            {
                ctx->SetS32(5, 5308416);  // lui
                // If the block is misaligned, sub_00471078 is called with the block and a
                // constant, and 0 is returned even though all the fields above are already
                // written.
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));  // daddu
                ctx->SetS32(5, (ctx->GetS32(5) + -30536));  // addiu
                ctx->SetU64(31, 4637152);  // jal
                sub_00471078(ctx, ram);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));  // daddu
            }
            else
            {
                ctx->SetS32(5, 5308416);  // lui
                ctx->SetS32(2, 1);  // addiu
            }
        }
        // Restores the saved registers and the frame in the reverse of the prologue before
        // returning.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 64));  // ld $ra
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 48));  // ld $s3
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 32));  // ld $s2
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 16));  // ld $s1
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 0));  // ld $s0
        ctx->SetS32(29, (ctx->GetS32(29) + 80));  // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;  // jr $ra
    }
}
