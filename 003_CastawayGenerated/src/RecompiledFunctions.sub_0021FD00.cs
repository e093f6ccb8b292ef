using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The frame is 496 bytes (0x1f0). $s0-$s7 and $fp are saved as 128-bit values at 0x160-0x1ef
    /// so their upper halves survive, and $ra is at 0x150. Locals sit below 0x148, with the input
    /// at 0x140 and the original $a0 + 0x720 at 0x144. $v0 returns 0 for an all-ones input,
    /// otherwise the sub_002575C0 result plus 4.
    /// </summary>
    public static unsafe void sub_0021FD00(CpuContext* ctx, byte* ram)
    {
        // The entry check runs before the frame is allocated, so returning here leaves $sp and the
        // saved registers untouched.
        if (RuntimeDispatcher.CheckEntry(0x0021FD00u, ctx, ram))
            return;
        // addiu $sp, $sp, -0x1f0
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -496)));
        // lui $v0, 0xffff
        ctx->SetS32(2, unchecked((int)-65536));
        // sq $s1, 0x1d0($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 464u), ctx->GetVec(17));
        // ori $v0, $v0, 0xffff
        ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
        // sq $s0, 0x1e0($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 480u), ctx->GetVec(16));
        // addu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $s2, 0x1c0($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 448u), ctx->GetVec(18));
        // sq $s3, 0x1b0($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 432u), ctx->GetVec(19));
        // sq $s4, 0x1a0($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 416u), ctx->GetVec(20));
        // sq $s5, 0x190($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 400u), ctx->GetVec(21));
        // sq $s6, 0x180($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 384u), ctx->GetVec(22));
        // sq $s7, 0x170($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 368u), ctx->GetVec(23));
        // sq $fp, 0x160($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 352u), ctx->GetVec(30));
        // sd $ra, 0x150($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 336u), ctx->GetU64(31));
        // bne $a1, $v0, L_0021FD48
        bool argDiffers = !(ctx->GetU64(5) == ctx->GetU64(2));
        // sw $a1, 0x140($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 320u), ctx->GetU32(5));
        // An all-ones $a1 returns 0 at once, skipping every lookup. The compare uses the full
        // 64-bit registers. The store of $a1 to sp+0x140 above runs on both paths because it sits
        // in the branch delay slot.
        if (!argDiffers)
        {
            // or $v0, $zero, $zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // addu $a0, $sp, $zero
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // jal sub_00257530
            ctx->SetU64(31, 2227540);
            // addiu $s7, $s1, 0x71c
            ctx->SetS32(23, ((int)(ctx->GetS32(17) + 1820)));
            // The instruction written after each jal runs before the call, as the console's branch
            // delay slot does, so $s7 = original $a0 + 0x71c is set before sub_00257530 runs. $ra
            // is the jal address plus 8: 0x0021FD4C + 8 = 0x0021FD54 = 2227540.
            sub_00257530(ctx, ram);
            // addiu $s1, $s1, 0x720
            ctx->SetS32(17, ((int)(ctx->GetS32(17) + 1824)));
            // addiu $s0, $sp, 0x10
            ctx->SetS32(16, ((int)(ctx->GetS32(29) + 16)));
            // addiu $s5, $sp, 0x140
            ctx->SetS32(21, ((int)(ctx->GetS32(29) + 320)));
            // ori $a0, $s0, 0x0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // ori $a1, $s7, 0x0
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            // ori $a2, $s5, 0x0
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            // jal sub_00257560
            ctx->SetU64(31, 2227572);
            // ori $fp, $s7, 0x0
            ctx->SetU64(30, ctx->GetU64(23) + ctx->GetU64(0));
            // The arguments are the result area sp+0x10, the original $a0 + 0x71c, and the address
            // of the saved input at sp+0x140. $fp keeps the +0x71c address for later calls because
            // $s7 is reused.
            sub_00257560(ctx, ram);
            // lw $v0, 0x10($sp)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u))));
            // ori $a0, $s0, 0x0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sw $s1, 0x144($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 324u), ctx->GetU32(17));
            // ori $a1, $s1, 0x0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // jal sub_00257540
            ctx->SetU64(31, 2227596);
            // sw $v0, 0x0($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(2));
            // sp+0x10 is passed again as $a0 here, so the word sub_00257560 left there is first
            // saved at sp+0. The following test compares that saved word with what sp+0x10 holds
            // after this call.
            sub_00257540(ctx, ram);
            // lw $v1, 0x0($sp)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
            // lw $v0, 0x10($sp)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u))));
            // bne $v1, $v0
            bool lookupDiffers = !(ctx->GetU64(3) == ctx->GetU64(2));
            // addu $a0, $sp, $zero
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // Equal words from the two lookups lead into the insert-and-copy block; otherwise the
            // word saved at sp+0 goes straight to the final sub_002575C0 call. $a0 = $sp is set
            // before this test so it holds on both paths.
            if (!lookupDiffers)
            {
                // addiu $a0, $sp, 0x20
                ctx->SetS32(4, ((int)(ctx->GetS32(29) + 32)));
                // ori $a1, $fp, 0x0
                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                // addiu $a2, $sp, 0x140
                ctx->SetS32(6, ((int)(ctx->GetS32(29) + 320)));
                // jal sub_002575D0
                ctx->SetU64(31, 2227632);
                // or $s0, $zero, $zero
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                // $s0 is cleared before the call as the default no-insert flag; only the branches
                // below set it to 1.
                sub_002575D0(ctx, ram);
                // lw $a1, 0x144($sp)
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 324u))));
                // jal sub_00257540
                ctx->SetU64(31, 2227644);
                // addiu $a0, $sp, 0x30
                ctx->SetS32(4, ((int)(ctx->GetS32(29) + 48)));
                // $a1 is reloaded from sp+0x144 because argument registers are not kept across
                // sub_002575D0. That slot holds the original $a0 + 0x720.
                sub_00257540(ctx, ram);
                // lw $v1, 0x20($sp)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32u))));
                // lw $v0, 0x30($sp)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48u))));
                // $s0 becomes 1, and an insert follows, when the words at sp+0x20 and sp+0x30 are
                // equal. It also becomes 1 when the saved input is below, unsigned, the word the
                // sub_002575C0 result points at. Example: input 5 against 7 sets the flag; input 7
                // against 7 leaves it 0.
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    // addiu $s0, $zero, 0x1
                    ctx->SetS32(16, ((int)((0) + 1)));
                }
                else
                {
                    // jal sub_002575C0
                    ctx->SetU64(31, 2227668);
                    // addiu $a0, $sp, 0x20
                    ctx->SetS32(4, ((int)(ctx->GetS32(29) + 32)));
                    sub_002575C0(ctx, ram);
                    // lw $v1, 0x0($v0)
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                    // lw $v0, 0x140($sp)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 320u))));
                    // sltu $v0, $v0, $v1
                    ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        // addiu $s0, $zero, 0x1
                        ctx->SetS32(16, ((int)((0) + 1)));
                    }
                }
                bool skipFirstInsert = ctx->GetU64(16) == ctx->GetU64(0);
                // addiu $s6, $sp, 0x40
                ctx->SetS32(22, ((int)(ctx->GetS32(29) + 64)));
                // $s6 = sp+0x40 is set before this test because the code after the block uses it
                // whether or not the insert runs.
                if (!skipFirstInsert)
                {
                    // addiu $a0, $sp, 0x50
                    ctx->SetS32(4, ((int)(ctx->GetS32(29) + 80)));
                    // jal sub_00257550
                    ctx->SetU64(31, 2227708);
                    // addiu $a1, $sp, 0x20
                    ctx->SetS32(5, ((int)(ctx->GetS32(29) + 32)));
                    // The insert builds a temporary at sp+0xb0 with the value layout: first word
                    // all ones, second 0, lists at sp+0xb8, sp+0xc4 and sp+0xd0, a tree record at
                    // sp+0xdc with its header at sp+0xe0, and a zero word at sp+0xf8.
                    sub_00257550(ctx, ram);
                    // lui $v0, 0xffff
                    ctx->SetS32(2, unchecked((int)-65536));
                    // addiu $s1, $sp, 0xb8
                    ctx->SetS32(17, ((int)(ctx->GetS32(29) + 184)));
                    // ori $v0, $v0, 0xffff
                    ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                    // addiu $s3, $sp, 0xb0
                    ctx->SetS32(19, ((int)(ctx->GetS32(29) + 176)));
                    // addiu $s4, $sp, 0x50
                    ctx->SetS32(20, ((int)(ctx->GetS32(29) + 80)));
                    // sw $v0, 0xb0($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 176u), ctx->GetU32(2));
                    // sw $zero, 0xb4($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 180u), ctx->GetU32(0));
                    // ori $a0, $s1, 0x0
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // or $a1, $zero, $zero
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // jal sub_0047C480
                    ctx->SetU64(31, 2227752);
                    // addiu $a2, $zero, 0x8
                    ctx->SetS32(6, ((int)((0) + 8)));
                    sub_0047C480(ctx, ram);
                    // addiu $s0, $sp, 0xc4
                    ctx->SetS32(16, ((int)(ctx->GetS32(29) + 196)));
                    // sw $s1, 0xb8($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 184u), ctx->GetU32(17));
                    // ori $a0, $s0, 0x0
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // sw $s1, 0x4($s1)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4u), ctx->GetU32(17));
                    // or $a1, $zero, $zero
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // jal sub_0047C480
                    ctx->SetU64(31, 2227780);
                    // addiu $a2, $zero, 0x8
                    ctx->SetS32(6, ((int)((0) + 8)));
                    sub_0047C480(ctx, ram);
                    // addiu $s1, $sp, 0xd0
                    ctx->SetS32(17, ((int)(ctx->GetS32(29) + 208)));
                    // sw $s0, 0xc4($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 196u), ctx->GetU32(16));
                    // sw $s0, 0x4($s0)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetU32(16));
                    // ori $a0, $s1, 0x0
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // or $a1, $zero, $zero
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // jal sub_0047C480
                    ctx->SetU64(31, 2227808);
                    // addiu $a2, $zero, 0x8
                    ctx->SetS32(6, ((int)((0) + 8)));
                    sub_0047C480(ctx, ram);
                    // sw $s1, 0xd0($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 208u), ctx->GetU32(17));
                    // addiu $s2, $sp, 0xe0
                    ctx->SetS32(18, ((int)(ctx->GetS32(29) + 224)));
                    // sw $s1, 0x4($s1)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4u), ctx->GetU32(17));
                    // addiu $s0, $sp, 0xdc
                    ctx->SetS32(16, ((int)(ctx->GetS32(29) + 220)));
                    // sb $zero, 0xdc($sp)
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 220u), (byte)ctx->GetU32(0));
                    // addiu $a2, $zero, 0x10
                    ctx->SetS32(6, ((int)((0) + 16)));
                    // ori $a0, $s2, 0x0
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // jal sub_0047C480
                    ctx->SetU64(31, 2227844);
                    // or $a1, $zero, $zero
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // The header at sp+0xe0 is cleared before the record's +4 and +8 words
                    // (sp+0xe0, sp+0xe4) are set to it, because those words lie inside the 16
                    // cleared bytes.
                    sub_0047C480(ctx, ram);
                    // sw $s2, 0x8($s0)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), ctx->GetU32(18));
                    // addiu $a0, $sp, 0x64
                    ctx->SetS32(4, ((int)(ctx->GetS32(29) + 100)));
                    // sw $zero, 0x14($s0)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20u), ctx->GetU32(0));
                    // ori $a1, $s3, 0x0
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    // sw $s2, 0x4($s0)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetU32(18));
                    // sw $zero, 0xc($s0)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12u), ctx->GetU32(0));
                    // sb $zero, 0x10($s0)
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 16u), (byte)ctx->GetU32(0));
                    // sw $zero, 0xf8($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 248u), ctx->GetU32(0));
                    // lw $v0, 0x0($s5)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21)))));
                    // jal sub_00245B50
                    ctx->SetU64(31, 2227888);
                    // sw $v0, 0x60($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetU32(2));
                    // sub_00245B50 receives sp+0x64 and the temporary at sp+0xb0. The input word
                    // at sp+0x60 sits just before sp+0x64, and the pair starting at sp+0x60 is
                    // passed as $a3 next.
                    sub_00245B50(ctx, ram);
                    // ori $a2, $s4, 0x0
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    // ori $a1, $s7, 0x0
                    ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                    // ori $a0, $s6, 0x0
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    // jal sub_00257610
                    ctx->SetU64(31, 2227908);
                    // addiu $a3, $sp, 0x60
                    ctx->SetS32(7, ((int)(ctx->GetS32(29) + 96)));
                    // sub_00257610 takes the output area sp+0x40, the +0x71c address, the
                    // sub_00257550 output at sp+0x50 and the pair at sp+0x60. The word it leaves
                    // at sp+0x40 replaces sp+0x20, which the sub_002575C0 call after the block is
                    // given.
                    sub_00257610(ctx, ram);
                    // lw $v0, 0x40($sp)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64u))));
                    // addiu $a0, $sp, 0x64
                    ctx->SetS32(4, ((int)(ctx->GetS32(29) + 100)));
                    // addiu $a1, $zero, 0x2
                    ctx->SetS32(5, ((int)((0) + 2)));
                    // jal sub_00200DF0
                    ctx->SetU64(31, 2227928);
                    // sw $v0, 0x20($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(2));
                    sub_00200DF0(ctx, ram);
                    // ori $a0, $s3, 0x0
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // jal sub_00200DF0
                    ctx->SetU64(31, 2227940);
                    // addiu $a1, $zero, 0x2
                    ctx->SetS32(5, ((int)((0) + 2)));
                    // Both temporaries (sp+0x64 and sp+0xb0) go to sub_00200DF0 with 2 only after
                    // sub_00257610 has used them.
                    sub_00200DF0(ctx, ram);
                }
                // jal sub_002575C0
                ctx->SetU64(31, 2227948);
                // addiu $a0, $sp, 0x20
                ctx->SetS32(4, ((int)(ctx->GetS32(29) + 32)));
                // The entry address from sub_002575C0 must be taken into $s5 before sp+0x10..0x57
                // is rebuilt as the value temporary. That rebuild overwrites sp+0x10, sp+0x30 and
                // sp+0x40, which the lookup and insert steps used. The temporary's layout is: +0
                // the input word, +4 zero, three self-linked 8-byte lists at +8, +0x14 and +0x20,
                // a tree record at +0x2c, and a zero word at +0x48. It is copied to $s5+4, so for
                // example temp +0x14 (sp+0x24) lands at $s5+0x18.
                sub_002575C0(ctx, ram);
                // addu $s5, $v0, $zero
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                // addiu $s1, $sp, 0x18
                ctx->SetS32(17, ((int)(ctx->GetS32(29) + 24)));
                // lw $v0, 0x140($sp)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 320u))));
                // ori $a0, $s1, 0x0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // sw $zero, 0x14($sp)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20u), ctx->GetU32(0));
                // or $a1, $zero, $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // sw $v0, 0x10($sp)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(2));
                // jal sub_0047C480
                ctx->SetU64(31, 2227984);
                // addiu $a2, $zero, 0x8
                ctx->SetS32(6, ((int)((0) + 8)));
                sub_0047C480(ctx, ram);
                // addiu $s7, $s5, 0x4
                ctx->SetS32(23, ((int)(ctx->GetS32(21) + 4)));
                // addiu $s2, $sp, 0x24
                ctx->SetS32(18, ((int)(ctx->GetS32(29) + 36)));
                // sw $s1, 0x18($sp)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(17));
                // ori $a0, $s2, 0x0
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // or $a1, $zero, $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // addiu $a2, $zero, 0x8
                ctx->SetS32(6, ((int)((0) + 8)));
                // jal sub_0047C480
                ctx->SetU64(31, 2228016);
                // sw $s1, 0x4($s1)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4u), ctx->GetU32(17));
                sub_0047C480(ctx, ram);
                // addiu $s3, $s5, 0x30
                ctx->SetS32(19, ((int)(ctx->GetS32(21) + 48)));
                // addiu $s0, $sp, 0x30
                ctx->SetS32(16, ((int)(ctx->GetS32(29) + 48)));
                // sw $s2, 0x24($sp)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36u), ctx->GetU32(18));
                // ori $a0, $s0, 0x0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // or $a1, $zero, $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // addiu $a2, $zero, 0x8
                ctx->SetS32(6, ((int)((0) + 8)));
                // jal sub_0047C480
                ctx->SetU64(31, 2228048);
                // sw $s2, 0x4($s2)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4u), ctx->GetU32(18));
                sub_0047C480(ctx, ram);
                // sw $s0, 0x30($sp)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU32(16));
                // addiu $s4, $sp, 0x3c
                ctx->SetS32(20, ((int)(ctx->GetS32(29) + 60)));
                // sw $s0, 0x4($s0)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetU32(16));
                // addiu $a2, $zero, 0x10
                ctx->SetS32(6, ((int)((0) + 16)));
                // sb $zero, 0x3c($sp)
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 60u), (byte)ctx->GetU32(0));
                // ori $a0, $s6, 0x0
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                // jal sub_0047C480
                ctx->SetU64(31, 2228080);
                // or $a1, $zero, $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // The 16 bytes at sp+0x40 are the tree header, and they start at record +4 of the
                // tree record at sp+0x3c. The clear must come before the stores that set the +4
                // and +8 words to sp+0x40, or it would wipe them. Root (+0xc) and count (+0x14)
                // stay 0.
                sub_0047C480(ctx, ram);
                // sw $s6, 0x4($s4)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 4u), ctx->GetU32(22));
                // ori $a1, $s1, 0x0
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // sw $s6, 0x8($s4)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 8u), ctx->GetU32(22));
                // addiu $a0, $s5, 0xc
                ctx->SetS32(4, ((int)(ctx->GetS32(21) + 12)));
                // sw $zero, 0xc($s4)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 12u), ctx->GetU32(0));
                // sb $zero, 0x10($s4)
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(20) + 16u), (byte)ctx->GetU32(0));
                // sw $zero, 0x14($s4)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 20u), ctx->GetU32(0));
                // sw $zero, 0x58($sp)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 88u), ctx->GetU32(0));
                // lw $v0, 0x10($sp)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u))));
                // sw $v0, 0x4($s5)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21) + 4u), ctx->GetU32(2));
                // lw $v1, 0x14($sp)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20u))));
                // jal sub_00243968
                ctx->SetU64(31, 2228132);
                // sw $v1, 0x4($s7)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(23) + 4u), ctx->GetU32(3));
                // The input word and the zero word are copied directly to $s5+4 and $s5+8. The
                // three lists go through sub_00243968 as (destination, source) pairs:
                // $s5+0xc/sp+0x18, $s5+0x18/sp+0x24 and $s5+0x24/sp+0x30.
                sub_00243968(ctx, ram);
                // ori $a1, $s2, 0x0
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // jal sub_00243968
                ctx->SetU64(31, 2228144);
                // addiu $a0, $s5, 0x18
                ctx->SetS32(4, ((int)(ctx->GetS32(21) + 24)));
                sub_00243968(ctx, ram);
                // addiu $a0, $s5, 0x24
                ctx->SetS32(4, ((int)(ctx->GetS32(21) + 36)));
                // jal sub_00243968
                ctx->SetU64(31, 2228156);
                // ori $a1, $s0, 0x0
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00243968(ctx, ram);
                // The tree copy is skipped when the destination ($s3, entry value +0x2c) and the
                // source ($s4, sp+0x3c) are the same address, so a record is never reset before it
                // is read from.
                bool sameTree = ctx->GetU64(19) == ctx->GetU64(20);
                // lw $v0, 0x58($sp)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 88u))));
                if (!sameTree)
                {
                    // lw $a1, 0xc($s3)
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12u))));
                    // jal sub_00256018
                    ctx->SetU64(31, 2228176);
                    // ori $a0, $s3, 0x0
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // sub_00256018 gets the destination's old root in $a1 before the record is
                    // reset. The reset then writes root 0, count 0 and a zero flag byte, and
                    // points both the first (+4) and last (+8) links at the header at record +4
                    // ($s5+0x34). This is the same empty form built for the stack temporaries.
                    sub_00256018(ctx, ram);
                    // addiu $a2, $s5, 0x34
                    ctx->SetS32(6, ((int)(ctx->GetS32(21) + 52)));
                    // sw $zero, 0xc($s3)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 12u), ctx->GetU32(0));
                    // sw $a2, 0x4($s3)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4u), ctx->GetU32(6));
                    // sw $a2, 0x8($s3)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 8u), ctx->GetU32(6));
                    // sb $zero, 0x10($s3)
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(19) + 16u), (byte)ctx->GetU32(0));
                    // sw $zero, 0x14($s3)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 20u), ctx->GetU32(0));
                    // lbu $v0, 0x3c($sp)
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 60u)));
                    // sb $v0, 0x30($s5)
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(21) + 48u), (byte)ctx->GetU32(2));
                    // lw $a1, 0xc($s4)
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 12u))));
                    // With a zero source root nothing more is copied, so the destination keeps the
                    // empty form with count 0.
                    bool noRoot = ctx->GetU64(5) == ctx->GetU64(0);
                    // lw $v0, 0x58($sp)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 88u))));
                    if (!noRoot)
                    {
                        // jal sub_00243518
                        ctx->SetU64(31, 2228228);
                        // ori $a0, $s3, 0x0
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        // sub_00243518 gets the destination record in $a0 and the source root in
                        // $a1. Its result becomes the destination root, and first and last are
                        // then found by walking that new tree rather than taken from the source.
                        sub_00243518(ctx, ram);
                        // sw $v0, 0xc($s3)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 12u), ctx->GetU32(2));
                        // addu $v1, $v0, $zero
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        // lw $v0, 0x0($v1)
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                        // The first node is found by following the +0 link from the new root until
                        // a node's +0 word is 0. Example: root R with R+0 = A and A+0 = 0 gives
                        // first = A; if R+0 is 0, first = R. The walk stops only on a 0 word, so
                        // every +0 chain from the root must end in 0.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            // sw $v1, 0x4($s3)
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4u), ctx->GetU32(3));
                        }
                        else
                        {
                            // lw $v1, 0x0($v1)
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                            while (true)
                            {
                                // lw $v0, 0x0($v1)
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                    break;
                                // lw $v1, 0x0($v1)
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                            }
                            // sw $v1, 0x4($s3)
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4u), ctx->GetU32(3));
                        }
                        // lw $v1, 0xc($s3)
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12u))));
                        // lw $v0, 0x4($v1)
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u))));
                        // The same walk along the +4 link gives the last node. Example: R+4 = B,
                        // B+4 = C, C+4 = 0 gives last = C.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            // sw $v1, 0x8($s3)
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 8u), ctx->GetU32(3));
                        }
                        else
                        {
                            // lw $v1, 0x4($v1)
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u))));
                            while (true)
                            {
                                // lw $v0, 0x4($v1)
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u))));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                    break;
                                // lw $v1, 0x4($v1)
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u))));
                            }
                            // sw $v1, 0x8($s3)
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 8u), ctx->GetU32(3));
                        }
                        // lw $v0, 0x14($s4)
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 20u))));
                        // sw $v0, 0x14($s3)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 20u), ctx->GetU32(2));
                        // lw $v0, 0x58($sp)
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 88u))));
                    }
                }
                // addiu $a0, $sp, 0x10
                ctx->SetS32(4, ((int)(ctx->GetS32(29) + 16)));
                // addiu $a1, $zero, 0x2
                ctx->SetS32(5, ((int)((0) + 2)));
                // or $s0, $zero, $zero
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                // jal sub_00200DF0
                ctx->SetU64(31, 2228364);
                // sw $v0, 0x48($s7)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(23) + 72u), ctx->GetU32(2));
                // The store above runs before the call. It writes the sp+0x58 word into $s5+0x4c
                // (value +0x48). $v0 is reloaded from sp+0x58 on every path because the calls and
                // walks before this point overwrite it. The temporary at sp+0x10 goes to
                // sub_00200DF0 with 2 only after its contents were copied out.
                sub_00200DF0(ctx, ram);
                // addiu $a0, $sp, 0x10
                ctx->SetS32(4, ((int)(ctx->GetS32(29) + 16)));
                // ori $a1, $fp, 0x0
                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                // jal sub_002575D0
                ctx->SetU64(31, 2228380);
                // addiu $a2, $sp, 0x140
                ctx->SetS32(6, ((int)(ctx->GetS32(29) + 320)));
                // The lookup is repeated with the areas shifted: sub_002575D0 now writes at
                // sp+0x10 and sub_00257540 at sp+0x20. The same flag test then decides the second
                // insert.
                sub_002575D0(ctx, ram);
                // lw $a1, 0x144($sp)
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 324u))));
                // jal sub_00257540
                ctx->SetU64(31, 2228392);
                // addiu $a0, $sp, 0x20
                ctx->SetS32(4, ((int)(ctx->GetS32(29) + 32)));
                sub_00257540(ctx, ram);
                // lw $v1, 0x10($sp)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u))));
                // lw $v0, 0x20($sp)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32u))));
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    // addiu $s0, $zero, 0x1
                    ctx->SetS32(16, ((int)((0) + 1)));
                }
                else
                {
                    // jal sub_002575C0
                    ctx->SetU64(31, 2228416);
                    // addiu $a0, $sp, 0x10
                    ctx->SetS32(4, ((int)(ctx->GetS32(29) + 16)));
                    sub_002575C0(ctx, ram);
                    // lw $v1, 0x0($v0)
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                    // lw $v0, 0x140($sp)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 320u))));
                    // sltu $v0, $v0, $v1
                    ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        // addiu $s0, $zero, 0x1
                        ctx->SetS32(16, ((int)((0) + 1)));
                    }
                }
                bool skipSecondInsert = ctx->GetU64(16) == ctx->GetU64(0);
                // addiu $a0, $sp, 0x40
                ctx->SetS32(4, ((int)(ctx->GetS32(29) + 64)));
                // The second insert repeats the first with its temporary at sp+0xa0 and the input
                // at sp+0x50. Its result word at sp+0x30 goes to sp+0x10 for the final call. No
                // copy into the entry follows this insert.
                if (!skipSecondInsert)
                {
                    // jal sub_00257550
                    ctx->SetU64(31, 2228452);
                    // addiu $a1, $sp, 0x10
                    ctx->SetS32(5, ((int)(ctx->GetS32(29) + 16)));
                    sub_00257550(ctx, ram);
                    // lui $v1, 0xffff
                    ctx->SetS32(3, unchecked((int)-65536));
                    // addiu $s1, $sp, 0xa8
                    ctx->SetS32(17, ((int)(ctx->GetS32(29) + 168)));
                    // ori $v1, $v1, 0xffff
                    ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
                    // addiu $s3, $sp, 0xa0
                    ctx->SetS32(19, ((int)(ctx->GetS32(29) + 160)));
                    // sw $v1, 0xa0($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetU32(3));
                    // ori $a0, $s1, 0x0
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // sw $zero, 0xa4($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 164u), ctx->GetU32(0));
                    // or $a1, $zero, $zero
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // jal sub_0047C480
                    ctx->SetU64(31, 2228492);
                    // addiu $a2, $zero, 0x8
                    ctx->SetS32(6, ((int)((0) + 8)));
                    sub_0047C480(ctx, ram);
                    // addiu $s0, $sp, 0xb4
                    ctx->SetS32(16, ((int)(ctx->GetS32(29) + 180)));
                    // sw $s1, 0xa8($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 168u), ctx->GetU32(17));
                    // ori $a0, $s0, 0x0
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // sw $s1, 0x4($s1)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4u), ctx->GetU32(17));
                    // or $a1, $zero, $zero
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // jal sub_0047C480
                    ctx->SetU64(31, 2228520);
                    // addiu $a2, $zero, 0x8
                    ctx->SetS32(6, ((int)((0) + 8)));
                    sub_0047C480(ctx, ram);
                    // addiu $s1, $sp, 0xc0
                    ctx->SetS32(17, ((int)(ctx->GetS32(29) + 192)));
                    // sw $s0, 0xb4($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 180u), ctx->GetU32(16));
                    // sw $s0, 0x4($s0)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetU32(16));
                    // ori $a0, $s1, 0x0
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // or $a1, $zero, $zero
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // jal sub_0047C480
                    ctx->SetU64(31, 2228548);
                    // addiu $a2, $zero, 0x8
                    ctx->SetS32(6, ((int)((0) + 8)));
                    sub_0047C480(ctx, ram);
                    // sw $s1, 0xc0($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 192u), ctx->GetU32(17));
                    // addiu $s2, $sp, 0xd0
                    ctx->SetS32(18, ((int)(ctx->GetS32(29) + 208)));
                    // sw $s1, 0x4($s1)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4u), ctx->GetU32(17));
                    // addiu $s0, $sp, 0xcc
                    ctx->SetS32(16, ((int)(ctx->GetS32(29) + 204)));
                    // sb $zero, 0xcc($sp)
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 204u), (byte)ctx->GetU32(0));
                    // addiu $a2, $zero, 0x10
                    ctx->SetS32(6, ((int)((0) + 16)));
                    // ori $a0, $s2, 0x0
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // jal sub_0047C480
                    ctx->SetU64(31, 2228584);
                    // or $a1, $zero, $zero
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0047C480(ctx, ram);
                    // sw $s2, 0x8($s0)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), ctx->GetU32(18));
                    // addiu $a0, $sp, 0x54
                    ctx->SetS32(4, ((int)(ctx->GetS32(29) + 84)));
                    // sw $zero, 0x14($s0)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20u), ctx->GetU32(0));
                    // ori $a1, $s3, 0x0
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    // sw $s2, 0x4($s0)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetU32(18));
                    // sw $zero, 0xc($s0)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12u), ctx->GetU32(0));
                    // sb $zero, 0x10($s0)
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 16u), (byte)ctx->GetU32(0));
                    // sw $zero, 0xe8($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 232u), ctx->GetU32(0));
                    // lw $v0, 0x140($sp)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 320u))));
                    // jal sub_00245B50
                    ctx->SetU64(31, 2228628);
                    // sw $v0, 0x50($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetU32(2));
                    sub_00245B50(ctx, ram);
                    // addiu $a0, $sp, 0x30
                    ctx->SetS32(4, ((int)(ctx->GetS32(29) + 48)));
                    // ori $a1, $fp, 0x0
                    ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                    // ori $a2, $s6, 0x0
                    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                    // jal sub_00257610
                    ctx->SetU64(31, 2228648);
                    // addiu $a3, $sp, 0x50
                    ctx->SetS32(7, ((int)(ctx->GetS32(29) + 80)));
                    sub_00257610(ctx, ram);
                    // lw $v0, 0x30($sp)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48u))));
                    // addiu $a0, $sp, 0x54
                    ctx->SetS32(4, ((int)(ctx->GetS32(29) + 84)));
                    // addiu $a1, $zero, 0x2
                    ctx->SetS32(5, ((int)((0) + 2)));
                    // jal sub_00200DF0
                    ctx->SetU64(31, 2228668);
                    // sw $v0, 0x10($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(2));
                    sub_00200DF0(ctx, ram);
                    // ori $a0, $s3, 0x0
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // jal sub_00200DF0
                    ctx->SetU64(31, 2228680);
                    // addiu $a1, $zero, 0x2
                    ctx->SetS32(5, ((int)((0) + 2)));
                    sub_00200DF0(ctx, ram);
                }
                // addiu $a0, $sp, 0x10
                ctx->SetS32(4, ((int)(ctx->GetS32(29) + 16)));
            }
            // jal sub_002575C0
            ctx->SetU64(31, 2228692);
            // $a0 is sp+0x10 after the insert block and sp+0 otherwise. Adding 4 to the result
            // matches the offset at which the value was copied, $s5+4.
            sub_002575C0(ctx, ram);
            // addiu $v0, $v0, 0x4
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + 4)));
        }
        // lq $s0, 0x1e0($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 480u)));
        // lq $s1, 0x1d0($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 464u)));
        // lq $s2, 0x1c0($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 448u)));
        // lq $s3, 0x1b0($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 432u)));
        // lq $s4, 0x1a0($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 416u)));
        // lq $s5, 0x190($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 400u)));
        // lq $s6, 0x180($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 384u)));
        // lq $s7, 0x170($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 368u)));
        // lq $fp, 0x160($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 352u)));
        // ld $ra, 0x150($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 336u)));
        // jr $ra
        // addiu $sp, $sp, 0x1f0
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 496)));
        // $ra comes from the frame, and $sp is restored before the dispatcher resumes the caller,
        // as the jr delay-slot instruction requires.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
