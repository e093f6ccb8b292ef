using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
#pragma warning disable CS0164
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_00405BA0 with the incoming $a0 unchanged, then stores the word 1 at offset 0x344
    /// of that same object and returns 1 in $v0. $s0 keeps the object pointer across the call, so
    /// it is saved in the frame as a full 128-bit value and reloaded before return.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_004338B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, with no stack
        // or register changes.
        if (RuntimeDispatcher.CheckEntry(0x43_38B8U, ctx, ram)) return;
        // 004338b8: addiu $sp, $sp, -0x20
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // 004338bc: sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 16), ctx->GetVec(16));
        // 004338c0: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 004338c4: jal 0x405ba0
        ctx->SetU64(31, (ulong)4405452UL);
        // 004338c4: jal 0x405ba0
        // 004338c8: addu $s0, $a0, $zero
        ctx->SetU64(16, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
        // The copy into $s0 is the jal delay-slot instruction, so it has to run before the call.
        // The callee may change $a0 but is expected to preserve $s0. The store to offset 0x344
        // must use $s0 before the lq restores the caller's value, so it comes first here. $ra was
        // set to 0x4338C4 + 8 = 0x4338CC (4405452), the address after the delay slot.
        sub_00405BA0(ctx, ram);
        // 004338cc: addiu $v0, $zero, 0x1
        ctx->SetS32(2, (int)(0 + 0x1));
        // 004338d4: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0)));
        // 004338d8: sw $v0, 0x344($s0)
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 836), ctx->GetU32(2));
        // 004338d0: lq $s0, 0x10($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 16)));
        // 004338dc: addiu $sp, $sp, 0x20
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        // 004338e4: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Maps the signed word at offset 0x378 of $a0 to a float in $f0. The values 0, 1 and -1 give
    /// 65535.0f, 2 gives 16777215.0f, and every other value gives 1.0f. There is no stack frame,
    /// and $at is left holding the chosen constant's bit pattern.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_004338E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_38E8U, ctx, ram)) return;
        // 004338e8: lw $v1, 0x378($a0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 888)));
        // __exit selects the constant: 0 loads the bits 0x477FFF00 (65535.0f), 1 loads 0x4B7FFFFF
        // (16777215.0f), and 2 falls through to 0x3F800000 (1.0f).
        int __exit = 0;
        // beq $v1, $zero
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            // bgtz $v1
            bool __cond0 = ctx->GetS64(3) > 0;
            // addiu $v0, $zero, 0x1
            ctx->SetS32(2, (int)(0 + 0x1));
            // The field is nonzero and not positive. Only -1 keeps __exit at 0; any other negative
            // value takes the 1.0f path.
            if (!__cond0)
            {
                // addiu $v0, $zero, -0x1
                ctx->SetS32(2, (int)(0 + -1));
                // beq $v1, $v0
                if (ctx->GetU64(3) != ctx->GetU64(2)) __exit = 2;
            }
            else
            {
                // beq $v1, $v0
                bool __cond1 = ctx->GetU64(3) == ctx->GetU64(2);
                // addiu $v0, $zero, 0x2
                ctx->SetS32(2, (int)(0 + 0x2));
                // The field is positive and not 1. Exactly 2 selects 16777215.0f and anything
                // larger gives 1.0f. A field of 1 leaves __exit at 0.
                if (!__cond1)
                {
                    // beq $v1, $v0
                    __exit = ctx->GetU64(3) == ctx->GetU64(2) ? 1 : 2;
                }
            }
        }
        // Reached for field values 0, 1 and -1. $v0 is not cleared and keeps whatever the
        // comparisons wrote (1, 2 or -1), or its entry value when the field is zero. Only $f0
        // carries the result.
        if (__exit == 0)
        {
            // lui $at, 0x477f
            ctx->SetS32(1, (int)(Sext16(0x477F) << 16));
            // ori $at, $at, 0xff00
            ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 65280UL));
            // mtc1 $at, $f0
            ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
            // jr $ra
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
        // Reached only for a field of exactly 2. OR-ing 0xFFFF into the low half is enough because
        // lui leaves those bits zero: 0x4B7F0000 | 0xFFFF = 0x4B7FFFFF.
        if (__exit == 1)
        {
            // lui $at, 0x4b7f
            ctx->SetS32(1, (int)(Sext16(0x4B7F) << 16));
            // ori $at, $at, 0xffff
            ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 65535UL));
            // mtc1 $at, $f0
            ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
            // jr $ra
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
        // lui $at, 0x3f80
        ctx->SetS32(1, (int)(Sext16(0x3F80) << 16));
        // mtc1 $at, $f0
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Runs five routines in a fixed order. Nothing is reloaded between the calls, so each one
    /// receives whatever registers the previous one left. $ra is spilled because every jal
    /// overwrites it. Each return address is the jal address plus 8, e.g. 0x433A10 + 8 = 0x433A18
    /// (4405784).
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_00433A08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_3A08U, ctx, ram)) return;
        // 00433a08: addiu $sp, $sp, -0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // 00433a0c: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 00433a10: jal 0x4791f0
        ctx->SetU64(31, (ulong)4405784UL);
        // 00433a10: jal 0x4791f0
        // 00433a14: nop
        sub_004791F0(ctx, ram);
        // 00433a18: jal 0x479228
        ctx->SetU64(31, (ulong)4405792UL);
        // 00433a18: jal 0x479228
        // 00433a1c: nop
        sub_00479228(ctx, ram);
        // 00433a20: jal 0x479010
        ctx->SetU64(31, (ulong)4405800UL);
        // 00433a20: jal 0x479010
        // 00433a24: nop
        sub_00479010(ctx, ram);
        // 00433a28: jal 0x4790f0
        ctx->SetU64(31, (ulong)4405808UL);
        // 00433a28: jal 0x4790f0
        // 00433a2c: nop
        sub_004790F0(ctx, ram);
        // 00433a30: jal 0x4791c0
        ctx->SetU64(31, (ulong)4405816UL);
        // 00433a30: jal 0x4791c0
        // 00433a34: nop
        sub_004791C0(ctx, ram);
        // 00433a38: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0)));
        // 00433a3c: addiu $sp, $sp, 0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        // 00433a40: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in $v0 the word at offset 0x388 of $a0 only when $a1 is exactly 6. Any other $a1, 5
    /// included, returns the word at 0x38C. The tests against 5 and 6 reduce to a single check for
    /// 6, because a value equal to 6 is never equal to 5.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_00433A48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_3A48U, ctx, ram)) return;
        // 00433a48: addiu $v0, $zero, 0x5
        ctx->SetS32(2, (int)(0 + 0x5));
        // 00433a4c: bne $a1, $v0
        bool __cond0 = ctx->GetU64(5) != ctx->GetU64(2);
        // 00433a50: addiu $v0, $zero, 0x6
        ctx->SetS32(2, (int)(0 + 0x6));
        // bne $a1, $v0
        if (__cond0 && ctx->GetU64(5) == ctx->GetU64(2))
        {
            // lw $v0, 0x388($a0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 904)));
            // jr $ra
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
        // 00433a54: lw $v0, 0x38c($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 908)));
        // 00433a58: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at offset 0x390 of $a0 in $v0.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_00433A80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_3A80U, ctx, ram)) return;
        // 00433a80: lw $v0, 0x390($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 912)));
        // 00433a84: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        // 00433a88: nop
    }

    /// <summary>
    /// Stores the low 32 bits of $a1 at offset 0x398 of $a0. Nothing is returned.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_00433A88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_3A88U, ctx, ram)) return;
        // 00433a88: sw $a1, 0x398($a0)
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(4) + 920), ctx->GetU32(5));
        // 00433a8c: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        // 00433a90: nop
    }

    /// <summary>
    /// Writes four floats at $a1 describing a box centred on 2048.0f (bits 0x45000000): word 0 =
    /// 2048 - X/2, word 4 = 2048 - Y/2, word 8 = 2048 + X/2, word 12 = 2048 + Y/2. When $a2 is 6, Y
    /// is the signed int at offset 0x39C of $a0 and X is fixed at 640.0f (bits 0x44200000).
    /// Otherwise Y is the signed int at offset 0x1C and X the one at 0x18. The halving multiplies
    /// by 0.5f (bits 0x3F000000). Example: $a2 = 6 and 448 at 0x39C give halves 320 and 224, so the
    /// words are 1728, 1824, 2368, 2272. $a1 must point at 16 writable bytes.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_00433A90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_3A90U, ctx, ram)) return;
        // 00433a90: addiu $v0, $zero, 0x6
        ctx->SetS32(2, (int)(0 + 0x6));
        // 00433a94: beq $a2, $v0
        if (ctx->GetU64(6) == ctx->GetU64(2))
        {
            // lwc1 $f2, 0x39c($a0)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 924)));
            // cvt.s.w $f2, $f2
            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
            // lui $at, 0x4420
            ctx->SetS32(1, (int)(Sext16(0x4420) << 16));
            // mtc1 $at, $f3
            ctx->SetFpuBits(3, (uint)ctx->GetU32(1));
        }
        else
        {
            // 00433a9c: lwc1 $f2, 0x1c($a0)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 28)));
            // 00433aa0: cvt.s.w $f2, $f2
            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
            // 00433aa4: lwc1 $f3, 0x18($a0)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 24)));
            // 00433aa8: cvt.s.w $f3, $f3
            ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
        }
        // 00433aac: lui $at, 0x3f00
        ctx->SetS32(1, (int)(Sext16(0x3F00) << 16));
        // 00433ab0: mtc1 $at, $f0
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        // 00433ab4: lui $at, 0x4500
        ctx->SetS32(1, (int)(Sext16(0x4500) << 16));
        // 00433ab8: mtc1 $at, $f1
        ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
        // 00433abc: mul.s $f2, $f2, $f0
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        // 00433ac0: mul.s $f0, $f3, $f0
        ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        // 00433ac4: add.s $f3, $f2, $f1
        ctx->F[3] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        // 00433ac8: add.s $f4, $f0, $f1
        ctx->F[4] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // 00433acc: sub.s $f0, $f1, $f0
        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        // 00433ad0: sub.s $f1, $f1, $f2
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
        // 00433ad4: swc1 $f3, 0xc($a1)
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(5) + 12), ctx->GetFpuBits(3));
        // 00433ad8: swc1 $f4, 0x8($a1)
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(5) + 8), ctx->GetFpuBits(4));
        // 00433adc: swc1 $f0, 0x0($a1)
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(5) + 0), ctx->GetFpuBits(0));
        // 00433ae0: swc1 $f1, 0x4($a1)
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(5) + 4), ctx->GetFpuBits(1));
        // 00433ae4: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in $f0 the float with bits 0x3FAAAAAB, about 1.3333334f. The lui sets the high half
    /// and the ori fills in the low half 0xAAAB.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_00433B00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_3B00U, ctx, ram)) return;
        // 00433b00: lui $at, 0x3faa
        ctx->SetS32(1, (int)(Sext16(0x3FAA) << 16));
        // 00433b04: ori $at, $at, 0xaaab
        ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 43691UL));
        // 00433b08: mtc1 $at, $f0
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        // 00433b0c: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        // 00433b10: nop
    }

    /// <summary>
    /// Returns 0 in $v0, built as $zero + $zero.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_00433B18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_3B18U, ctx, ram)) return;
        // 00433b18: addu $v0, $zero, $zero
        ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        // 00433b20: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_00433B20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_3B20U, ctx, ram)) return;
        // 00433b20: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        // 00433b28: nop
    }

    /// <summary>
    /// Chains three calls. sub_003BD8E0 runs first. sub_003BFC60 then gets its result in $a0, plus
    /// $a1 = 0x90, $a2 = 0x10, $a3 = 0 and $t0 = 0. Finally sub_00436128 gets that call's result in
    /// $a0. The constant arguments are set only after the first call returns, so the first callee
    /// cannot clobber them. The final $v0 is whatever sub_00436128 leaves.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_00433B28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_3B28U, ctx, ram)) return;
        // 00433b28: addiu $sp, $sp, -0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // 00433b2c: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 00433b30: jal 0x3bd8e0
        ctx->SetU64(31, (ulong)4406072UL);
        // 00433b30: jal 0x3bd8e0
        // 00433b34: nop
        sub_003BD8E0(ctx, ram);
        // 00433b38: addiu $a1, $zero, 0x90
        ctx->SetS32(5, (int)(0 + 0x90));
        // 00433b3c: addiu $a2, $zero, 0x10
        ctx->SetS32(6, (int)(0 + 0x10));
        // 00433b40: addu $a3, $zero, $zero
        ctx->SetU64(7, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        // 00433b44: addu $t0, $zero, $zero
        ctx->SetU64(8, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        // 00433b48: jal 0x3bfc60
        ctx->SetU64(31, (ulong)4406096UL);
        // 00433b48: jal 0x3bfc60
        // 00433b4c: addu $a0, $v0, $zero
        ctx->SetU64(4, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
        // The $a0 copy from $v0 is the delay-slot instruction, so it runs before the call even
        // though it follows the jal in program order.
        sub_003BFC60(ctx, ram);
        // 00433b50: jal 0x436128
        ctx->SetU64(31, (ulong)4406104UL);
        // 00433b50: jal 0x436128
        // 00433b54: addu $a0, $v0, $zero
        ctx->SetU64(4, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
        sub_00436128(ctx, ram);
        // 00433b58: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0)));
        // 00433b5c: addiu $sp, $sp, 0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        // 00433b64: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the pointer stored at offset 0x3A0 of the object in $a0. It makes two indirect calls
    /// through that pointer's entries, with sub_00436240 called in between on the original $a1.
    /// Each entry pair is a signed halfword adjustment followed by a code address: 0x10/0x14 first,
    /// then 0x18/0x1C. The adjustment is added to object + 0x3A0 to form $a0. Before the first
    /// call, $a1 is built as -65536 | 0xFFFF = -1. $s0-$s2 hold the object, object + 0x3A0 and the
    /// original $a1, and are saved and restored as full 128-bit values.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_00433B68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_3B68U, ctx, ram)) return;
        // 00433b68: addiu $sp, $sp, -0x40
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        // 00433b6c: sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 48), ctx->GetVec(16));
        // 00433b70: sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 32), ctx->GetVec(17));
        // 00433b74: addu $s0, $a0, $zero
        ctx->SetU64(16, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
        // 00433b78: sq $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 16), ctx->GetVec(18));
        // 00433b7c: addiu $s1, $s0, 0x3a0
        ctx->SetS32(17, (int)(ctx->GetS32(16) + 928));
        // 00433b80: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 00433b84: addu $s2, $a1, $zero
        ctx->SetU64(18, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
        // 00433b88: lui $a1, 0xffff
        ctx->SetS32(5, (int)(Sext16(0xFFFF) << 16));
        // 00433b8c: lw $v1, 0x3a0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 928)));
        // 00433b90: ori $a1, $a1, 0xffff
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 65535UL));
        // 00433b94: lh $a0, 0x10($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3) + 16)));
        // 00433b98: lw $v0, 0x14($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 20)));
        // 00433b9c: jalr $v0
        ctx->SetU64(31, (ulong)4406180UL);
        // The target is taken from $v0 before the delay-slot add rewrites $a0, matching the order
        // in which jalr reads its register.
        uint __target_addr = (uint)ctx->GetU32(2);
        // 00433b9c: jalr $v0
        // 00433ba0: addu $a0, $s1, $a0
        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__target_addr, ctx, ram);
        // 00433ba4: jal 0x436240
        ctx->SetU64(31, (ulong)4406188UL);
        // 00433ba4: jal 0x436240
        // 00433ba8: addu $a0, $s2, $zero
        ctx->SetU64(4, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
        // The pointer at offset 0x3A0 is read again after this call rather than taken from the
        // earlier $v1.
        sub_00436240(ctx, ram);
        // 00433bac: lw $v1, 0x3a0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 928)));
        // 00433bb0: lh $a0, 0x18($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3) + 24)));
        // 00433bb4: lw $v0, 0x1c($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 28)));
        // 00433bb8: jalr $v0
        ctx->SetU64(31, (ulong)4406208UL);
        // $a1 is not set again here, so the second indirect call receives whatever $a1 the earlier
        // calls left.
        uint ___target_addr = (uint)ctx->GetU32(2);
        // 00433bb8: jalr $v0
        // 00433bbc: addu $a0, $s1, $a0
        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(___target_addr, ctx, ram);
        // 00433bc0: lq $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 48)));
        // 00433bc4: lq $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 32)));
        // 00433bc8: lq $s2, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 16)));
        // 00433bcc: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0)));
        // 00433bd0: addiu $sp, $sp, 0x40
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        // 00433bd4: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Passes $a0 = (0x59 &lt;&lt; 16) + 0x1BF0 = 0x591BF0, $a1 = 0x88 and $a2 = 0x10 to
    /// sub_00412C50. Its $v0 result then becomes $a0 for sub_00437D58.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_00433BD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_3BD8U, ctx, ram)) return;
        // 00433bd8: addiu $sp, $sp, -0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // 00433bdc: lui $a0, 0x59
        ctx->SetS32(4, (int)(Sext16(0x0059) << 16));
        // 00433be0: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 00433be4: addiu $a1, $zero, 0x88
        ctx->SetS32(5, (int)(0 + 0x88));
        // 00433be8: addiu $a2, $zero, 0x10
        ctx->SetS32(6, (int)(0 + 0x10));
        // 00433bec: jal 0x412c50
        ctx->SetU64(31, (ulong)4406260UL);
        // 00433bec: jal 0x412c50
        // 00433bf0: addiu $a0, $a0, 0x1bf0
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 7152));
        // The add that completes $a0 is in the delay slot, so it runs before the call.
        sub_00412C50(ctx, ram);
        // 00433bf4: jal 0x437d58
        ctx->SetU64(31, (ulong)4406268UL);
        // 00433bf4: jal 0x437d58
        // 00433bf8: addu $a0, $v0, $zero
        ctx->SetU64(4, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
        sub_00437D58(ctx, ram);
        // 00433bfc: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0)));
        // 00433c00: addiu $sp, $sp, 0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        // 00433c08: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// The same sequence as sub_00433B68, except that the middle call, made with the original $a1,
    /// goes to sub_00438400.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_00433C08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_3C08U, ctx, ram)) return;
        // 00433c08: addiu $sp, $sp, -0x40
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        // 00433c0c: sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 48), ctx->GetVec(16));
        // 00433c10: sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 32), ctx->GetVec(17));
        // 00433c14: addu $s0, $a0, $zero
        ctx->SetU64(16, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
        // 00433c18: sq $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 16), ctx->GetVec(18));
        // 00433c1c: addiu $s1, $s0, 0x3a0
        ctx->SetS32(17, (int)(ctx->GetS32(16) + 928));
        // 00433c20: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 00433c24: addu $s2, $a1, $zero
        ctx->SetU64(18, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
        // 00433c28: lui $a1, 0xffff
        ctx->SetS32(5, (int)(Sext16(0xFFFF) << 16));
        // 00433c2c: lw $v1, 0x3a0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 928)));
        // 00433c30: ori $a1, $a1, 0xffff
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 65535UL));
        // 00433c34: lh $a0, 0x10($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3) + 16)));
        // 00433c38: lw $v0, 0x14($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 20)));
        // 00433c3c: jalr $v0
        ctx->SetU64(31, (ulong)4406340UL);
        uint __target_addr = (uint)ctx->GetU32(2);
        // 00433c3c: jalr $v0
        // 00433c40: addu $a0, $s1, $a0
        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__target_addr, ctx, ram);
        // 00433c44: jal 0x438400
        ctx->SetU64(31, (ulong)4406348UL);
        // 00433c44: jal 0x438400
        // 00433c48: addu $a0, $s2, $zero
        ctx->SetU64(4, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
        sub_00438400(ctx, ram);
        // 00433c4c: lw $v1, 0x3a0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 928)));
        // 00433c50: lh $a0, 0x18($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3) + 24)));
        // 00433c54: lw $v0, 0x1c($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 28)));
        // 00433c58: jalr $v0
        ctx->SetU64(31, (ulong)4406368UL);
        uint ___target_addr = (uint)ctx->GetU32(2);
        // 00433c58: jalr $v0
        // 00433c5c: addu $a0, $s1, $a0
        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(___target_addr, ctx, ram);
        // 00433c60: lq $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 48)));
        // 00433c64: lq $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 32)));
        // 00433c68: lq $s2, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 16)));
        // 00433c6c: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0)));
        // 00433c70: addiu $sp, $sp, 0x40
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        // 00433c78: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Like sub_00433BD8, but with $a1 = 0x80 and sub_00437A70 as the second routine. Here $a0 =
    /// 0x590000 + (-0x18F0) = 0x58E710. The add immediate is signed, so a low half above 0x7FFF
    /// (0xE710) is reached by a negative offset from a lui value one higher than 0x58.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_00433C78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_3C78U, ctx, ram)) return;
        // 00433c78: addiu $sp, $sp, -0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // 00433c7c: lui $a0, 0x59
        ctx->SetS32(4, (int)(Sext16(0x0059) << 16));
        // 00433c80: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 00433c84: addiu $a1, $zero, 0x80
        ctx->SetS32(5, (int)(0 + 0x80));
        // 00433c88: addiu $a2, $zero, 0x10
        ctx->SetS32(6, (int)(0 + 0x10));
        // 00433c8c: jal 0x412c50
        ctx->SetU64(31, (ulong)4406420UL);
        // 00433c8c: jal 0x412c50
        // 00433c90: addiu $a0, $a0, -0x18f0
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -6384));
        sub_00412C50(ctx, ram);
        // 00433c94: jal 0x437a70
        ctx->SetU64(31, (ulong)4406428UL);
        // 00433c94: jal 0x437a70
        // 00433c98: addu $a0, $v0, $zero
        ctx->SetU64(4, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
        sub_00437A70(ctx, ram);
        // 00433c9c: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0)));
        // 00433ca0: addiu $sp, $sp, 0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        // 00433ca8: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Does nothing but return when $a1 is zero. Otherwise it reads the pointer at offset 0x4C of
    /// $a1 and adds the signed halfword at offset 8 of its target to $a1 to form $a0. It then calls
    /// the code address stored at offset 0xC of that target, with $a1 = 3.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_00433CA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_3CA8U, ctx, ram)) return;
        // 00433ca8: addiu $sp, $sp, -0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // 00433cac: addu $a2, $a1, $zero
        ctx->SetU64(6, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
        // 00433cb0: beq $a2, $zero, 0x433cd0
        bool __cond0 = ctx->GetU64(6) == ctx->GetU64(0);
        // 00433cb4: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // The $ra save sits in the branch delay slot, so it runs whether or not the branch is
        // taken, and the restore below always reads a stored value.
        if (!__cond0)
        {
            // 00433cb8: lw $v0, 0x4c($a2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(6) + 76)));
            // 00433cbc: addiu $a1, $zero, 0x3
            ctx->SetS32(5, (int)(0 + 0x3));
            // 00433cc0: lh $a0, 0x8($v0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(2) + 8)));
            // 00433cc4: lw $v1, 0xc($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2) + 12)));
            // 00433cc8: jalr $v1
            ctx->SetU64(31, (ulong)4406480UL);
            // $a2 keeps the original $a1, which is needed because $a1 has already been set to 3.
            // The target is read from $v1 before the delay-slot add rewrites $a0.
            uint __target_addr = (uint)ctx->GetU32(3);
            // 00433cc8: jalr $v1
            // 00433ccc: addu $a0, $a2, $a0
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__target_addr, ctx, ram);
        }
        // 00433cd0: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0)));
        // 00433cd4: addiu $sp, $sp, 0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        // 00433cdc: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Same chain as sub_00433B28: sub_003BD250, then sub_003BFC60 with $a1 = 0x44, $a2 = 0x10 and
    /// $a3 = $t0 = 0, then sub_00436CB0 on that result.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_00433CE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_3CE0U, ctx, ram)) return;
        // 00433ce0: addiu $sp, $sp, -0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // 00433ce4: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 00433ce8: jal 0x3bd250
        ctx->SetU64(31, (ulong)4406512UL);
        // 00433ce8: jal 0x3bd250
        // 00433cec: nop
        sub_003BD250(ctx, ram);
        // 00433cf0: addiu $a1, $zero, 0x44
        ctx->SetS32(5, (int)(0 + 0x44));
        // 00433cf4: addiu $a2, $zero, 0x10
        ctx->SetS32(6, (int)(0 + 0x10));
        // 00433cf8: addu $a3, $zero, $zero
        ctx->SetU64(7, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        // 00433cfc: addu $t0, $zero, $zero
        ctx->SetU64(8, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        // 00433d00: jal 0x3bfc60
        ctx->SetU64(31, (ulong)4406536UL);
        // 00433d00: jal 0x3bfc60
        // 00433d04: addu $a0, $v0, $zero
        ctx->SetU64(4, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
        sub_003BFC60(ctx, ram);
        // 00433d08: jal 0x436cb0
        ctx->SetU64(31, (ulong)4406544UL);
        // 00433d08: jal 0x436cb0
        // 00433d0c: addu $a0, $v0, $zero
        ctx->SetU64(4, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
        sub_00436CB0(ctx, ram);
        // 00433d10: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0)));
        // 00433d14: addiu $sp, $sp, 0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        // 00433d20: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_00433CA8, except that the pointer is read from offset 0x20 of $a1.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_00433D20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_3D20U, ctx, ram)) return;
        // 00433d20: addiu $sp, $sp, -0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // 00433d24: addu $a2, $a1, $zero
        ctx->SetU64(6, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
        // 00433d28: beq $a2, $zero, 0x433d48
        bool __cond0 = ctx->GetU64(6) == ctx->GetU64(0);
        // 00433d2c: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0), ctx->GetU64(31));
        if (!__cond0)
        {
            // 00433d30: lw $v0, 0x20($a2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(6) + 32)));
            // 00433d34: addiu $a1, $zero, 0x3
            ctx->SetS32(5, (int)(0 + 0x3));
            // 00433d38: lh $a0, 0x8($v0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(2) + 8)));
            // 00433d3c: lw $v1, 0xc($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2) + 12)));
            // 00433d40: jalr $v1
            ctx->SetU64(31, (ulong)4406600UL);
            uint __target_addr = (uint)ctx->GetU32(3);
            // 00433d40: jalr $v1
            // 00433d44: addu $a0, $a2, $a0
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__target_addr, ctx, ram);
        }
        // 00433d48: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0)));
        // 00433d4c: addiu $sp, $sp, 0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        // 00433d54: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_004060C8 only when $a1 is nonzero, passing the incoming $a0 and $a1 unchanged. A
    /// zero $a1 returns without the call and leaves $v0 as it was on entry.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "PS2 stack pointer management + unused relocation/argument GPR writes intentional")]
    public static void sub_00433D58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x43_3D58U, ctx, ram)) return;
        // 00433d58: addiu $sp, $sp, -0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // 00433d5c: beq $a1, $zero, 0x433d70
        bool __cond0 = ctx->GetU64(5) == ctx->GetU64(0);
        // 00433d60: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0), ctx->GetU64(31));
        if (!__cond0)
        {
            // 00433d64: jal 0x4060c8
            ctx->SetU64(31, (ulong)4406636UL);
            // 00433d64: jal 0x4060c8
            // 00433d68: nop
            sub_004060C8(ctx, ram);
        }
        // 00433d70: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0)));
        // 00433d74: addiu $sp, $sp, 0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        // 00433d7c: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
