using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Stores $a1 at +0 of the object in $a0. It passes object + 8 and the caller's $a3 to
    /// sub_003DE5E0, then stores the low byte of $a2 at +0x14. $s0 and $s1 carry the object and $a2
    /// across the call, so both are spilled at sp+0x20 and sp+0x10 and reloaded before returning.
    /// </summary>
    public static unsafe void sub_00149908(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely: no frame, no memory writes
        // and no OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x149908, ctx, ram))
        {
        return;
        }

        // addiu $sp, $sp, -0x30
        ctx->SetS32(29, ((int)ctx->GetS32(29) + -48));
        // sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        // sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        // daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sd $ra, 0x00($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // beq $a1, $zero, L_001499A0
        bool b = ((ctx)->GetU64(5) == ctx->GetU64(0));
        // daddu $s1, $a2, $zero
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // The branch test was taken before the delay-slot copy of $a2 into $s1, which runs on both
        // paths. With $a1 zero, nothing at the object is written and no call is made.
        if (!b)
        {
        // sw $a1, 0x00($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), (ctx->GetU32(5)));
        // addiu $a0, $s0, 0x08
        ctx->SetS32(4, ((int)ctx->GetS32(16) + 8));
        // lui $ra, 0x0015
        ctx->SetU64(31, 1349940);
        // daddu $a1, $a3, $zero
        ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
        // jal 0x003de5e0 [func_3de5e0]
        sub_003DE5E0(ctx, ram);
        // sb $s1, 0x14($s0)
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16)) + 20, (byte)(ctx->GetU32(17)));
        }
        // lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        // lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        // ld $ra, 0x00($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        // addiu $sp, $sp, 0x30
        ctx->SetS32(29, ((int)ctx->GetS32(29) + 48));
// Tail call (jr $ra)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills fields of the object in $a0. The pointer is copied to $a3 because $a0 is reused for a
    /// constant. The halfwords at +0x10 and +0x12 both come from one global: +0x1F20 of the
    /// 0x00490000 page when $a1 is nonzero, +0x1F42 when it is zero. Each is shifted left by 7 and
    /// cut to 16 bits, so 3 gives 384 and 512 gives 0. Bit 0x800 is ORed into the word at +8, and
    /// the remaining fields take fixed values.
    /// </summary>
    public static unsafe void sub_00149950(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x149950, ctx, ram))
        {
        return;
        }

        // beq $a1, $zero, L_00149348
        bool b = ((ctx)->GetU64(5) == ctx->GetU64(0));
        // daddu $a3, $a0, $zero
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        // $a1 is not written between the two tests, so both stores read the same global.
        if (!b)
        {
        // lui $v1, 0x0049
        ctx->SetS32(3, 4784128);
        // lhu $v0, 0x1f20($v1)
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3)) + 7968)));
        }
        else
        {
        // lui $v1, 0x0049
        ctx->SetS32(3, 4784128);
        // lhu $v0, 0x1f42($v1)
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3)) + 7970)));
        }
        // sll $v0, $v0, 7
        ctx->SetS32(2, (int)ctx->GetU32(2) << 7);
        // beq $a1, $zero, L_0014935C
        bool d = ((ctx)->GetU64(5) == ctx->GetU64(0));
        // sh $v0, 0x10($a3)
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(7)) + 16, (ushort)(ctx->GetU32(2)));
        // The test is taken before the store to +0x10, and that store runs on both paths.
        if (!d)
        {
        // lui $v1, 0x0049
        ctx->SetS32(3, 4784128);
        // lhu $v0, 0x1f20($v1)
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3)) + 7968)));
        }
        else
        {
        // lui $v1, 0x0049
        ctx->SetS32(3, 4784128);
        // lhu $v0, 0x1f42($v1)
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3)) + 7970)));
        }
        // sll $v0, $v0, 7
        ctx->SetS32(2, (int)ctx->GetU32(2) << 7);
        // sh $v0, 0x12($a3)
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(7)) + 18, (ushort)(ctx->GetU32(2)));
        // lw $v1, 0x08($a3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)) + 8));
        // addiu $a0, $zero, 0x0008
        ctx->SetS32(4, 8);
        // addiu $a1, $zero, 0x0100
        ctx->SetS32(5, 256);
        // addiu $a2, $zero, 0x0002
        ctx->SetS32(6, 2);
        // ori $v1, $v1, 0x0800
        ctx->SetU64(3, ctx->GetU64(3) | 2048);
        // addiu $v0, $zero, 0x0020
        ctx->SetS32(2, 32);
        // sb $v0, 0x1b($a3)
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(7)) + 27, (byte)(ctx->GetU32(2)));
        // sb $a0, 0x1a($a3)
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(7)) + 26, (byte)(ctx->GetU32(4)));
        // sh $a1, 0x14($a3)
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(7)) + 20, (ushort)(ctx->GetU32(5)));
        // sw $v1, 0x08($a3)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7)) + 8, (ctx->GetU32(3)));
        // sb $a2, 0x19($a3)
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(7)) + 25, (byte)(ctx->GetU32(6)));
        // sb $zero, 0x18($a3)
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(7)) + 24, (byte)(ctx->GetU32(0)));
// Tail call (jr $ra)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// When the word at +4 of the object is nonzero, it is passed as $a1 to sub_0040DFA0 with $a2 =
    /// 0 and a global address in $a0, and then cleared. A second call with the field already zero
    /// makes no call.
    /// </summary>
    public static unsafe void sub_001499C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1499C8, ctx, ram))
        {
        return;
        }

        // addiu $sp, $sp, -0x20
        ctx->SetS32(29, ((int)ctx->GetS32(29) + -32));
        // sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        // sd $ra, 0x00($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // lw $a1, 0x04($s0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 4));
        // beq $a1, $zero, L_001495A8
        bool b = ((ctx)->GetU64(5) == ctx->GetU64(0));
        // daddu $a2, $zero, $zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // The field is cleared only after the call returns.
        if (!b)
        {
        // lui $a0, 0x0059
        ctx->SetS32(4, 5832704);
        // lui $ra, 0x0015
        ctx->SetU64(31, 1350128);
        // addiu $a0, $a0, 0x1bf0
        ctx->SetS32(4, (ctx->GetS32(4) + 7152));
        // jal 0x0040dfa0 [func_40dfa0]
        sub_0040DFA0(ctx, ram);
        // sw $zero, 0x04($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 4, (ctx->GetU32(0)));
        }
        // lq $s0, 0x10($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        // ld $ra, 0x00($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        // addiu $sp, $sp, 0x20
        ctx->SetS32(29, ((int)ctx->GetS32(29) + 32));
// Tail call (jr $ra)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Exchanges the word at +4: the old value is returned in $v0 and $a1 takes its place. There is
    /// no frame.
    /// </summary>
    public static unsafe void sub_00149A08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x149A08, ctx, ram))
        {
        return;
        }

        // lw $v0, 0x0004($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 4));
        // sw $a1, 0x0004($a0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)) + 4, (ctx->GetU32(5)));
// jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_001289F8 on the object, then stores two addresses at +0 and +8. It zeroes the
    /// words at +0xB0..+0xCC, +0xDC..+0xF8 and +0xFC..+0x110; the last range is partly reached
    /// through $a0 = object + 0xF8. The 12 bytes from +0xD0 are passed to sub_0047C480 with $a1 = 0
    /// and $a2 = 12. Returns the object pointer in $v0.
    /// </summary>
    public static unsafe void sub_00149A18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x149A18, ctx, ram))
        {
        return;
        }

        // addiu $sp, $sp, -0x20
        ctx->SetS32(29, ((int)ctx->GetS32(29) + -32));
        // sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        // sd $ra, 0x00($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // lui $ra, 0x0015
        ctx->SetU64(31, 1350188);
        // daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // jal 0x001289f8 [func_1289f8]
        sub_001289F8(ctx, ram);
        // lui $v1, 0x004b
        ctx->SetS32(3, 4915200);
        // lui $v0, 0x004b
        ctx->SetS32(2, 4915200);
        // addiu $v1, $v1, -0x4ac8
        ctx->SetS32(3, (ctx->GetS32(3) + -19144));
        // addiu $v0, $v0, -0x4ba0
        ctx->SetS32(2, (ctx->GetS32(2) + -19360));
        // sw $v1, 0x08($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 8, (ctx->GetU32(3)));
        // addiu $a0, $s0, 0x00f8
        ctx->SetS32(4, ((int)ctx->GetS32(16) + 248));
        // sw $v0, 0x00($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), (ctx->GetU32(2)));
        // lui $v1, 0x0050
        ctx->SetS32(3, 5308416);
        // sw $zero, 0x00b0($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 176), (ctx->GetU32(0)));
        // sw $zero, 0x00b4($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 180), (ctx->GetU32(0)));
        // sw $zero, 0x00b8($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 184), (ctx->GetU32(0)));
        // sw $zero, 0x00bc($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 188), (ctx->GetU32(0)));
        // sw $zero, 0x00c0($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 192), (ctx->GetU32(0)));
        // sw $zero, 0x00c4($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 196), (ctx->GetU32(0)));
        // sw $zero, 0x00c8($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 200), (ctx->GetU32(0)));
        // sw $zero, 0x00cc($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 204), (ctx->GetU32(0)));
        // sw $zero, 0x00dc($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 220), (ctx->GetU32(0)));
        // sw $zero, 0x00e0($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 224), (ctx->GetU32(0)));
        // sw $zero, 0x00e4($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 228), (ctx->GetU32(0)));
        // sw $zero, 0x00e8($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 232), (ctx->GetU32(0)));
        // sw $zero, 0x00ec($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 236), (ctx->GetU32(0)));
        // sw $zero, 0x00f0($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 240), (ctx->GetU32(0)));
        // sw $zero, 0x00f4($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 244), (ctx->GetU32(0)));
        // sw $zero, 0x00f8($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 248), (ctx->GetU32(0)));
        // sw $zero, 0x000c($a0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 12), (ctx->GetU32(0)));
        // sw $zero, 0x0004($a0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), (ctx->GetU32(0)));
        // sw $zero, 0x0008($a0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8), (ctx->GetU32(0)));
        // sw $zero, 0x0108($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 264), (ctx->GetU32(0)));
        // sw $zero, 0x010c($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 268), (ctx->GetU32(0)));
        // sw $zero, 0x0110($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 272), (ctx->GetU32(0)));
        // lw $v0, 0x5174($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)) + 20852));
        // beq $v0, $zero, L_00149ABC
        bool b = ((ctx)->GetU64(2) == ctx->GetU64(0));
        // addiu $v0, $zero, 0x0005
        ctx->SetS32(2, 5);
        // This runs after the zeroing, so when the global word at 0x00505174 is nonzero the field
        // at +0xF0 ends up 5; otherwise it stays 0. The 5 is loaded into $v0 on both paths but is
        // replaced by the return value below.
        if (!b)
        {
        // sw $v0, 0x00f0($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 240), (ctx->GetU32(2)));
        }
        // addiu $a0, $s0, 0x00d0
        ctx->SetS32(4, ((int)ctx->GetS32(16) + 208));
        // lui $ra, 0x0015
        ctx->SetU64(31, 1350340);
        // daddu $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // addiu $a2, $zero, 0x000c
        ctx->SetS32(6, 12);
        // jal 0x0047c480 [func_47c480]
        sub_0047C480(ctx, ram);
        // daddu $v0, $s0, $zero
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // ld $ra, 0x00($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        // lq $s0, 0x10($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        // addiu $sp, $sp, 0x20
        ctx->SetS32(29, ((int)ctx->GetS32(29) + 32));
// Tail call (jr $ra)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Setting +0x110 to 1 keeps sub_00149AF0 from making its second call; sub_00149AE8 clears it
    /// again.
    /// </summary>
    public static unsafe void sub_00149AD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x149AD8, ctx, ram))
        {
        return;
        }

        // addiu $v0, $zero, 0x0001
        ctx->SetS32(2, 1);
        // sw $v0, 0x0110($a0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)) + 272, (ctx->GetU32(2)));
// jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00149AE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x149AE8, ctx, ram))
        {
        return;
        }

        // sw $zero, 0x0110($a0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)) + 272, (ctx->GetU32(0)));
// jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00128B50 on the object. It then calls sub_001402F8 with the same object and float
    /// argument only when the word at +0xEC is nonzero and the flag at +0x110 is zero. $f12 is held
    /// in $f20 across the first call, so the 32 bits of $f20 are spilled at sp+0x20 and reloaded.
    /// </summary>
    public static unsafe void sub_00149AF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x149AF0, ctx, ram))
        {
        return;
        }

        // addiu $sp, $sp, -0x30
        ctx->SetS32(29, ((int)ctx->GetS32(29) + -48));
        // sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        // swc1 $f20, 0x20($sp)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetFpuBits(20));
        // daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sd $ra, 0x00($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // lui $ra, 0x0015
        ctx->SetU64(31, 1350412);
        // mov.s $f20, $f12
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        // jal 0x00128b50 [func_128b50]
        sub_00128B50(ctx, ram);
        // lw $v0, 0x00ec($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 236));
        // beq $v0, $zero, L_00149B90
        if ((ctx)->GetU64(2) != ctx->GetU64(0))
        {
        // lw $v0, 0x0110($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 272));
        // bne $v0, $zero, L_00149B90
        if ((ctx)->GetU64(2) == ctx->GetU64(0))
        {
        // daddu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // lui $ra, 0x0015
        ctx->SetU64(31, 1350448);
        // mov.s $f12, $f20
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        // jal 0x001402f8 [func_1402f8]
        sub_001402F8(ctx, ram);
        }
        }
        // ld $ra, 0x00($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        // lq $s0, 0x10($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        // lwc1 $f20, 0x20($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
        // addiu $sp, $sp, 0x30
        ctx->SetS32(29, ((int)ctx->GetS32(29) + 48));
// Tail call (jr $ra)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Builds data in the 16 bytes at sp+0 from the object plus 0x48 and passes it to sub_00353288
    /// with the global pointer. It then sets bit 0x80 in the word at +0x4C of that pointer and
    /// calls sub_003566A0 on it. The pointer stays in $s0 across the calls. The offset 4294944420
    /// is -0x595C as a uint, and the addition wraps in 32 bits. The buffer sits below the saved $ra
    /// at sp+0x10.
    /// </summary>
    public static unsafe void sub_00149B48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x149B48, ctx, ram))
        {
        return;
        }

        // addiu $sp, $sp, -0x30
        ctx->SetS32(29, ((int)ctx->GetS32(29) + -48));
        // addiu $a1, $a0, 0x48
        ctx->SetS32(5, ((int)ctx->GetS32(4) + 72));
        // sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        // lui $v0, 0x0050
        ctx->SetS32(2, 5308416);
        // lw $s0, -0x595c($v0)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 4294944420));
        // sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
        // lui $ra, 0x0015
        ctx->SetU64(31, 1350504);
        // daddu $a0, $sp, $zero
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // jal 0x001e3138 [func_1e3138]
        sub_001E3138(ctx, ram);
        // daddu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // lui $ra, 0x0015
        ctx->SetU64(31, 1350516);
        // daddu $a1, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // jal 0x00353288 [func_353288]
        sub_00353288(ctx, ram);
        // lw $v0, 0x004c($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 76));
        // daddu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // ori $v0, $v0, 0x0080
        ctx->SetU64(2, ctx->GetU64(2) | 128);
        // lui $ra, 0x0015
        ctx->SetU64(31, 1350536);
        // sw $v0, 0x004c($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 76, (ctx->GetU32(2)));
        // jal 0x003566a0 [func_3566a0]
        sub_003566A0(ctx, ram);
        // lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        // ld $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
        // addiu $sp, $sp, 0x30
        ctx->SetS32(29, ((int)ctx->GetS32(29) + 48));
// Tail call (jr $ra)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// When $a1 is nonzero, passes it as $a0 to sub_00463750 with a global address and 48, then
    /// returns 1 in $v0. When $a1 is zero, returns 0 and makes no call. The 16-byte frame holds
    /// only $ra.
    /// </summary>
    public static unsafe void sub_00149B98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x149B98, ctx, ram))
        {
        return;
        }

        // addiu $sp, $sp, -0x10
        ctx->SetS32(29, ((int)ctx->GetS32(29) + -16));
        // daddu $a0, $a1, $zero
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        // beq $a0, $zero, L_00149be4
        bool b = ((ctx)->GetU64(4) == ctx->GetU64(0));
        // sd $ra, 0x00($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        if (!b)
        {
        // lui $a1, 0x0050
        ctx->SetS32(5, 5308416);
        // addiu $a2, $zero, 0x0030
        ctx->SetS32(6, 48);
        // lui $ra, 0x0015
        ctx->SetU64(31, 1350584);
        // addiu $a1, $a1, -0x5520
        ctx->SetS32(5, (ctx->GetS32(5) + -21792));
        // jal 0x00463750 [func_463750]
        sub_00463750(ctx, ram);
        // addiu $v0, $zero, 0x0001
        ctx->SetS32(2, 1);
        }
        else
        {
        // daddu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // ld $ra, 0x00($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        // addiu $sp, $sp, 0x10
        ctx->SetS32(29, ((int)ctx->GetS32(29) + 16));
// Tail call (jr $ra)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the three float arguments as raw bits into the object whose pointer is at +0xB4: $f12
    /// at +0, $f13 at +0x48, $f14 at +0x4C.
    /// </summary>
    public static unsafe void sub_00149BD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x149BD0, ctx, ram))
        {
        return;
        }

        // lw $v0, 0x00b4($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 180));
        // A null pointer at +0xB4 makes this a no-op.
        if ((ctx)->GetU64(2) != ctx->GetU64(0))
        {
        // swc1 $f14, 0x004c($v0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)) + 76, (ctx->GetFpuBits(14)));
        // swc1 $f12, 0x0000($v0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), (ctx->GetFpuBits(12)));
        // swc1 $f13, 0x0048($v0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)) + 72, (ctx->GetFpuBits(13)));
        }
// jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in $v0 a word from the table at 0x004B0000 - 0x5078. The byte offset is $a1 × 4 plus
    /// row × 24, where row is the word at +0xF0, forced to 0 when the virtual call returns zero.
    /// With $a1 = 2 and row 1 the offset is 32; if the call returns zero it is 8. The load through
    /// $s0 must stay before the lq that restores $s0.
    /// </summary>
    public static unsafe void sub_00149BF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x149BF0, ctx, ram))
        {
        return;
        }

        // addiu $sp, $sp, -0x30
        ctx->SetS32(29, ((int)ctx->GetS32(29) + -48));
        // sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        // sd $ra, 0x00($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // daddu $s0, $a1, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        // lw $s1, 0x00f0($a0)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 240));
        // lw $v1, 0x0000($a0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));
        // lh $a1, 0x0068($v1)
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3)) + 104));
        // lw $v0, 0x006c($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)) + 108));
        // jalr $v0
        uint c = (ctx->GetU32(2));
        // $ra takes the address just past the jalr and its delay slot before the delay-slot add
        // runs, so the call returns to the code below. The call target was read into c first.
        ctx->SetU64(31, 1350684);
        // addu $a0, $a0, $a1
        ctx->SetS32(4, ((int)ctx->GetS32(4) + (int)ctx->GetS32(5)));
        // $a0 already holds the object plus the signed halfword from +0x68 of its table, because
        // the delay-slot add above runs before the indirect call. $v0 from this call decides
        // whether the +0xF0 value is kept.
        RuntimeDispatcher.CallIndirect(c, ctx, ram);
        // bne $v0, $zero, L_00149da4
        if (ctx->GetU64(2) == 0ul)
        {
        // daddu $s1, $zero, $zero
        ctx->SetU64(17, ctx->GetU64(0));
        }
        // sll $s0, $s0, 2
        ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
        // addiu $v0, $zero, 0x0018
        ctx->SetS32(2, 24);
        // ld $ra, 0x00($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        // mult $s1, $s1, $v0
        long b = (long)ctx->GetS32(17) * (long)ctx->GetS32(2);
        // LO and HI get the low and high words of the 64-bit product, each sign-extended. For -1 ×
        // 24, LO holds -24 and HI holds -1.
        ctx->LO = (ulong)(int)b; ctx->HI = (ulong)(int)(b >> 32);
        // The three-operand mult also writes the low 32 bits to $s1, and only that value feeds the
        // address. Row 3 gives 72.
        ctx->SetS32(17, (int)b);
        // lui $v0, 0x004b
        ctx->SetS32(2, 4915200);
        // addiu $v0, $v0, -0x5078
        ctx->SetS32(2, (ctx->GetS32(2) + -20600));
        // addu $s0, $s0, $s1
        ctx->SetS32(16, ((int)ctx->GetS32(16) + (int)ctx->GetS32(17)));
        // addu $s0, $s0, $v0
        ctx->SetS32(16, ((int)ctx->GetS32(16) + (int)ctx->GetS32(2)));
        // lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        // lw $v0, 0x0000($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
        // lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        // addiu $sp, $sp, 0x30
        ctx->SetS32(29, ((int)ctx->GetS32(29) + 48));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Always calls sub_003DB680 with $a2 first. It then calls sub_003F4668 only when $a1 is below
    /// 6 and the table word for $a1 is less than the limit read through the +0xB8 object. $a2 is
    /// kept in $s2 across the first call, and $a0 and $a1 are kept in $s1 and $s0.
    /// </summary>
    public static unsafe void sub_00149C58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x149C58, ctx, ram))
        {
        return;
        }

        // addiu $sp, $sp, -0x40
        ctx->SetS32(29, ((int)ctx->GetS32(29) + -64));
        // sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
        // sq $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(18));
        // daddu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
        // daddu $s2, $a2, $zero
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // daddu $s0, $a1, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // sd $ra, 0x00($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // lui $ra, 0x0015
        ctx->SetU64(31, 1350784);
        // daddu $a0, $s2, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // jal 0x003db680 [func_3db680]
        sub_003DB680(ctx, ram);
        // sltiu $v1, $s0, 0x0006
        ctx->SetU64(3, (ulong)((ctx)->GetU64(16) < 6 ? 1 : 0));
        // beq $v1, $zero, L_00149E70
        bool b = ((ctx)->GetU64(3) == ctx->GetU64(0));
        // lui $v1, 0x004b
        ctx->SetS32(3, 4915200);
        // sltiu compares unsigned, so a negative $a1 also fails the < 6 test. Valid indices are 0
        // to 5, each a 4-byte entry; index 3 gives offset 12.
        if (!b)
        {
        // lw $a0, 0x00b8($s1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 184));
        // sll $v0, $s0, 2
        ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
        // daddu $a3, $v1, $zero
        ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
        // addiu $v1, $v1, -0x4fe8
        ctx->SetS32(3, (ctx->GetS32(3) + -20456));
        // daddu $a2, $a0, $zero
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // daddu $a1, $v0, $zero
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // lw $a0, 0x02f4($a0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 748));
        // addu $v0, $v0, $v1
        ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
        // lw $v1, 0x0000($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
        // beq $a0, $zero, L_00149E64
        bool c = ((ctx)->GetU64(4) == ctx->GetU64(0));
        // daddu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // With no object at +0x2F4, the limit stays the 0 that the delay slot put in $v0. The
        // table entry must then be negative to pass the signed compare below.
        if (!c)
        {
        // lw $v0, 0x0018($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 24));
        }
        // slt $v0, $v1, $v0
        ctx->SetU64(2, (ulong)((ctx)->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
        // beq $v0, $zero, L_00149E70
        bool d = ((ctx)->GetU64(2) == ctx->GetU64(0));
        // addiu $v0, $a3, -0x4fe8
        ctx->SetS32(2, ((int)ctx->GetS32(7) + -20456));
        // The table entry is read again through $a3 and $a1, which still hold the base page and
        // the scaled index. It is passed as $a1 together with the original $a2 and the +0xB8
        // object plus 0x2C0.
        if (!d)
        {
        // addiu $a0, $a2, 0x02c0
        ctx->SetS32(4, ((int)ctx->GetS32(6) + 704));
        // addu $v0, $a1, $v0
        ctx->SetS32(2, ((int)ctx->GetS32(5) + (int)ctx->GetS32(2)));
        // daddu $a2, $s2, $zero
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        // lui $ra, 0x0015
        ctx->SetU64(31, 1350876);
        // lw $a1, 0x0000($v0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
        // jal 0x003f4668 [func_3f4668]
        sub_003F4668(ctx, ram);
        }
        }
        // lq $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        // lq $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        // lq $s2, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        // ld $ra, 0x00($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        // addiu $sp, $sp, 0x40
        ctx->SetS32(29, ((int)ctx->GetS32(29) + 64));
// Tail call (jr $ra)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
