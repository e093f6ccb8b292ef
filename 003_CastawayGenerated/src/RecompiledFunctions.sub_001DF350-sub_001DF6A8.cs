using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001DF350(CpuContext* ctx, byte* ram)
    {
        // Calls two entries of the a1 object's table, the second with a 48-byte block built on the
        // stack. It optionally stores through a3, then passes block word +0x1c to sub_00263F48 and
        // clears that word. When CheckEntry returns true, the whole body is skipped, including
        // OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x001DF350u, ctx, ram)) return;
        // The frame is 0xa0 bytes. 0x00–0x2f is the block for the second call, 0x30 holds ra, and
        // 0x40–0x9f holds vf16–vf21.
        ctx->SetS32(29, ctx->GetS32(29) + -160);  // addiu $sp, $sp, -0xa0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));  // sqc2 $vf17, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));  // sqc2 $vf18, 0x70($sp)
        // The argument registers are copied into s registers because the indirect calls overwrite
        // a0–a3. This relies on callees leaving s0–s5 as they found them.
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));  // move $s1, $a2
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));  // sqc2 $vf21, 0x40($sp)
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));  // move $s2, $a1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));  // sqc2 $vf16, 0x90($sp)
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));  // move $s5, $a3
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));  // sqc2 $vf19, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));  // sqc2 $vf20, 0x50($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));  // sq $ra, 0x30($sp)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));  // lw $v1, 0x0($s2)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));  // lw $s0, 0x4($s1)
        // Each table entry is a signed 16-bit adjustment followed by a function address. lh
        // sign-extends, so 0xFFF8 makes a0 = s2 − 8.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));  // lh $a0, 0x18($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));  // lw $v0, 0x1c($v1)
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $a0, $s2, $a0
        ctx->SetS32(19, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));  // lb $s3, 0x0($s0)
        uint rt_82 = (uint)ctx->GetS32(2);
        // ra must hold the address that follows the call, because every routine ends by handing ra
        // to OnReturn.
        ctx->SetU64(31, 0x001DF39Cu);
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));  // lw $s4, 0x4($s0)
        RuntimeDispatcher.CallIndirect(rt_82, ctx, ram);
        // a0 becomes zero when a2 is null, and otherwise the first word at a2.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));  // move $a0, $zero
        if (ctx->GetU64(17) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $a0, 0x0($s1)
        }
        ctx->SetU64(3, ((ulong)(ctx->GetS64(0) < ctx->GetS64(19) ? 1 : 0)));  // slt $v1, $zero, $s3
        ctx->SetS32(2, ctx->GetS32(16) + 12);  // addiu $v0, $s0, 0xc
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));  // sw $v0, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));  // sw $a0, 0x4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));  // sw $v1, 0x10($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));  // sw $zero, 0x8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));  // sw $zero, 0xc($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));  // sw $zero, 0x14($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));  // sw $zero, 0x18($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(0));  // sw $zero, 0x1c($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));  // sw $zero, 0x20($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));  // sw $zero, 0x28($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(0));  // sw $zero, 0x2c($sp)
        // a3 is optional. When it is null, nothing is written.
        if (ctx->GetU64(21) != ctx->GetU64(0))
        {
            // s4 is word +4 of the pointer read from a2+4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(20));  // sw $s4, 0x0($s5)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));  // lw $v1, 0x0($s2)
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));  // move $a2, $s4
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // move $a1, $sp
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));  // lh $a0, 0x10($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));  // lw $v0, 0x14($v1)
        uint rt_143 = (uint)ctx->GetS32(2);
        ctx->SetU64(31, 0x001DF400u);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $a0, $s2, $a0
        RuntimeDispatcher.CallIndirect(rt_143, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));  // lw $v0, 0xc($sp)
        // The inner call runs only when block word +0xc is exactly 1 and block word +0x1c is
        // non-null. Any other value, including 0, skips it.
        ctx->SetU64(2, ctx->GetU64(2) ^ 0x1);  // xori $v0, $v0, 0x1
        bool bl_154 = (ctx->GetU64(2) != ctx->GetU64(0));
        // s0 is set to the block address on both paths because the read and the clearing store at
        // block +0x1c happen after the calls have changed a0.
        ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));  // move $s0, $sp
        if (!bl_154)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));  // lw $a1, 0x1c($sp)
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw $v1, 0x0($a1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 264));  // lh $a0, 0x108($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 268));  // lw $v0, 0x10c($v1)
                uint rt_167 = (uint)ctx->GetS32(2);
                ctx->SetU64(31, 0x001DF430u);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));  // addu $a0, $a1, $a0
                RuntimeDispatcher.CallIndirect(rt_167, ctx, ram);
            }
        }
        ctx->SetU64(31, 0x001DF438u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));  // lw $a0, 0x1c($s0)
        sub_00263F48(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));  // sw $zero, 0x1c($s0)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));  // lqc2 $vf16, 0x90($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));  // lqc2 $vf17, 0x80($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));  // lqc2 $vf18, 0x70($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));  // lqc2 $vf19, 0x60($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));  // lqc2 $vf20, 0x50($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));  // lqc2 $vf21, 0x40($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));  // lq $ra, 0x30($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 160);  // addiu $sp, $sp, 0xa0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_001DF460(CpuContext* ctx, byte* ram)
    {
        // Sets the byte at a0 to 1, then runs sub_00263FE0 on a0+4 and then on a0+8. a0 is kept in
        // s0 because the first call may change it.
        if (RuntimeDispatcher.CheckEntry(0x001DF460u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);  // addiu $sp, $sp, -0x20
        ctx->SetS32(2, 1);  // addiu $v0, $zero, 0x1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));  // sqc2 $vf16, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sq $ra, 0x0($sp)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // move $s0, $a0
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(2));  // sb $v0, 0x0($s0)
        ctx->SetU64(31, 0x001DF480u);
        ctx->SetS32(4, ctx->GetS32(16) + 4);  // addiu $a0, $s0, 0x4
        sub_00263FE0(ctx, ram);
        ctx->SetU64(31, 0x001DF488u);
        ctx->SetS32(4, ctx->GetS32(16) + 8);  // addiu $a0, $s0, 0x8
        sub_00263FE0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lqc2 $vf16, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // lq $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32);  // addiu $sp, $sp, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_001DF498(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DF498u, ctx, ram)) return;
        // 0x004B0000 (4915200) + 0x77F8 (30712) = 0x004B77F8. 0x77F8 is below 0x8000, so addiu's
        // sign extension adds no borrow.
        ctx->SetS32(2, 4915200);  // lui $v0, 0x4b
        ctx->SetS32(29, ctx->GetS32(29) + -16);  // addiu $sp, $sp, -0x10
        ctx->SetS32(2, ctx->GetS32(2) + 30712);  // addiu $v0, $v0, 0x77f8
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sq $ra, 0x0($sp)
        // Only bit 0 of a1 matters. When it is set, sub_003C0480 is called with a0 still the
        // object and a1 = 1.
        ctx->SetU64(5, ctx->GetU64(5) & 0x1);  // andi $a1, $a1, 0x1
        bool bl_202 = (ctx->GetU64(5) == ctx->GetU64(0));
        // The first word at a0 is overwritten on both paths, before sub_003C0480 runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));  // sw $v0, 0x0($a0)
        if (!bl_202)
        {
            ctx->SetU64(31, 0x001DF4BCu);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // lq $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16);  // addiu $sp, $sp, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_001DF4C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DF4C8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_001DF4D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DF4D0u, ctx, ram)) return;
        ctx->SetS32(2, 1382219776);  // lui $v0, 0x5263
        // ori does not sign-extend, so v0 ends as 0x52630000 | 0x6F6E = 0x52636F6E.
        ctx->SetU64(2, ctx->GetU64(2) | 28526);  // ori $v0, $v0, 0x6f6e
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_001DF4E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DF4E0u, ctx, ram)) return;
        // This entry raises sp by 16 and then runs sub_001DF4E8. That body takes and returns 32
        // bytes, so on return sp is still 16 above its value at this entry.
        ctx->SetS32(29, ctx->GetS32(29) + 16);  // addiu $sp, $sp, 0x10
        sub_001DF4E8(ctx, ram);
    }

    public static void sub_001DF4E8(CpuContext* ctx, byte* ram)
    {
        // Gets a pointer from sub_003C03B0 with a0 = 20 and sets its first word to 0x004B6EF0
        // (0x004B0000 + 0x6EF0). Words +4, +8 and +12 are set to zero, and the pointer is returned
        // unchanged in v0. Word +16 is not written.
        if (RuntimeDispatcher.CheckEntry(0x001DF4E8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);  // addiu $sp, $sp, -0x20
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));  // sq $ra, 0x10($sp)
        ctx->SetU64(31, 0x001DF4F8u);
        ctx->SetS32(4, 20);  // addiu $a0, $zero, 0x14
        sub_003C03B0(ctx, ram);
        ctx->SetS32(3, 4915200);  // lui $v1, 0x4b
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move $a0, $v0
        ctx->SetS32(3, ctx->GetS32(3) + 28400);  // addiu $v1, $v1, 0x6ef0
        ctx->SetS32(5, ctx->GetS32(4) + 4);  // addiu $a1, $a0, 0x4
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));  // sw $v1, 0x0($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));  // sw $zero, 0x4($a0)
        // ra is reloaded before the last two stores. They do not use it, so this order does not
        // matter.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));  // lq $ra, 0x10($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(0));  // sw $zero, 0x8($a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(0));  // sw $zero, 0x4($a1)
        ctx->SetS32(29, ctx->GetS32(29) + 32);  // addiu $sp, $sp, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_001DF528(CpuContext* ctx, byte* ram)
    {
        // A null a0 makes this do nothing. Otherwise entry +8 of its table is called with a1 = 3
        // and a0 shifted by the entry's offset.
        if (RuntimeDispatcher.CheckEntry(0x001DF528u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);  // addiu $sp, $sp, -0x10
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));  // move $a2, $a0
        bool bl_303 = (ctx->GetU64(6) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sq $ra, 0x0($sp)
        if (!bl_303)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));  // lw $v0, 0x0($a2)
            ctx->SetS32(5, 3);  // addiu $a1, $zero, 0x3
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));  // lh $a0, 0x8($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));  // lw $v1, 0xc($v0)
            uint rt_327 = (uint)ctx->GetS32(3);
            ctx->SetU64(31, 0x001DF550u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));  // addu $a0, $a2, $a0
            RuntimeDispatcher.CallIndirect(rt_327, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // lq $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16);  // addiu $sp, $sp, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_001DF560(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DF560u, ctx, ram)) return;
        ctx->SetS32(2, 1);  // addiu $v0, $zero, 0x1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_001DF568(CpuContext* ctx, byte* ram)
    {
        // Calls into the a1 object once per element of a0's pointer list and once per entry of
        // each element's run. If the begin word at a0+4 equals the end word at a0+8, no call is
        // made.
        if (RuntimeDispatcher.CheckEntry(0x001DF568u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);  // addiu $sp, $sp, -0x70
        ctx->SetS32(3, ctx->GetS32(4) + 4);  // addiu $v1, $a0, 0x4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));  // sqc2 $vf19, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));  // sqc2 $vf16, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));  // sqc2 $vf17, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));  // sqc2 $vf18, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));  // sqc2 $vf20, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));  // sqc2 $vf21, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sq $ra, 0x0($sp)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $s0, 0x4($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));  // lw $v0, 0x4($v1)
        bool bl_370 = (ctx->GetU64(16) == ctx->GetU64(2));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));  // move $s3, $a1
        if (!bl_370)
        {
            ctx->SetU64(21, ctx->GetU64(3) + ctx->GetU64(0));  // move $s5, $v1
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $s1, 0x0($s0)
            // The cursor walks 4-byte pointers from begin to end and is compared to end with ==,
            // so it must land on end exactly. For each element s1, entry +0x28 of a1's table gets
            // a1 = word +16 of s1 and a2 = the run's entry count. Entry +0x48 is then called once
            // per index.
            do
            {
                ctx->SetS32(20, ctx->GetS32(16) + 4);  // addiu $s4, $s0, 0x4
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));  // lw $a1, 0x0($s3)
                // From here s0 serves as the inner index. The next cursor value is already kept in
                // s4 and goes back into s0 after the inner loop.
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));  // move $s0, $zero
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));  // lw $v0, 0x4($s1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $v1, 0x0($s1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 40));  // lh $a0, 0x28($a1)
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));  // subu $v0, $v0, $v1
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 44));  // lw $a3, 0x2c($a1)
                // The count comes from the element's +0 and +4 words. Begin 0x1000 and end 0x100C
                // give 12 >> 2 = 3, so indices 0..2 follow. sra keeps the sign, so a zero or
                // negative difference skips the inner loop.
                ctx->SetS32(18, ctx->GetS32(2) >> 2);  // sra $s2, $v0, 2
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));  // lw $a1, 0x10($s1)
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));  // addu $a0, $s3, $a0
                uint rt_401 = (uint)ctx->GetS32(7);
                ctx->SetU64(31, 0x001DF5DCu);
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));  // move $a2, $s2
                RuntimeDispatcher.CallIndirect(rt_401, ctx, ram);
                if (!(ctx->GetS64(18) > 0L))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));  // lw $v0, 0x4($s5)
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));  // lw $v1, 0x0($s3)
                    while (true)
                    {
                        ctx->SetS32(5, (int)ctx->GetU32(16) << 2);  // sll $a1, $s0, 2
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw $v0, 0x0($s1)
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));  // move $a2, $s0
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72));  // lh $a0, 0x48($v1)
                        ctx->SetS32(16, ctx->GetS32(16) + 1);  // addiu $s0, $s0, 0x1
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));  // addu $v0, $v0, $a1
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));  // lw $t0, 0x4c($v1)
                        // a3 gets entry i of the run, the word at begin + i*4. Index 2 with begin
                        // 0x1000 reads 0x1008.
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $a3, 0x0($v0)
                        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));  // addu $a0, $s3, $a0
                        uint rt_451 = (uint)ctx->GetS32(8);
                        ctx->SetU64(31, 0x001DF614u);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));  // lw $a1, 0x10($s1)
                        RuntimeDispatcher.CallIndirect(rt_451, ctx, ram);
                        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(18)) ? 1 : 0));  // slt $v0, $s0, $s2
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        // v1 is not kept across the call, so a1's table pointer is loaded again
                        // for every index.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));  // lw $v1, 0x0($s3)
                    }
                    // v0 does not survive the calls, so the end word is read again from s5+4 after
                    // each element. Any change the callees make to it affects the next comparison.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));  // lw $v0, 0x4($s5)
                }
                ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));  // move $s0, $s4
                if (ctx->GetU64(16) == ctx->GetU64(2))
                {
                    break;
                }
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $s1, 0x0($s0)
            } while (true);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));  // lqc2 $vf16, 0x60($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));  // lqc2 $vf17, 0x50($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));  // lqc2 $vf18, 0x40($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));  // lqc2 $vf19, 0x30($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lqc2 $vf20, 0x20($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lqc2 $vf21, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // lq $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 112);  // addiu $sp, $sp, 0x70
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_001DF658(CpuContext* ctx, byte* ram)
    {
        // Returns in v0 the entry count of the element found by sub_001DF730, which is called with
        // the same a0. It returns 0 when that call gives back the end word held at a0+8. The count
        // is (element word +4 − word +0) >> 2, so 0x2010 − 0x2000 gives 4.
        if (RuntimeDispatcher.CheckEntry(0x001DF658u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);  // addiu $sp, $sp, -0x20
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));  // sqc2 $vf16, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sq $ra, 0x0($sp)
        ctx->SetU64(31, 0x001DF66Cu);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // move $s0, $a0
        sub_001DF730(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));  // move $v1, $v0
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));  // lw $v0, 0x8($s0)
        if (!(ctx->GetU64(3) == ctx->GetU64(2)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $v1, 0x0($v1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $a0, 0x0($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));  // lw $v0, 0x4($v1)
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));  // subu $v0, $v0, $a0
            ctx->SetS32(2, ctx->GetS32(2) >> 2);  // sra $v0, $v0, 2
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move $v0, $zero
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lqc2 $vf16, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // lq $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32);  // addiu $sp, $sp, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_001DF6A8(CpuContext* ctx, byte* ram)
    {
        // Creates a 20-byte element and appends its address to the pointer list whose begin, end
        // and limit words are at a0+4, a0+8 and a0+12. The element's words +0, +4 and +8 start at
        // zero, and +16 holds a1. Word +12 is not written here.
        if (RuntimeDispatcher.CheckEntry(0x001DF6A8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);  // addiu $sp, $sp, -0x50
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));  // sqc2 $vf17, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));  // sqc2 $vf16, 0x40($sp)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // move $s1, $a0
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));  // move $s0, $a1
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));  // sq $ra, 0x20($sp)
        ctx->SetU64(31, 0x001DF6C8u);
        ctx->SetS32(4, 20);  // addiu $a0, $zero, 0x14
        sub_003C03B0(ctx, ram);
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));  // move $a3, $v0
        ctx->SetS32(4, ctx->GetS32(17) + 4);  // addiu $a0, $s1, 0x4
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 16, ctx->GetU32(16));  // sw $s0, 0x10($a3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0));  // sw $zero, 0x0($a3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(0));  // sw $zero, 0x4($a3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU32(0));  // sw $zero, 0x8($a3)
        // The new pointer is kept at sp+0x10 so that its address can be passed in a2 on the slow
        // path.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(7));  // sw $a3, 0x10($sp)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));  // lw $a1, 0x4($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));  // lw $v0, 0x8($a0)
        // This is an unsigned end < limit test. With room left, the pointer goes straight into the
        // slot at the old end and end grows by 4. Otherwise sub_001D42E0 gets a0 = the list at
        // a0+4, a1 = current end and a2 = the address of the stack slot holding the new pointer.
        ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));  // sltu $v0, $a1, $v0
        bool bl_584 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(29) + 16);  // addiu $a2, $sp, 0x10
        if (!bl_584)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));  // lw $v0, 0x8($s1)
            // The old end is kept in v1 so the store lands in the slot before the bump.
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));  // move $v1, $v0
            ctx->SetS32(2, ctx->GetS32(2) + 4);  // addiu $v0, $v0, 0x4
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));  // sw $v0, 0x8($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(7));  // sw $a3, 0x0($v1)
        }
        else
        {
            ctx->SetU64(31, 0x001DF718u);
            sub_001D42E0(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));  // lqc2 $vf16, 0x40($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));  // lqc2 $vf17, 0x30($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));  // lq $ra, 0x20($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 80);  // addiu $sp, $sp, 0x50
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
