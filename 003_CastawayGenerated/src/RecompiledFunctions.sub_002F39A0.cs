using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002F39A0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry, the routine returns at once and changes no state
        // here.
        if (RuntimeDispatcher.CheckEntry(0x002f39a0, ctx, ram)) return;
        // This is an 80-byte frame, with $ra at 0 and $s3 to $s0 as 128-bit values at 16 to 64.
        // The restores at the end must use the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -80); // addiu $sp, $sp, -0x50
        ctx->SetS32(2, 5046272); // lui $v0, 0x004d
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17)); // sq $s1, 0x0030($sp)
        ctx->SetS32(2, ctx->GetS32(2) + 25144); // addiu $v0, $v0, 0x6238
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16)); // sq $s0, 0x0040($sp)
        // $s1 keeps the object pointer from $a0 and $s3 keeps the second argument, since both must
        // survive the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $s1, $a0, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18)); // sq $s2, 0x0020($sp)
        ctx->SetS32(16, ctx->GetS32(17) + 140); // addiu $s0, $s1, 0x008c
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19)); // sq $s3, 0x0010($sp)
        ctx->SetS32(18, 26); // addiu $s2, $zero, 0x001a
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, 0x0000($sp)
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $s3, $a1, $zero
        // Each $ra value is the guest address just past the jal and its delay slot, for example
        // 0x2F39A0 + 0x38.
        ctx->SetU64(31, 3095000UL); // jal 0x002800f0
        // This store sits in the delay slot of the jal, so it happens before sub_002800F0 runs.
        // The callee sees 0x4D6238 (0x4D0000 + 0x6238) at $s1+132, and the store further down
        // overwrites it on every path.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132, ctx->GetU32(2)); // sw $v0, 0x0084($s1)
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 5046272); // lui $a2, 0x004d
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $a0, $v0, $zero
        // $a2 = 0x4D0000 + 0x56C8 = 0x4D56C8. $a0 is the result of sub_002800F0 and $a1 is
        // $s1+128.
        ctx->SetS32(6, ctx->GetS32(6) + 22216); // addiu $a2, $a2, 0x56c8
        ctx->SetU64(31, 3095020UL); // jal 0x00280418
        ctx->SetS32(5, ctx->GetS32(17) + 128); // addiu $a1, $s1, 0x0080
        sub_00280418(ctx, ram);
        ctx->SetU64(31, 3095028UL); // jal 0x002800f0
        sub_002800F0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $a0, $v0, $zero
        ctx->SetS32(5, 320); // addiu $a1, $zero, 0x0140
        ctx->SetU64(31, 3095044UL); // jal 0x00280180
        ctx->SetS32(6, 224); // addiu $a2, $zero, 0x00e0
        sub_00280180(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)); // lw $a0, 0x0000($s0)
        while (true)
        {
            ctx->SetS32(18, ctx->GetS32(18) + -1); // addiu $s2, $s2, -0x1
            ctx->SetU64(31, 3095060UL); // jal 0x003c0480
            // This is the delay-slot order. $s0 advances before the call, while $a0 still holds
            // the entry loaded before it.
            ctx->SetS32(16, ctx->GetS32(16) + 4); // addiu $s0, $s0, 0x0004
            sub_003C0480(ctx, ram);
            // Runs 27 times, not 26. $s2 drops from 26 to 25 before the first call, and the exit
            // test comes after the call. So the entries at $s1+140 through $s1+244 are passed, and
            // only those 27 words are read.
            if (ctx->GetS64(18) < 0) break;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)); // lw $a0, 0x0000($s0)
        }
        // $s0 = 0x510000 + 0x4D30 = 0x514D30. The next call gets the word at $s0+364 in $a0 and
        // the word at $s1+136 in $a1.
        ctx->SetS32(16, 5308416); // lui $s0, 0x0051
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136)); // lw $a1, 0x0088($s1)
        ctx->SetS32(16, ctx->GetS32(16) + 19760); // addiu $s0, $s0, 0x4d30
        ctx->SetU64(31, 3095092UL); // jal 0x003078a8
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364)); // lw $a0, 0x016c($s0)
        sub_003078A8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496)); // lw $a0, 0x01f0($s0)
        ctx->SetU64(31, 3095104UL); // jal 0x00277398
        ctx->SetS32(5, 79); // addiu $a1, $zero, 0x004f
        sub_00277398(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)); // lw $v1, 0x0000($s1)
        // $a0 is preset to $s1+280. When the word at $s1+0 is zero, the subpart block is skipped
        // and the first sub_002E86B8 call still gets this argument.
        ctx->SetS32(4, ctx->GetS32(17) + 280); // addiu $a0, $s1, 0x0118
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)); // lw $a0, 0x0004($s1)
            ctx->SetU64(31, 3095128UL); // jal 0x0027b450
            ctx->SetS32(5, ctx->GetS32(17) + 40); // addiu $a1, $s1, 0x0028
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)); // lw $a0, 0x0008($s1)
            ctx->SetU64(31, 3095140UL); // jal 0x0027b820
            ctx->SetS32(5, ctx->GetS32(17) + 56); // addiu $a1, $s1, 0x0038
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)); // lw $a0, 0x000c($s1)
            ctx->SetU64(31, 3095152UL); // jal 0x0027bb08
            ctx->SetS32(5, ctx->GetS32(17) + 72); // addiu $a1, $s1, 0x0048
            sub_0027BB08(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(17) + 88); // addiu $v1, $s1, 0x0058
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $a0, $zero, $zero
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8)); // lw $v0, 0x0008($v1)
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0)); // daddu $a1, $v1, $zero
            // $a0 becomes 1 when either the word at $s1+96 or the word at $s1+88 is nonzero. $a1
            // keeps $s1+88 for the call below.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88)); // lw $v0, 0x0058($s1)
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1); // addiu $a0, $zero, 0x0001
            }
            ctx->SetS32(3, ctx->GetS32(17) + 104); // addiu $v1, $s1, 0x0068
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16)); // lw $a0, 0x0010($s1)
                ctx->SetU64(31, 3095204UL); // jal 0x002807d8
                sub_002807D8(ctx, ram);
                // Reloaded because the call may change $v1.
                ctx->SetS32(3, ctx->GetS32(17) + 104); // addiu $v1, $s1, 0x0068
            }
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $a0, $zero, $zero
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8)); // lw $v0, 0x0008($v1)
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0)); // daddu $a1, $v1, $zero
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104)); // lw $v0, 0x0068($s1)
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1); // addiu $a0, $zero, 0x0001
            }
            // From here, each test checks the word just loaded into $a0, and a zero word skips its
            // call. Both arms load the next word (offsets 24, 28, 32, 36), so the following test
            // sees it. Each call gets the word at $s1+124 in $a1.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24)); // lw $a0, 0x0018($s1)
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20)); // lw $a0, 0x0014($s1)
                ctx->SetU64(31, 3095256UL); // jal 0x0027c518
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24)); // lw $a0, 0x0018($s1)
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28)); // lw $a0, 0x001c($s1)
            }
            else
            {
                ctx->SetU64(31, 3095276UL); // jal 0x00280b68
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124)); // lw $a1, 0x007c($s1)
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28)); // lw $a0, 0x001c($s1)
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32)); // lw $a0, 0x0020($s1)
            }
            else
            {
                ctx->SetU64(31, 3095296UL); // jal 0x0027a488
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124)); // lw $a1, 0x007c($s1)
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32)); // lw $a0, 0x0020($s1)
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36)); // lw $a0, 0x0024($s1)
            }
            else
            {
                ctx->SetU64(31, 3095316UL); // jal 0x0027a7c8
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124)); // lw $a1, 0x007c($s1)
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36)); // lw $a0, 0x0024($s1)
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, ctx->GetS32(17) + 280); // addiu $a0, $s1, 0x0118
            }
            else
            {
                ctx->SetU64(31, 3095336UL); // jal 0x0027b058
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124)); // lw $a1, 0x007c($s1)
                sub_0027B058(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(17) + 280); // addiu $a0, $s1, 0x0118
            }
        }
        ctx->SetU64(31, 3095348UL); // jal 0x002e86b8
        ctx->SetS32(5, 2); // addiu $a1, $zero, 0x0002
        sub_002E86B8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 272); // addiu $a0, $s1, 0x0110
        ctx->SetU64(31, 3095360UL); // jal 0x002e86b8
        ctx->SetS32(5, 2); // addiu $a1, $zero, 0x0002
        sub_002E86B8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 248); // addiu $a0, $s1, 0x00f8
        ctx->SetU64(31, 3095372UL); // jal 0x0027ca60
        ctx->SetS32(5, 2); // addiu $a1, $zero, 0x0002
        sub_0027CA60(ctx, ram);
        ctx->SetS32(2, 4980736); // lui $v0, 0x004c
        // Only bit 0 of the second argument decides whether sub_003C0480 is called once more, this
        // time on the object itself.
        ctx->SetU64(3, ctx->GetU64(19) & 1UL); // andi $v1, $s3, 0x0001
        ctx->SetS32(2, ctx->GetS32(2) + -2192); // addiu $v0, $v0, 0xf770
        // 0x4C0000 - 2192 = 0x4BF770. It is stored whether or not the object is active.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132, ctx->GetU32(2)); // sw $v0, 0x0084($s1)
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 3095400UL); // jal 0x003c0480
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu $a0, $s1, $zero
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $s0, 0x0040($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $s1, 0x0030($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $s2, 0x0020($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $s3, 0x0010($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0x0000($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 80); // addiu $sp, $sp, 0x0050
        // Resumes at the restored $ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return; // jr $ra
    }
}
