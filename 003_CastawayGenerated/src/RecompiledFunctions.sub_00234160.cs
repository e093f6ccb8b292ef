using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>0x00234160: get_base_size_xml</summary>
    public static unsafe void sub_00234160(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry returns before the stack frame is built, so no register or
        // stack slot below has been touched on that path.
        if (RuntimeDispatcher.CheckEntry(0x00234160u, ctx, ram)) return;
        // 00234160    addiu $sp, $sp, -0x50
        ctx->SetS32(CpuContext.RegSp, ctx->GetS32(CpuContext.RegSp) + -80);
        // 00234164    addu $a3, $zero, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // 00234168    sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(CpuContext.RegSp) + 64u, ctx->GetVec(16));
        // 0023416c    addu $t0, $zero, $zero
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // 00234170    sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(CpuContext.RegSp) + 48u, ctx->GetVec(17));
        // 00234174    addu $s0, $a2, $zero
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        // 00234178    sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(CpuContext.RegSp) + 32u, ctx->GetVec(18));
        // 0023417c    addu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 00234180    sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(CpuContext.RegSp) + 16u, ctx->GetU64(CpuContext.RegRa));
        // 00234184    addu $s2, $a1, $zero
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // 00234188    addu $t1, $sp, $zero
        ctx->SetU64(9, ctx->GetU64(CpuContext.RegSp) + ctx->GetU64(0));
        // 0023418c    lb $a1, 0x2($s0)
        ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 2u));
        // 00234190    addu $t2, $zero, $zero
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        // 00234194    jal 0x235968
        ctx->SetU64(CpuContext.RegRa, 2310556ul);
        // 00234198    lh $a2, 0x0($s0)
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
        // The halfword load above runs in the call's delay slot, so the callee sees a0 as the
        // incoming first argument, a1 as the signed byte at entry+2, a2 as the signed halfword at
        // entry+0, a3, t0 and t2 as zero, and t1 pointing at sp+0, where its result halfword is
        // read back afterwards.
        sub_00235968(ctx, ram);
        // 0023419c    addiu $v1, $zero, -0x1
        ctx->SetS32(3, -1);
        // 002341a0    beq $v0, $v1, 0x13eed0
        bool _t0 = !(ctx->GetU64(2) == ctx->GetU64(3));
        // 002341a4    lui $v0, 0x5100
        ctx->SetS32(2, 5308416);
        // A result of -1 clears the halfword at offset 4 of the second argument and returns -1;
        // the lui in the delay slot is overwritten before it is used on this path.
        if (!_t0)
        {
            // 002341a8    sh $zero, 0x4($s2)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 4u, (ushort)(ctx->GetU32(0)));
            // _g3 is always 1, so this is an unconditional jump to the shared epilogue; every _g
            // flag below follows the same pattern.
            int _g3 = 1;
            ctx->SetS32(2, -1);
            if (_g3 != 0) goto L2;
        }
        // 002341b0    lh $v1, 0x0($sp)
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        // 002341b4    lw $v0, -0x9bfc($v0)
        bool _t1 = ctx->GetS64(3) <= 0L;
        // The test on $v1 is taken before this load replaces $v0. Adding the large unsigned
        // constant wraps in 32-bit arithmetic, so it reads 22908 bytes below the base; the word
        // four bytes lower is read later as a second global pointer.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
        // The halfword at sp+0 is a 1-based index into a table of 4-byte words running from the
        // pointer at +8328 up to the one at +8332; a zero or negative index skips the lookup.
        if (!_t1)
        {
            // 002341b8    lw $a0, 0x208c($v0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8328u));
            // 002341bc    lw $v0, 0x2090($v0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332u));
            // 002341c0    subu $v0, $v0, $a0
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            // 002341c4    sra $v0, $v0, 2
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // 002341c8    slt $v0, $v0, $v1
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
            // The comparison result is captured here because the next step reuses $v0 for index-1.
            bool _t2 = ctx->GetU64(2) == ctx->GetU64(0);
            // 002341cc    addiu $v0, $v1, -0x1
            ctx->SetS32(2, ctx->GetS32(3) + -1);
            // The index is in range when count = (end - begin) >> 2 is at least the index: with
            // begin 0x1000 and end 0x1010 the count is 4, so indexes 1 to 4 are read and 5 is not.
            if (_t2) goto L0;
        }
        // Reached when the index is zero, negative or past the end; the owner in $s2 becomes 0
        // instead of a table word.
        int _g4 = 1;
        // 002341d0    addu $s2, $zero, $zero
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (_g4 != 0) goto L1;
        // Index 4 with begin 0x1000 reads the word at 0x1000 + (4-1)*4 = 0x100C.
        L0:
        // 002341d4    sll $v0, $v0, 2
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        // 002341d8    addu $v0, $a0, $v0
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        // 002341dc    lw $s2, 0x0($v0)
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // $s2 now holds the owner word or 0. A byte of 5 at entry+4 hands the owner to
        // sub_001A0F08 and returns 1, skipping the size work below.
        L1:
        // 002341e0    lbu $v1, 0x4($s0)
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 4u));
        // 002341e4    addiu $v0, $zero, 0x5
        ctx->SetS32(2, 5);
        // 002341e8    beq $v1, $v0, 0x13f040
        if (!(ctx->GetU64(3) == ctx->GetU64(2)))
        {
            // 002341ec    lbu $a1, 0x5($s0)
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 5u));
        }
        else
        {
            // 002341f0    lui $v1, 0x5100
            ctx->SetS32(3, 5308416);
            // 002341f4    addu $a1, $s2, $zero
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // 002341f8    lw $v0, -0x9c00($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944384u));
            // 002341fc    jal 0x1a0f08
            ctx->SetU64(CpuContext.RegRa, 2310676ul);
            // 00234200    lw $a0, 0xa8($v0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 168u));
            // a0 is loaded in the delay slot from offset 168 of the block behind the global
            // pointer 22912 bytes below the base; a1 is the owner.
            sub_001A0F08(ctx, ram);
            int _g5 = 1;
            // 00234204    addiu $v0, $zero, 0x1
            ctx->SetS32(2, 1);
            if (_g5 != 0) goto L2;
        }
        // 00234208    ori $a2, $sp, 0x2
        ctx->SetU64(6, ctx->GetU64(29) | 2ul);
        // 0023420c    ori $a3, $sp, 0x4
        ctx->SetU64(7, ctx->GetU64(29) | 4ul);
        // 00234210    sh $zero, 0x6($sp)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 6u, (ushort)(ctx->GetU32(0)));
        // 00234214    jal 0x255e60
        ctx->SetU64(CpuContext.RegRa, 2310704ul);
        // 00234218    addu $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // sp+6 is cleared first because it is read back after the next lookup. The ori steps give
        // sp+2 and sp+4 only while the low three bits of sp are zero; a0 is the incoming first
        // argument again, restored from $s1 in the delay slot.
        sub_00255E60(ctx, ram);
        // 0023421c    lhu $a1, 0x2($sp)
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
        // 00234220    addu $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // 00234224    lhu $a2, 0x4($sp)
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4u));
        // 00234228    addu $a3, $zero, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // 0023422c    sll $a1, $a1, 16
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 16));
        // 00234230    addu $t0, $zero, $zero
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // 00234234    sll $a2, $a2, 16
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
        // 00234238    sra $a1, $a1, 16
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        // 0023423c    sra $a2, $a2, 16
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        // 00234240    ori $t1, $sp, 0x6
        ctx->SetU64(9, ctx->GetU64(29) | 6ul);
        // 00234244    jal 0x235968
        ctx->SetU64(CpuContext.RegRa, 2310752ul);
        // 00234248    addu $t2, $zero, $zero
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        // The shift pairs above sign-extend the 16-bit values from sp+2 and sp+4, so 0xFFF0 is
        // passed as -16; t1 points at sp+6 for this call's result.
        sub_00235968(ctx, ram);
        // 0023424c    addiu $v1, $zero, -0x1
        ctx->SetS32(3, -1);
        // 00234250    beq $v0, $v1, 0x13eed0
        bool _t3 = !(ctx->GetU64(2) == ctx->GetU64(3));
        // 00234254    lhu $v0, 0x6($sp)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 6u));
        // A second -1 also returns -1, but unlike the first failure it leaves the halfword at
        // offset 4 of the second argument as it was.
        if (!_t3)
        {
            int _g6 = 1;
            // 00234258    addiu $v0, $zero, -0x1
            ctx->SetS32(2, -1);
            if (_g6 != 0) goto L2;
        }
        // 0023425c    sll $v0, $v0, 16
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
        // 00234260    sra $v0, $v0, 16
        ctx->SetS32(2, ctx->GetS32(2) >> 16);
        // 00234264    slti $v0, $v0, 33
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 33L ? 1 : 0));
        // 00234268    bne $v0, $zero, 0x13ef18
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // 0023426c    lbu $t1, 0x6($s0)
            ctx->SetZ32(9, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 6u));
        }
        else
        {
            // 00234270    addiu $v0, $zero, 0x20
            ctx->SetS32(2, 32);
            // 00234274    sh $v0, 0x6($sp)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 6u, (ushort)(ctx->GetU32(2)));
            // 00234278    lbu $t1, 0x6($s0)
            ctx->SetZ32(9, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 6u));
        }
        // 0023427c    addu $t2, $zero, $zero
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        // 00234280    andi $v1, $t1, 0xff
        ctx->SetU64(3, ctx->GetU64(9) & 255ul);
        // 00234284    srl $v0, $v1, 5
        ctx->SetS32(2, (int)(ctx->GetU32(3) >>> 5));
        // 00234288    andi $v0, $v0, 0x1
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        // 0023428c    beq $v0, $zero, 0x13ef2c
        bool _t4 = ctx->GetU64(2) == ctx->GetU64(0);
        // 00234290    addu $t3, $zero, $zero
        ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
        // Bit 5 of the flag byte at entry+6 selects the halfword at offset 114 of the first
        // argument, and bit 6 selects the one at offset 116; each stays 0 when its bit is clear,
        // so flags 0x60 pass both.
        if (!_t4)
        {
            // 00234294    lh $t2, 0x72($s1)
            ctx->SetS32(10, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 114u));
        }
        // 00234298    srl $v0, $v1, 6
        ctx->SetS32(2, (int)(ctx->GetU32(3) >>> 6));
        // 0023429c    andi $v0, $v0, 0x1
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        // 002342a0    beq $v0, $zero, 0x13ef3c
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // 002342a4    lh $t3, 0x74($s1)
            ctx->SetS32(11, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 116u));
        }
        // 002342a8    lui $v0, 0x5100
        ctx->SetS32(2, 5308416);
        // 002342ac    lbu $t0, 0x6($sp)
        ctx->SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 6u));
        // 002342b0    lw $v1, -0x9c00($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
        // 002342b4    sll $t1, $t1, 24
        ctx->SetS32(9, (int)(ctx->GetU32(9) << 24));
        // 002342b8    sll $t0, $t0, 24
        ctx->SetS32(8, (int)(ctx->GetU32(8) << 24));
        // 002342bc    lb $a3, 0x4($s0)
        ctx->SetS32(7, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 4u));
        // 002342c0    lw $a0, 0xa8($v1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 168u));
        // 002342c4    addu $a1, $s2, $zero
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // 002342c8    lb $a2, 0x3($s0)
        ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 3u));
        // 002342cc    sra $t0, $t0, 24
        ctx->SetS32(8, ctx->GetS32(8) >> 24);
        // 002342d0    jal 0x1a09e0
        ctx->SetU64(CpuContext.RegRa, 2310896ul);
        // 002342d4    sra $t1, $t1, 24
        ctx->SetS32(9, ctx->GetS32(9) >> 24);
        // t0 is the size read back from sp+6, clamped to 32 when it was 33 or more (40 becomes 32,
        // negatives pass), then sign-extended from its low byte; t1 is the flag byte
        // sign-extended, so 0x80 arrives as -128. a2 and a3 are the signed bytes at entry+3 and
        // entry+4, and a1 is the owner or 0.
        sub_001A09E0(ctx, ram);
        // 002342d8    addiu $v0, $zero, 0x1
        ctx->SetS32(2, 1);
        // Every exit joins here: $v0 is -1 when a lookup failed and 1 otherwise, and s0 to s2 and
        // ra are reloaded from the slots written on entry.
        L2:
        // 002342dc    lq $s0, 0x40($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(CpuContext.RegSp) + 64u));
        // 002342e0    lq $s1, 0x30($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(CpuContext.RegSp) + 48u));
        // 002342e4    lq $s2, 0x20($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(CpuContext.RegSp) + 32u));
        // 002342e8    ld $ra, 0x10($sp)
        ctx->SetU64(CpuContext.RegRa, Ps2Memory.Read64(ctx, ram, ctx->GetU32(CpuContext.RegSp) + 16u));
        // 002342ec    jr $ra
        // 002342f0    addiu $sp, $sp, 0x50
        ctx->SetS32(CpuContext.RegSp, ctx->GetS32(CpuContext.RegSp) + 80);
        // ra was reloaded from the frame, so this returns to the caller regardless of what the
        // callees left in it.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(CpuContext.RegRa)); return;
    }
}
