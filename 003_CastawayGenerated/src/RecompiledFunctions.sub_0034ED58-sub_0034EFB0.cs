using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_0034ED58
    // Range: 0x0034ED58 - 0x0034ED98 (0x40 bytes)
    public static void sub_0034ED58(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped entirely, including the stack
        // adjustment, so nothing below runs and no register is saved or restored here.
        if (RuntimeDispatcher.CheckEntry(0x0034ED58u, ctx, ram)) return;
        // 0034ed58: addiu $sp, $sp, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0034ed5c: sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        // 0034ed60: lui $s0, 0x004a
        ctx->SetS32(16, 4849664);
        // 0034ed64: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0034ed68: lw $a0, -0x5200($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFAE00u));
        // 0034ed6c: beq $a0, $zero, 0x0034ed80
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            // 0034ed80: lq $s0, 0x10($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            // 0034ed74: jal 0x004525b8
            ctx->SetU64(31, 0x0034ED7C);
            // This call runs only when the word at 0x004A0000 + 0xFFFFAE00 is nonzero. In 32 bits
            // that address wraps to 0x0049AE00. The word is passed as a0 and cleared afterwards,
            // so a second call finds zero and skips the callee.
            sub_004525B8(ctx, ram);
            // 0034ed7c: sw $zero, -0x5200($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xFFFFAE00u, ctx->GetU32(0));
            // 0034ed80: lq $s0, 0x10($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        // 0034ed84: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0034ed88: jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // The stack pointer is restored in the jr delay slot before OnReturn, so the dispatcher
        // sees the caller's sp. Both branches reload s0 from 0x10($sp) first, so s0 is back to the
        // caller's value on every path.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_0034ED98
    // Range: 0x0034ED98 - 0x0034EE08 (0x70 bytes)
    public static void sub_0034ED98(CpuContext* ctx, byte* ram)
    {
        // The delay-slot store of a1 to 0x350($s0) is placed before the call because it executes
        // before the jump. Together with the f12..f15 bit patterns, it is set up for sub_00402D30
        // to see.
        if (RuntimeDispatcher.CheckEntry(0x0034ED98u, ctx, ram)) return;
        // 0034ed98: addiu $sp, $sp, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0034ed9c: lui $at, 0x4160
        ctx->SetS32(1, 1096810496);
        // 0034eda0: mtc1 $at, $f12
        ctx->SetFpuBits(12, ctx->GetU32(1));
        // 0034eda4: sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        // 0034eda8: daddu $s0, $a0, $zero
        ctx->SetU64(16, (ulong)((long)(ctx->GetS64(4) + ctx->GetS64(0))));
        // 0034edac: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0034edb0: lui $at, 0x3f80
        ctx->SetS32(1, 1065353216);
        // 0034edb4: mtc1 $at, $f13
        ctx->SetFpuBits(13, ctx->GetU32(1));
        // 0034edb8: lui $at, 0x3f00
        ctx->SetS32(1, 1056964608);
        // 0034edbc: mtc1 $at, $f14
        ctx->SetFpuBits(14, ctx->GetU32(1));
        // 0034edc0: lui $at, 0x43fa
        ctx->SetS32(1, 1140457472);
        // 0034edc4: mtc1 $at, $f15
        ctx->SetFpuBits(15, ctx->GetU32(1));
        // 0034edc8: jal 0x00402d30
        ctx->SetU64(31, 0x0034EDD0);
        // 0034edcc: sw $a1, 0x350($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 848, ctx->GetU32(5));
        // s0 holds a0's entry value and survives the call, so the three stores that follow still
        // land in the same object at 0x3A0, 0x3A4 and 0x3A8.
        sub_00402D30(ctx, ram);
        // 0034edd0: lui $at, 0x3dad
        ctx->SetS32(1, 1034747904);
        // 0034edd4: ori $at, $at, 0x0e56
        ctx->SetU64(1, ctx->GetU64(1) | 0xE56u);
        // 0034edd8: mtc1 $at, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // 0034eddc: lui $at, 0x3df1
        ctx->SetS32(1, 1039204352);
        // 0034ede0: ori $at, $at, 0xaa00
        ctx->SetU64(1, ctx->GetU64(1) | 0xAA00u);
        // 0034ede4: mtc1 $at, $f1
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // 0034ede8: swc1 $f0, 0x3a0($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 928, ctx->GetFpuBits(0));
        // 0034edec: swc1 $f1, 0x3a8($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 936, ctx->GetFpuBits(1));
        // 0034edf0: sw $zero, 0x3a4($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 932, ctx->GetU32(0));
        // 0034edf4: lq $s0, 0x10($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // 0034edf8: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0034edfc: jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // Each float pattern is built with lui then ori, e.g. 0x3DAD0000 | 0x0E56 = 0x3DAD0E56.
        // Because bit 15 of the lui immediate is clear, the sign extension of lui leaves the upper
        // half zero and the ori result is exact.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_0034EE08
    // Range: 0x0034EE08 - 0x0034EE68 (0x60 bytes)
    public static void sub_0034EE08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034EE08u, ctx, ram)) return;
        // 0034ee08: addiu $sp, $sp, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 0034ee0c: lui $v0, 0x004e
        ctx->SetS32(2, 5111808);
        // 0034ee10: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // 0034ee14: addiu $v0, $v0, -0x4fc8
        ctx->SetS32(2, ctx->GetS32(2) + -20424);
        // 0034ee18: sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // 0034ee1c: daddu $s0, $a1, $zero
        ctx->SetU64(16, (ulong)((long)(ctx->GetS64(5) + ctx->GetS64(0))));
        // 0034ee20: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0034ee24: daddu $s1, $a0, $zero
        ctx->SetU64(17, (ulong)((long)(ctx->GetS64(4) + ctx->GetS64(0))));
        // 0034ee28: sw $v0, 0x3b8($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 952, ctx->GetU32(2));
        // 0034ee2c: jal 0x0040b620
        ctx->SetU64(31, 0x0034EE34);
        // 0034ee30: daddu $a1, $zero, $zero
        ctx->SetU64(5, (ulong)((long)(ctx->GetS64(0) + ctx->GetS64(0))));
        // a1 is zeroed in the jal delay slot, so it is set before the call. a0 still holds the
        // entry a0, the same object that just received 0x004E0000 - 0x4FC8 = 0x004DB038 at offset
        // 0x3B8.
        sub_0040B620(ctx, ram);
        // 0034ee34: andi $s0, $s0, 0x0001
        ctx->SetU64(16, ctx->GetU64(16) & 1UL);
        // 0034ee38: beq $s0, $zero, 0x0034ee58
        bool bcond = ctx->GetU64(16) == ctx->GetU64(0);
        // 0034ee3c: lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // The branch condition is captured before the delay-slot lq overwrites s0. Only bit 0 of
        // the entry a1, kept in s0, decides whether the two calls run. Testing after the reload
        // would test the caller's s0 instead.
        if (!bcond)
        {
            // 0034ee40: jal 0x003bd250
            ctx->SetU64(31, 0x0034EE48);
            // s0 already holds the caller's value during these calls, because the delay-slot
            // reload ran first. The result of sub_003BD250 becomes a0 for sub_003BFF60, with the
            // entry a0, kept in s1, as a1.
            sub_003BD250(ctx, ram);
            // 0034ee48: daddu $a0, $v0, $zero
            ctx->SetU64(4, (ulong)((long)(ctx->GetS64(2) + ctx->GetS64(0))));
            // 0034ee4c: jal 0x003bff60
            ctx->SetU64(31, 0x0034EE54);
            // 0034ee50: daddu $a1, $s1, $zero
            ctx->SetU64(5, (ulong)((long)(ctx->GetS64(17) + ctx->GetS64(0))));
            sub_003BFF60(ctx, ram);
            // 0034ee54: lq $s0, 0x20($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        // 0034ee58: lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // 0034ee5c: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0034ee60: jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_0034EE68
    // Range: 0x0034EE68 - 0x0034EE70 (0x8 bytes)
    public static void sub_0034EE68(CpuContext* ctx, byte* ram)
    {
        // This is an empty routine: it returns to ra with no stack frame and no register changes.
        if (RuntimeDispatcher.CheckEntry(0x0034EE68u, ctx, ram)) return;
        // 0034ee68: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_0034EE70
    // Range: 0x0034EE70 - 0x0034EFB0 (0x140 bytes)
    public static void sub_0034EE70(CpuContext* ctx, byte* ram)
    {
        // sp is raised by 0x20 and control falls into sub_0034EE78. That routine restores sp to
        // its own entry value, so this path returns with sp 0x20 above where it started.
        if (RuntimeDispatcher.CheckEntry(0x0034EE70u, ctx, ram)) return;
        // 0034ee70: addiu $sp, $sp, 0x20
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_0034EE78(ctx, ram);
    }

    // sub_0034EE78
    // Range: 0x0034EE78 - 0x0034EFB0 (0x138 bytes)
    public static void sub_0034EE78(CpuContext* ctx, byte* ram)
    {
        // The arguments are kept in callee-saved registers because they are needed across indirect
        // calls: a0 to s2, a1 to s0, a2 to s5, t0 to s3, t1 to s4, t2 to s1, t3 to s6. a3 is only
        // tested and used once.
        if (RuntimeDispatcher.CheckEntry(0x0034EE78u, ctx, ram)) return;
        // 0034ee78: addiu $sp, $sp, -0x80
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // 0034ee7c: sq $s0, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        // 0034ee80: sq $s1, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        // 0034ee84: daddu $s0, $a1, $zero
        ctx->SetU64(16, (ulong)((long)(ctx->GetS64(5) + ctx->GetS64(0))));
        // 0034ee88: sq $s2, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        // 0034ee8c: daddu $s1, $t2, $zero
        ctx->SetU64(17, (ulong)((long)(ctx->GetS64(10) + ctx->GetS64(0))));
        // 0034ee90: sq $s3, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        // 0034ee94: daddu $s2, $a0, $zero
        ctx->SetU64(18, (ulong)((long)(ctx->GetS64(4) + ctx->GetS64(0))));
        // 0034ee98: sq $s4, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        // 0034ee9c: daddu $s3, $t0, $zero
        ctx->SetU64(19, (ulong)((long)(ctx->GetS64(8) + ctx->GetS64(0))));
        // 0034eea0: sq $s5, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        // 0034eea4: daddu $s4, $t1, $zero
        ctx->SetU64(20, (ulong)((long)(ctx->GetS64(9) + ctx->GetS64(0))));
        // 0034eea8: sq $s6, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
        // 0034eeac: daddu $s5, $a2, $zero
        ctx->SetU64(21, (ulong)((long)(ctx->GetS64(6) + ctx->GetS64(0))));
        // 0034eeb0: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0034eeb4: beq $a3, $zero, 0x0034eed8
        // 0034eeb8: daddu $s6, $t3, $zero
        ctx->SetU64(22, (ulong)((long)(ctx->GetS64(11) + ctx->GetS64(0))));
        // A zero a3 skips the first indirect call. The delay slot writes s6, not a3, so the test
        // still sees the entry a3.
        bool bcond = ctx->GetU64(7) == ctx->GetU64(0);
        if (!bcond)
        {
            // 0034eebc: lw $v0, 0x4c($a3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76));
            // 0034eec0: daddu $a1, $s2, $zero
            ctx->SetU64(5, (ulong)((long)(ctx->GetS64(18) + ctx->GetS64(0))));
            // 0034eec4: daddu $a2, $zero, $zero
            ctx->SetU64(6, (ulong)((long)(ctx->GetS64(0) + ctx->GetS64(0))));
            // 0034eec8: lh $a0, 0x10($v0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
            // 0034eecc: lw $v1, 0x14($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            // 0034eed0: jalr $v1
            ctx->SetU64(31, 0x0034EED8);
            // 0034eed4: addu $a0, $a3, $a0
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            // This uses the same slot pattern as every indirect call below. The halfword at the
            // slot is added to the object pointer to form a0, and the word after it is the target
            // address.
            RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(3), ctx, ram);
        }
        // 0034eed8: daddu $a1, $s1, $zero
        ctx->SetU64(5, (ulong)((long)(ctx->GetS64(17) + ctx->GetS64(0))));
        // 0034eedc: jal 0x0033c050
        ctx->SetU64(31, 0x0034EEE4);
        // 0034eee0: daddu $a0, $s0, $zero
        ctx->SetU64(4, (ulong)((long)(ctx->GetS64(16) + ctx->GetS64(0))));
        // a0 is the entry a1 and a1 is the entry t2, both taken from saved registers, because
        // a0..a3 were clobbered by the optional indirect call.
        sub_0033C050(ctx, ram);
        // 0034eee4: daddu $s1, $zero, $zero
        ctx->SetU64(17, (ulong)((long)(ctx->GetS64(0) + ctx->GetS64(0))));
        // 0034eee8: lw $v0, 0x60($s2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
        // 0034eeec: daddu $a1, $s3, $zero
        ctx->SetU64(5, (ulong)((long)(ctx->GetS64(19) + ctx->GetS64(0))));
        // 0034eef0: daddu $a2, $s4, $zero
        ctx->SetU64(6, (ulong)((long)(ctx->GetS64(20) + ctx->GetS64(0))));
        // 0034eef4: lh $a0, 0xe0($v0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224));
        // 0034eef8: lw $v1, 0xe4($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228));
        // 0034eefc: jalr $v1
        ctx->SetU64(31, 0x0034EF04);
        // 0034ef00: addu $a0, $s2, $a0
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        // The entry t0 and t1, kept in s3 and s4, are passed as a1 and a2. After the a0 adjustment
        // by the halfword at +0xE0, the object is s2.
        RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(3), ctx, ram);
        // 0034ef04: daddu $a0, $s5, $zero
        ctx->SetU64(4, (ulong)((long)(ctx->GetS64(21) + ctx->GetS64(0))));
        // 0034ef08: jal 0x004040d0
        ctx->SetU64(31, 0x0034EF10);
        // 0034ef0c: daddu $a1, $s2, $zero
        ctx->SetU64(5, (ulong)((long)(ctx->GetS64(18) + ctx->GetS64(0))));
        // The branch goes straight to the loop test, so the count is checked before the first
        // pass. A count of zero runs no body at all.
        sub_004040D0(ctx, ram);
        // 0034ef10: b 0x0034ef64
        // 0034ef14: lw $v1, 0x1fc($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508));
        // The count comes from the 0x98/0x9C slot of the table at 0x1FC($s0) and is fetched again
        // on every pass. A count that changes inside the body takes effect on the next test.
        while (true)
        {
            // 0034ef64: lh $a0, 0x98($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152));
            // 0034ef68: lw $v0, 0x9c($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156));
            // 0034ef6c: jalr $v0
            ctx->SetU64(31, 0x0034EF74);
            // 0034ef70: addu $a0, $s0, $a0
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            // a1 receives s1 before the increment, so the body is handed the index of this pass.
            // With a count of 3 the body sees 0, 1, 2, and s1 ends at 4.
            RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(2), ctx, ram);
            // 0034ef74: daddu $a1, $s1, $zero
            ctx->SetU64(5, (ulong)((long)(ctx->GetS64(17) + ctx->GetS64(0))));
            // 0034ef78: sltu $v0, $s1, $v0
            ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(2) ? 1UL : 0UL);
            // 0034ef7c: bne $v0, $zero, 0x0034ef18
            bool loop = !(ctx->GetU64(2) == ctx->GetU64(0));
            // 0034ef80: addiu $s1, $s1, 0x0001
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            // The increment sits in the bne delay slot and runs even on exit. That is harmless
            // because s1 is reloaded from the stack afterwards.
            if (!loop) break;
            // 0034ef18: lw $v1, 0x1fc($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508));
            // 0034ef1c: lh $a0, 0x40($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64));
            // 0034ef20: lw $v0, 0x44($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68));
            // 0034ef24: jalr $v0
            ctx->SetU64(31, 0x0034EF2C);
            // 0034ef28: addu $a0, $s0, $a0
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            // The table pointer at 0x1FC($s0) is read again before each slot call, because v1 does
            // not survive the previous call.
            RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(2), ctx, ram);
            // 0034ef2c: lw $v1, 0x1fc($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508));
            // 0034ef30: daddu $a1, $v0, $zero
            ctx->SetU64(5, (ulong)((long)(ctx->GetS64(2) + ctx->GetS64(0))));
            // 0034ef34: lh $a0, 0x78($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120));
            // 0034ef38: lw $v0, 0x7c($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124));
            // 0034ef3c: jalr $v0
            ctx->SetU64(31, 0x0034EF44);
            // 0034ef40: addu $a0, $s0, $a0
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            // The item from the 0x40 slot is passed as a1 to the 0x78 slot, and a zero result
            // skips the rest of this pass.
            RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(2), ctx, ram);
            // 0034ef44: beq $v0, $zero, 0x0034ef60
            bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
            // 0034ef48: daddu $a1, $s2, $zero
            ctx->SetU64(5, (ulong)((long)(ctx->GetS64(18) + ctx->GetS64(0))));
            if (!isNull)
            {
                // 0034ef4c: daddu $a0, $v0, $zero
                ctx->SetU64(4, (ulong)((long)(ctx->GetS64(2) + ctx->GetS64(0))));
                // 0034ef50: beq $s6, $zero, 0x0034ef60
                bool skipCall = ctx->GetU64(22) == ctx->GetU64(0);
                // 0034ef54: daddu $a2, $zero, $zero
                ctx->SetU64(6, (ulong)((long)(ctx->GetS64(0) + ctx->GetS64(0))));
                // A zero t3, kept in s6, disables sub_0017FB18 for every item. Its arguments are
                // the 0x78 result, the entry a0, and zero.
                if (!skipCall)
                {
                    // 0034ef58: jal 0x0017fb18
                    ctx->SetU64(31, 0x0034EF60);
                    sub_0017FB18(ctx, ram);
                }
            }
            // 0034ef60: lw $v1, 0x1fc($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508));
        }
        // 0034ef84: lq $s0, 0x70($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // 0034ef88: lq $s1, 0x60($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // 0034ef8c: lq $s2, 0x50($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // 0034ef90: lq $s3, 0x40($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // 0034ef94: lq $s4, 0x30($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // 0034ef98: lq $s5, 0x20($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // 0034ef9c: lq $s6, 0x10($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // 0034efa0: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0034efa4: jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_0034EFB0
    // Range: 0x0034EFB0 - 0x0034F114 (0x164 bytes)
    public static void sub_0034EFB0(CpuContext* ctx, byte* ram)
    {
        // Argument mapping: a0 to s4, a1 to s2, a2 to s6 (base of a word table), a3 to s5, t1 to
        // s0, t2 to s1. A zero t0 skips the first indirect call.
        if (RuntimeDispatcher.CheckEntry(0x0034EFB0u, ctx, ram)) return;
        // 0034efb0: addiu $sp, $sp, -0x80
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // 0034efb4: sq $s0, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        // 0034efb8: sq $s1, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        // 0034efbc: daddu $s0, $t1, $zero
        ctx->SetU64(16, (ulong)((long)(ctx->GetS64(9) + ctx->GetS64(0))));
        // 0034efc0: sq $s2, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        // 0034efc4: daddu $s1, $t2, $zero
        ctx->SetU64(17, (ulong)((long)(ctx->GetS64(10) + ctx->GetS64(0))));
        // 0034efc8: sq $s4, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        // 0034efcc: daddu $s2, $a1, $zero
        ctx->SetU64(18, (ulong)((long)(ctx->GetS64(5) + ctx->GetS64(0))));
        // 0034efd0: sq $s5, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        // 0034efd4: daddu $s4, $a0, $zero
        ctx->SetU64(20, (ulong)((long)(ctx->GetS64(4) + ctx->GetS64(0))));
        // 0034efd8: sq $s6, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
        // 0034efdc: daddu $s5, $a3, $zero
        ctx->SetU64(21, (ulong)((long)(ctx->GetS64(7) + ctx->GetS64(0))));
        // 0034efe0: sq $s3, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        // 0034efe4: daddu $s6, $a2, $zero
        ctx->SetU64(22, (ulong)((long)(ctx->GetS64(6) + ctx->GetS64(0))));
        // 0034efe8: beq $t0, $zero, 0x0034f00c
        bool bcond = ctx->GetU64(8) == ctx->GetU64(0);
        // 0034efec: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!bcond)
        {
            // 0034eff0: lw $v0, 0x4c($t0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 76));
            // 0034eff4: daddu $a1, $s4, $zero
            ctx->SetU64(5, (ulong)((long)(ctx->GetS64(20) + ctx->GetS64(0))));
            // 0034eff8: daddu $a2, $zero, $zero
            ctx->SetU64(6, (ulong)((long)(ctx->GetS64(0) + ctx->GetS64(0))));
            // 0034effc: lh $a0, 0x10($v0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
            // 0034f000: lw $v1, 0x14($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            // 0034f004: jalr $v1
            ctx->SetU64(31, 0x0034F00C);
            // 0034f008: addu $a0, $t0, $a0
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(3), ctx, ram);
        }
        // 0034f00c: daddu $a0, $s2, $zero
        ctx->SetU64(4, (ulong)((long)(ctx->GetS64(18) + ctx->GetS64(0))));
        // 0034f010: jal 0x0033c050
        ctx->SetU64(31, 0x0034F018);
        // 0034f014: addiu $a1, $zero, 0x0001
        ctx->SetS32(5, 1);
        // a1 is the constant 1 here, written in the delay slot.
        sub_0033C050(ctx, ram);
        // 0034f018: daddu $s3, $zero, $zero
        ctx->SetU64(19, (ulong)((long)(ctx->GetS64(0) + ctx->GetS64(0))));
        // 0034f01c: lw $v0, 0x60($s4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96));
        // 0034f020: daddu $a1, $s0, $zero
        ctx->SetU64(5, (ulong)((long)(ctx->GetS64(16) + ctx->GetS64(0))));
        // 0034f024: daddu $a2, $s1, $zero
        ctx->SetU64(6, (ulong)((long)(ctx->GetS64(17) + ctx->GetS64(0))));
        // 0034f028: lh $a0, 0xe0($v0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224));
        // 0034f02c: lw $v1, 0xe4($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228));
        // 0034f030: jalr $v1
        ctx->SetU64(31, 0x0034F038);
        // 0034f034: addu $a0, $s4, $a0
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        // s0 and s1 are last needed as the a1 and a2 of this call. The loop below reuses them for
        // the item and the table entry address.
        RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(3), ctx, ram);
        // 0034f038: daddu $a0, $s5, $zero
        ctx->SetU64(4, (ulong)((long)(ctx->GetS64(21) + ctx->GetS64(0))));
        // 0034f03c: jal 0x004040d0
        ctx->SetU64(31, 0x0034F044);
        // 0034f040: daddu $a1, $s4, $zero
        ctx->SetU64(5, (ulong)((long)(ctx->GetS64(20) + ctx->GetS64(0))));
        sub_004040D0(ctx, ram);
        // 0034f044: lw $v1, 0x1fc($s2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 508));
        // 0034f048: b 0x0034f0cc
        while (true)
        {
            // 0034f0cc: lh $a0, 0x98($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152));
            // 0034f0d0: lw $v0, 0x9c($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156));
            // 0034f0d4: jalr $v0
            ctx->SetU64(31, 0x0034F0DC);
            // 0034f0d8: addu $a0, $s2, $a0
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(2), ctx, ram);
            // 0034f0dc: daddu $a1, $s3, $zero
            ctx->SetU64(5, (ulong)((long)(ctx->GetS64(19) + ctx->GetS64(0))));
            // 0034f0e0: sltu $v0, $s3, $v0
            ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(2) ? 1UL : 0UL);
            // 0034f0e4: bne $v0, $zero, 0x0034f050
            bool loop = !(ctx->GetU64(2) == ctx->GetU64(0));
            // 0034f0e8: addiu $s3, $s3, 0x0001
            ctx->SetS32(19, ctx->GetS32(19) + 1);
            if (!loop) break;
            // 0034f050: lw $v1, 0x1fc($s2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 508));
            // 0034f054: lh $a0, 0x40($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64));
            // 0034f058: lw $v0, 0x44($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68));
            // 0034f05c: jalr $v0
            ctx->SetU64(31, 0x0034F064);
            // 0034f060: addu $a0, $s2, $a0
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            // The item is kept in s0 because it is used again after sub_00143B90 returns.
            RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(2), ctx, ram);
            // 0034f064: daddu $s0, $v0, $zero
            ctx->SetU64(16, (ulong)((long)(ctx->GetS64(2) + ctx->GetS64(0))));
            // 0034f068: jal 0x00143b90
            ctx->SetU64(31, 0x0034F070);
            // 0034f06c: daddu $a0, $s0, $zero
            ctx->SetU64(4, (ulong)((long)(ctx->GetS64(16) + ctx->GetS64(0))));
            // The returned index is scaled by 4 in 32 bits to address the word table at s6. For
            // example, index 5 gives s6 + 20. Bits shifted past bit 31 are lost, so index
            // 0x40000000 lands on s6 itself.
            sub_00143B90(ctx, ram);
            // 0034f070: sll $v0, $v0, 2
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            // 0034f074: addu $s1, $v0, $s6
            ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(22));
            // 0034f078: lw $v0, 0x0($s1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // 0034f07c: beq $v0, $zero, 0x0034f0c8
            bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            // 0034f080: daddu $a1, $s0, $zero
            ctx->SetU64(5, (ulong)((long)(ctx->GetS64(16) + ctx->GetS64(0))));
            // A zero entry skips the item. a1 is set to the item in the delay slot either way, and
            // the 0x78 call uses it.
            if (!isEmpty)
            {
                // 0034f084: lw $v1, 0x1fc($s2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 508));
                // 0034f088: lh $a0, 0x78($v1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120));
                // 0034f08c: lw $v0, 0x7c($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124));
                // 0034f090: jalr $v0
                ctx->SetU64(31, 0x0034F098);
                // 0034f094: addu $a0, $s2, $a0
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(2), ctx, ram);
                // 0034f098: lw $v1, 0x0($s1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                // 0034f09c: bne $v1, $v0, 0x0034f0c8
                bool differs = !(ctx->GetU64(3) == ctx->GetU64(2));
                // 0034f0a0: daddu $a1, $s0, $zero
                ctx->SetU64(5, (ulong)((long)(ctx->GetS64(16) + ctx->GetS64(0))));
                // The entry is read from memory again after the call, not reused from v0, because
                // the call may change it. sub_0017FB18 runs only when the 0x78 result equals the
                // stored entry.
                if (!differs)
                {
                    // 0034f0a4: lw $v1, 0x1fc($s2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 508));
                    // 0034f0a8: lh $a0, 0x78($v1)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120));
                    // 0034f0ac: lw $v0, 0x7c($v1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124));
                    // 0034f0b0: jalr $v0
                    ctx->SetU64(31, 0x0034F0B8);
                    // 0034f0b4: addu $a0, $s2, $a0
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    // The 0x78 slot is called again rather than reusing the compared value. Its
                    // result becomes a0 for sub_0017FB18, with the entry a0 as a1 and zero as a2.
                    RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(2), ctx, ram);
                    // 0034f0b8: daddu $a0, $v0, $zero
                    ctx->SetU64(4, (ulong)((long)(ctx->GetS64(2) + ctx->GetS64(0))));
                    // 0034f0bc: daddu $a1, $s4, $zero
                    ctx->SetU64(5, (ulong)((long)(ctx->GetS64(20) + ctx->GetS64(0))));
                    // 0034f0c0: jal 0x0017fb18
                    ctx->SetU64(31, 0x0034F0C8);
                    // 0034f0c4: daddu $a2, $zero, $zero
                    ctx->SetU64(6, (ulong)((long)(ctx->GetS64(0) + ctx->GetS64(0))));
                    sub_0017FB18(ctx, ram);
                }
            }
            // 0034f0c8: lw $v1, 0x1fc($s2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 508));
        }
        // 0034f0ec: lq $s0, 0x70($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // 0034f0f0: lq $s1, 0x60($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // 0034f0f4: lq $s2, 0x50($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // 0034f0f8: lq $s3, 0x40($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // 0034f0fc: lq $s4, 0x30($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // 0034f100: lq $s5, 0x20($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // 0034f104: lq $s6, 0x10($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // 0034f108: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0034f10c: jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
