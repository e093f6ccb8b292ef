using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>Entry: 0x002A5E40, End: 0x002A6024</summary>
    public static unsafe void sub_002A5E40(CpuContext* ctx, byte* ram)
    {
        // Builds a base buffer at sp, then, for counters 11 down to 0, builds a name from it plus
        // the formatted counter and runs it through a lookup and a chain of checks. Returns in v0
        // a mask where bit n is set only if counter n passed every stage, so the result lies in
        // 0..0xFFF.
        if (RuntimeDispatcher.CheckEntry(0x002A5E40, ctx, ram)) return;
        // Frame layout: sp+0x00 base buffer, sp+0x20 32-byte format scratch, sp+0x40 per-counter
        // buffer, sp+0x60 the object handed to the sub_00261xxx calls, and from 0x70 up the saved
        // ra and callee-saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -0x110); // addiu $sp, $sp, -0x110
        Ps2Memory.Write128(ctx ,ram, ctx->GetU32(29) + 0xE0, ctx->GetVec(18)); // sq $s2, 0xE0($sp)
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu $a0, $sp, $zero
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // addu $s2, $a1, $zero
        Ps2Memory.Write128(ctx ,ram, ctx->GetU32(29) + 0xD0, ctx->GetVec(19)); // sq $s3, 0xD0($sp)
        ctx->SetS32(5, 0x4d0000); // lui $a1, 0x4d0000
        Ps2Memory.Write128(ctx ,ram, ctx->GetU32(29) + 0x100, ctx->GetVec(16)); // sq $s0, 0x100($sp)
        Ps2Memory.Write128(ctx ,ram, ctx->GetU32(29) + 0xF0, ctx->GetVec(17)); // sq $s1, 0xF0($sp)
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0)); // addu $s3, $a2, $zero
        Ps2Memory.Write128(ctx ,ram, ctx->GetU32(29) + 0xC0, ctx->GetVec(20)); // sq $s4, 0xC0($sp)
        ctx->SetS32(5, ctx->GetS32(5) + -0x4310); // addiu $a1, $a1, -0x4310
        Ps2Memory.Write128(ctx ,ram, ctx->GetU32(29) + 0xB0, ctx->GetVec(21)); // sq $s5, 0xB0($sp)
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0)); // addu $s4, $zero, $zero
        Ps2Memory.Write128(ctx ,ram, ctx->GetU32(29) + 0xA0, ctx->GetVec(22)); // sq $s6, 0xA0($sp)
        // s5 is the loop counter. Starting at 11 and looping while it is still >= 0 after the
        // decrement gives 12 passes, 11 down to 0.
        ctx->SetS32(21, 0xb); // addiu $s5, $zero, 0xb
        Ps2Memory.Write128(ctx ,ram, ctx->GetU32(29) + 0x90, ctx->GetVec(23)); // sq $s7, 0x90($sp)
        Ps2Memory.Write128(ctx ,ram, ctx->GetU32(29) + 0x80, ctx->GetVec(30)); // sq $fp, 0x80($sp)
        // s7 and fp hold the 0x4D0000 base because callee-saved registers survive the calls. The
        // loop adds low offsets to them for its check arguments.
        ctx->SetS32(23, 0x4d0000); // lui $s7, 0x4d0000
        Ps2Memory.Write64(ctx ,ram, ctx->GetU32(29) + 0x70, ctx->GetU64(31)); // sd $ra, 0x70($sp)
        // Each SetU64(31, ...) records the return address. The line after it is the branch delay
        // slot and runs before the call, so what it sets (here fp) is already in place.
        ctx->SetU64(31, 0x2A5E94); // jal 0x002A5E94
        ctx->SetS32(30, 0x4d0000); // lui $fp, 0x4d0000
        sub_0047C954(ctx, ram);
        ctx->SetS32(16, 0x4d0000); // lui $s0, 0x4d0000
        ctx->SetS32(17, ctx->GetS32(29) + 0x20); // addiu $s1, $sp, 0x20
        ctx->SetS32(16, ctx->GetS32(16) + -0x4308); // addiu $s0, $s0, -0x4308
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0)); // addu $a3, $s2, $zero
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a2, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a0, $s1, $zero
        // 0x20 is the size of the scratch at sp+0x20, which ends where the buffer at sp+0x40
        // begins.
        ctx->SetS32(5, 0x20); // addiu $a1, $zero, 0x20
        ctx->SetU64(31, 0x2A5EB8); // jal 0x002A5EB8
        ctx->SetU64(22, ctx->GetU64(17) + ctx->GetU64(0)); // addu $s6, $s1, $zero
        sub_003D6A70(ctx, ram);
        // s2 and s3 are free once their incoming values have served as format arguments, so they
        // are reloaded with the 0x4D0000 base for two of the checks in the loop.
        ctx->SetS32(18, 0x4d0000); // lui $s2, 0x4d0000
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu $a0, $sp, $zero
        // Zeroes the last byte of the 32-byte scratch (0x20 + 0x1F = 0x3F) before it is appended,
        // so the scratch always ends in a zero byte within its 32 bytes.
        Ps2Memory.Write8(ctx ,ram, ctx->GetU32(29) + 0x3F, (byte)ctx->GetU32(0)); // sb $zero, 0x3F($sp)
        ctx->SetU64(31, 0x2A5ECC); // jal 0x002A5ECC
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a1, $s1, $zero
        sub_0047C538(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a2, $s0, $zero
        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0)); // addu $a3, $s3, $zero
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a0, $s1, $zero
        ctx->SetU64(31, 0x2A5EE0); // jal 0x002A5EE0
        ctx->SetS32(5, 0x20); // addiu $a1, $zero, 0x20
        sub_003D6A70(ctx, ram);
        ctx->SetS32(19, 0x4d0000); // lui $s3, 0x4d0000
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu $a0, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a1, $s1, $zero
        ctx->SetU64(31, 0x2A5EF4); // jal 0x002A5EF4
        Ps2Memory.Write8(ctx ,ram, ctx->GetU32(29) + 0x3F, (byte)ctx->GetU32(0)); // sb $zero, 0x3F($sp)
        sub_0047C538(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 0x60); // addiu $a0, $sp, 0x60
        ctx->SetU64(31, 0x2A5F00); // jal 0x002A5F00
        // s0 keeps sp+0x60 for the whole loop and for the final sub_00261698 call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu $s0, $a0, $zero
        sub_00261588(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(29) + 0x40); // addiu $s1, $sp, 0x40
        // a1 = sp is the source for the first pass's sub_0047C954 call. The end of each pass sets
        // it again, because the calls in between overwrite a1.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // addu $a1, $sp, $zero
        bool labelTaken7;
        do
        {
            ctx->SetU64(31, 0x2A5F10); // jal 0x002A5F10
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a0, $s1, $zero
            // Each pass restarts sp+0x40 from the base buffer, then appends the counter formatted
            // with the format at 0x4CBD00 (0x4D0000 - 0x4300).
            sub_0047C954(ctx, ram);
            ctx->SetS32(2, 0x4d0000); // lui $v0, 0x4d0000
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0)); // addu $a3, $s5, $zero
            ctx->SetS32(6, ctx->GetS32(2) + -0x4300); // addiu $a2, $v0, -0x4300
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0)); // addu $a0, $s6, $zero
            ctx->SetU64(31, 0x2A5F28); // jal 0x002A5F28
            ctx->SetS32(5, 0x20); // addiu $a1, $zero, 0x20
            sub_003D6A70(ctx, ram);
            Ps2Memory.Write8(ctx ,ram, ctx->GetU32(29) + 0x3F, (byte)ctx->GetU32(0)); // sb $zero, 0x3F($sp)
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a0, $s1, $zero
            ctx->SetU64(31, 0x2A5F38); // jal 0x002A5F38
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0)); // addu $a1, $s6, $zero
            sub_0047C538(ctx, ram);
            ctx->SetS32(2, 0x510000); // lui $v0, 0x510000
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a1, $s1, $zero
            ctx->SetS32(4, ctx->GetS32(2) + 0x4D30); // addiu $a0, $v0, 0x4d30
            ctx->SetU64(31, 0x2A5F4C); // jal 0x002A5F4C
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a2, $zero, $zero
            // Looks up the built name in the table at 0x514D30. A null result leaves a1 = 0
            // instead of reading through it.
            sub_0034A810(ctx, ram);
            bool labelTaken0;
            labelTaken0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a1, $zero, $zero
            if (!labelTaken0)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx ,ram, ctx->GetU32(2))); // lw $a1, 0($v0)
            }
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
            ctx->SetU64(31, 0x2A5F64); // jal 0x002A5F64
            // The shift sits in a delay slot, so it runs on every pass, failed ones included,
            // which makes bit n stand for counter n. Counter 11's flag is shifted 11 more times
            // and ends in bit 11; counter 0's stays in bit 0.
            ctx->SetS32(20, (int)ctx->GetU32(20) << 1); // sll $s4, $s4, 1
            sub_00261738(ctx, ram);
            ctx->SetU64(31, 0x2A5F6C); // jal 0x002A5F6C
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
            sub_00261F98(ctx, ram);
            ctx->SetS32(3, 1); // addiu $v1, $zero, 1
            bool labelTaken1;
            // Only a result of exactly 1 from sub_00261F98 leads on to the five sub_00261EB8
            // checks. Any other value leaves this pass's bit clear.
            labelTaken1 = ctx->GetU64(2) == ctx->GetU64(3);
            if (labelTaken1)
            {
                ctx->SetS32(2, 0x4d0000); // lui $v0, 0x4d0000
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
                ctx->SetS32(5, ctx->GetS32(2) + -0x4610); // addiu $a1, $v0, -0x4610
                ctx->SetU64(31, 0x2A5F8C); // jal 0x002A5F8C
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a2, $zero, $zero
                // The five checks pass 0x4CB9F0, 0x4CB9E8, 0x4CBD08, 0x4CBD10 and 0x4CBD18 in
                // turn. The first zero result ends the chain with the bit clear.
                sub_00261EB8(ctx, ram);
                bool labelTaken2;
                labelTaken2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
                if (!labelTaken2)
                {
                    ctx->SetS32(5, ctx->GetS32(30) + -0x4618); // addiu $a1, $fp, -0x4618
                    ctx->SetU64(31, 0x2A5FA0); // jal 0x002A5FA0
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a2, $zero, $zero
                    sub_00261EB8(ctx, ram);
                    bool labelTaken3;
                    labelTaken3 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
                    if (!labelTaken3)
                    {
                        ctx->SetS32(5, ctx->GetS32(23) + -0x42f8); // addiu $a1, $s7, -0x42f8
                        ctx->SetU64(31, 0x2A5FB4); // jal 0x002A5FB4
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a2, $zero, $zero
                        sub_00261EB8(ctx, ram);
                        bool labelTaken4;
                        labelTaken4 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
                        if (!labelTaken4)
                        {
                            ctx->SetS32(5, ctx->GetS32(19) + -0x42f0); // addiu $a1, $s3, -0x42f0
                            ctx->SetU64(31, 0x2A5FC8); // jal 0x002A5FC8
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a2, $zero, $zero
                            sub_00261EB8(ctx, ram);
                            bool labelTaken5;
                            labelTaken5 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
                            if (!labelTaken5)
                            {
                                ctx->SetS32(5, ctx->GetS32(18) + -0x42e8); // addiu $a1, $s2, -0x42e8
                                ctx->SetU64(31, 0x2A5FDC); // jal 0x002A5FDC
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a2, $zero, $zero
                                sub_00261EB8(ctx, ram);
                                // The OR is computed before the test, but s4 takes it only when
                                // the last check returned nonzero.
                                ctx->SetU64(3, ctx->GetU64(20) | 1); // ori $v1, $s4, 1
                                bool labelTaken6;
                                labelTaken6 = ctx->GetU64(2) == ctx->GetU64(0);
                                if (!labelTaken6)
                                {
                                    ctx->SetU64(20, ctx->GetU64(3)); // or $s4, $v1, $zero
                                }
                            }
                        }
                    }
                }
            }
            ctx->SetS32(21, ctx->GetS32(21) + -1); // addiu $s5, $s5, -1
            // Exits once s5 has gone from 0 to -1.
            labelTaken7 = ctx->GetS64(21) >= 0L;
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // addu $a1, $sp, $zero
        } while (labelTaken7);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
        ctx->SetU64(31, 0x2A5FFC); // jal 0x002A5FFC
        ctx->SetS32(5, 2); // addiu $a1, $zero, 2
        // Runs once after all 12 passes, on the same sp+0x60 object with a1 = 2.
        sub_00261698(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0)); // addu $v0, $s4, $zero
        ctx->SetVec(16, Ps2Memory.Read128(ctx ,ram, ctx->GetU32(29) + 0x100)); // lq $s0, 0x100($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx ,ram, ctx->GetU32(29) + 0xF0)); // lq $s1, 0xF0($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx ,ram, ctx->GetU32(29) + 0xE0)); // lq $s2, 0xE0($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx ,ram, ctx->GetU32(29) + 0xD0)); // lq $s3, 0xD0($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx ,ram, ctx->GetU32(29) + 0xC0)); // lq $s4, 0xC0($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx ,ram, ctx->GetU32(29) + 0xB0)); // lq $s5, 0xB0($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx ,ram, ctx->GetU32(29) + 0xA0)); // lq $s6, 0xA0($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx ,ram, ctx->GetU32(29) + 0x90)); // lq $s7, 0x90($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx ,ram, ctx->GetU32(29) + 0x80)); // lq $fp, 0x80($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx ,ram, ctx->GetU32(29) + 0x70)); // ld $ra, 0x70($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 0x110); // addiu $sp, $sp, 0x110
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }
}
