using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    // function: sub_0045ECF8
    // prototype: unknown (args: $a0, $a1, $a2)
    // frame=0xC0
    // calls: sub_004642F8, sub_00464350
    public static unsafe void sub_0045ECF8(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true, the routine leaves before the frame is built, so nothing
        // is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x0045ECF8U, ctx, ram)) return;
        // The frame is 192 bytes. $s0–$s8 are saved as 128-bit values at 48–176 and $ra at 32;
        // sp+24 and sp+28 hold the sub_004642F8 results, sp+16 and sp+20 are out-slots, and
        // sp+0..3 is pixel scratch.
        ctx->SetS32(29, ctx->GetS32(29) + -192); // addiu $sp,$sp,-192
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(18)); // sq $s2,144($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(19)); // sq $s3,128($sp)
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0)); // addu $s2,$a2,$zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(21)); // sq $s5,96($sp)
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); // addu $s3,$a0,$zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetVec(16)); // sq $s0,176($sp)
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0)); // addu $s5,$a1,$zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(17)); // sq $s1,160($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(20)); // sq $s4,112($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(22)); // sq $s6,80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(23)); // sq $s7,64($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(30)); // sq $s8,48($sp)
        // The routine returns 0 without touching either object if the source or destination is
        // null, if byte 24 of either equals 143, or if byte 26 of either is not 32.
        bool __cond0 = ctx->GetU64(19) == ctx->GetU64(0); // beq $s3,$zero (taken when $s3 == $zero)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU64(31)); // sd $ra,32($sp)
        if (!__cond0) {
            bool __cond1 = ctx->GetU64(21) == ctx->GetU64(0); // beq $s5,$zero (taken when $s5 == $zero)
            // $v1 = 143 serves both byte-24 tests. Later $v1 holds the source's byte 26, which
            // must be 32, and the destination's byte 26 must match it.
            ctx->SetS32(3, 143); // addiu $v1,$zero,143
            if (!__cond1) {
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 24U)); // lbu $v0,24($s3)
                bool __cond2 = ctx->GetU64(2) == ctx->GetU64(3); // beq $v0,$v1 (taken when $v0 == $v1)
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $v0,$zero,$zero
                if (__cond2) goto L6;
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 24U)); // lbu $v0,24($s5)
                bool __cond3 = ctx->GetU64(2) == ctx->GetU64(3); // beq $v0,$v1 (taken when $v0 == $v1)
                ctx->SetS32(2, 32); // addiu $v0,$zero,32
                if (!__cond3) {
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 26U)); // lbu $v1,26($s3)
                    bool __cond4 = ctx->GetU64(3) != ctx->GetU64(2); // bne $v1,$v0 (taken when $v1 != $v0)
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $v0,$zero,$zero
                    if (__cond4) goto L6;
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 26U)); // lbu $v0,26($s5)
                    if (ctx->GetU64(2) == ctx->GetU64(3)) goto L0;
                }
            }
        }
        // Every rejection arrives here with $v0 = 0 and leaves through the register restore at L6.
        int cond5 = 1; // b
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $v0,$zero,$zero
        if (cond5 != 0) goto L6;
    L0:
        ctx->SetU64(31, 0x0045ED7Cul); // jal 004642f8
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // addu $a0,$s3,$zero
        RecompiledFunctions.sub_004642F8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24U, ctx->GetU32(2)); // sw $v0,24($sp)
        ctx->SetU64(31, 0x0045ED88ul); // jal 004642f8
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0)); // addu $a0,$s5,$zero
        RecompiledFunctions.sub_004642F8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28U, ctx->GetU32(2)); // sw $v0,28($sp)
        ctx->SetS32(5, 1); // addiu $a1,$zero,1
        // The table pointer sits at word 36 of the object. The signed halfword at +56 is added to
        // the object address to form the first argument, and the word at +60 is the call target.
        // The source gets $a1 = 1 and the destination gets $a1 = 2.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36U)); // lw $v1,36($s3)
        ctx->SetZ32(20, Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 16U)); // lhu $s4,16($s3)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56U)); // lh $a0,56($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60U)); // lw $v0,60($v1)
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4)); // addu $a0,$a0,$s3
        ctx->SetZ32(22, Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 18U)); // lhu $s6,18($s3)
        uint calleePtr6 = ctx->GetU32(2); // jalr $v0
        ctx->SetU64(31, 0x0045EDB0ul); // $ra for jalr
        ctx->SetZ32(30, Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 16U)); // lhu $s8,16($s5)
        RuntimeDispatcher.CallIndirect(calleePtr6, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36U)); // lw $v1,36($s3)
        // $s0 and $s1 point at sp+16 and sp+20, which are passed as the third and fourth
        // arguments. The destination call reuses both slots, and nothing in this routine reads
        // them.
        ctx->SetS32(16, ctx->GetS32(29) + 16); // addiu $s0,$sp,16
        ctx->SetS32(17, ctx->GetS32(29) + 20); // addiu $s1,$sp,20
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a2,$s0,$zero
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64U)); // lh $a0,64($v1)
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a3,$s1,$zero
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68U)); // lw $v0,68($v1)
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a1,$zero,$zero
        uint calleePtr7 = ctx->GetU32(2); // jalr $v0
        ctx->SetU64(31, 0x0045EDD8ul); // $ra for jalr
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4)); // addu $a0,$a0,$s3
        RuntimeDispatcher.CallIndirect(calleePtr7, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 36U)); // lw $v1,36($s5)
        // $s7 becomes the base address the copy reads from. The same +64/+68 entry gives the
        // destination base kept in $t5 below.
        ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0)); // addu $s7,$v0,$zero
        ctx->SetS32(5, 2); // addiu $a1,$zero,2
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56U)); // lh $a0,56($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60U)); // lw $v0,60($v1)
        uint calleePtr8 = ctx->GetU32(2); // jalr $v0
        ctx->SetU64(31, 0x0045EDF4ul); // $ra for jalr
        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4)); // addu $a0,$a0,$s5
        RuntimeDispatcher.CallIndirect(calleePtr8, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 36U)); // lw $v1,36($s5)
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a2,$s0,$zero
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a3,$s1,$zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a1,$zero,$zero
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64U)); // lh $a0,64($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68U)); // lw $v0,68($v1)
        uint calleePtr9 = ctx->GetU32(2); // jalr $v0
        ctx->SetU64(31, 0x0045EE14ul); // $ra for jalr
        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4)); // addu $a0,$a0,$s5
        RuntimeDispatcher.CallIndirect(calleePtr9, ctx, ram);
        // A non-null $s2 selects per-channel scaling with floats read through it. A null $s2
        // selects a plain row copy.
        bool __cond10 = ctx->GetU64(18) == ctx->GetU64(0); // beq $s2,$zero (taken when $s2 == $zero)
        ctx->SetU64(13, ctx->GetU64(2) + ctx->GetU64(0)); // addu $t5,$v0,$zero
        if (!__cond10) {
            // With zero rows the copy is skipped, but both objects are still released and the
            // routine returns 1.
            bool __cond11 = ctx->GetU64(22) == ctx->GetU64(0); // beq $s6,$zero (taken when $s6 == $zero)
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0)); // addu $t2,$zero,$zero
            if (__cond11) goto L4;
            // $t1 holds row × $s4 for the current row. It starts at 0 here and is recomputed at
            // the loop bottom from the row index after the increment.
            long prod12 = (long)ctx->GetS32(10) * (long)ctx->GetS32(20); // mult $t2,$s4
            ctx->LO = (ulong)(int)prod12; ctx->HI = (ulong)(int)(prod12 >> 32);
            ctx->SetS32(9, (int)prod12); // mflo $t1
            bool __cond16;
            do {
                // The product is taken before $t2 is incremented, so it is the current row's
                // destination offset in pixels.
                long prod13 = (long)ctx->GetS32(10) * (long)ctx->GetS32(30); // mult $t2,$s8
                ctx->LO = (ulong)(int)prod13; ctx->HI = (ulong)(int)(prod13 >> 32);
                ctx->SetS32(2, (int)prod13); // mflo $v0
                ctx->SetS32(10, ctx->GetS32(10) + 1); // addiu $t2,$t2,1
                bool __cond14 = ctx->GetU64(20) == ctx->GetU64(0); // beq $s4,$zero (taken when $s4 == $zero)
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // addu $t0,$zero,$zero
                if (!__cond14) {
                    // Source rows are packed at $s4 pixels of 4 bytes each, while destination rows
                    // step by the destination's own width $s8. Example: with $s4 = 320 and $s8 =
                    // 512, row 2 starts 2560 bytes into the source and 4096 bytes into the
                    // destination. Only $s4 pixels are written per row, and only the source's row
                    // count $s6 is used.
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2); // sll $v0,$v0,2
                    ctx->SetS32(3, (int)ctx->GetU32(9) << 2); // sll $v1,$t1,2
                    ctx->SetS32(7, ctx->GetS32(2) + ctx->GetS32(13)); // addu $a3,$v0,$t5
                    ctx->SetS32(9, ctx->GetS32(3) + ctx->GetS32(23)); // addu $t1,$v1,$s7
                    ctx->SetS32(12, 0x00FF0000); // lui $t4,0x00FF
                    ctx->SetS32(11, -0x01000000); // lui $t3,0xFF00
                    bool __cond15;
                    do {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9))); // lw $a0,0($t1)
                        ctx->SetS32(8, ctx->GetS32(8) + 1); // addiu $t0,$t0,1
                        // The float at offset 0 of $s2 scales bits 16–23, offset 4 scales bits
                        // 8–15, and offset 8 scales bits 0–7. All three are reloaded for every
                        // pixel.
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))); // lwc1 $f1,0($s2)
                        ctx->SetS32(9, ctx->GetS32(9) + 4); // addiu $t1,$t1,4
                        ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(12)); // and $v0,$a0,$t4
                        ctx->SetU64(3, ctx->GetU64(4) & 0xFF00ul); // andi $v1,$a0,0xFF00
                        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 16); // srl $v0,$v0,16
                        ctx->SetS32(3, (int)ctx->GetU32(3) >>> 8); // srl $v1,$v1,8
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2U, (byte)ctx->GetU32(2)); // sb $v0,2($sp)
                        ctx->SetU64(5, ctx->GetU64(4) & ctx->GetU64(11)); // and $a1,$a0,$t3
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1U, (byte)ctx->GetU32(3)); // sb $v1,1($sp)
                        ctx->SetS32(5, (int)ctx->GetU32(5) >>> 24); // srl $a1,$a1,24
                        ctx->SetU64(3, ctx->GetU64(2) & 0xFFul); // andi $v1,$v0,0xFF
                        // Stack bytes 0–3 are scratch for splitting and rebuilding one pixel.
                        // Nothing stored there outlives a single pass.
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(4)); // sb $a0,0($sp)
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1U)); // lbu $v0,1($sp)
                        ctx->SetFpuBits(0, ctx->GetU32(3)); // mtc1 $v1,$f0
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0)); // cvt.s.w $f0,$f0
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4U)); // lwc1 $f3,4($s2)
                        ctx->SetU64(4, ctx->GetU64(4) & 0xFFul); // andi $a0,$a0,0xFF
                        ctx->SetFpuBits(2, ctx->GetU32(2)); // mtc1 $v0,$f2
                        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2)); // cvt.s.w $f2,$f2
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U)); // lwc1 $f4,8($s2)
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); // mul.s $f0,$f0,$f1
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 3U, (byte)ctx->GetU32(5)); // sb $a1,3($sp)
                        ctx->SetFpuBits(1, ctx->GetU32(4)); // mtc1 $a0,$f1
                        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1)); // cvt.s.w $f1,$f1
                        // The test comes after $t0 is incremented, so the inner loop runs exactly
                        // $s4 times. The zero test on $s4 above keeps this do-while from running
                        // when a row has no pixels.
                        ctx->SetU64(6, (ulong)(ctx->GetU64(8) < ctx->GetU64(20) ? 1 : 0)); // sltu $a2,$t0,$s4
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]); // mul.s $f2,$f2,$f3
                        ctx->SetFpuBits(3, (uint)Ps2Float.CvtWS(ctx->F[0])); // cvt.w.s $f3,$f0
                        ctx->SetS32(2, (int)ctx->GetFpuBits(3)); // mfc1 $v0,$f3
                        ctx->SetU64(3, ctx->GetU64(5) & 0xFFul); // andi $v1,$a1,0xFF
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]); // mul.s $f1,$f1,$f4
                        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2])); // cvt.w.s $f0,$f2
                        ctx->SetS32(4, (int)ctx->GetFpuBits(0)); // mfc1 $a0,$f0
                        ctx->SetS32(3, (int)ctx->GetU32(3) << 24); // sll $v1,$v1,24
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2U, (byte)ctx->GetU32(2)); // sb $v0,2($sp)
                        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1])); // cvt.w.s $f0,$f1
                        ctx->SetS32(5, (int)ctx->GetFpuBits(0)); // mfc1 $a1,$f0
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1U, (byte)ctx->GetU32(4)); // sb $a0,1($sp)
                        // Only the bits 16–23 result is reread through the scratch byte, which
                        // truncates it to 8 bits. The other two results get the same truncation
                        // from the 0xFF masks.
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 2U)); // lbu $v0,2($sp)
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(5)); // sb $a1,0($sp)
                        ctx->SetU64(4, ctx->GetU64(4) & 0xFFul); // andi $a0,$a0,0xFF
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 16); // sll $v0,$v0,16
                        ctx->SetS32(4, (int)ctx->GetU32(4) << 8); // sll $a0,$a0,8
                        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2)); // or $v1,$v1,$v0
                        ctx->SetU64(5, ctx->GetU64(5) & 0xFFul); // andi $a1,$a1,0xFF
                        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4)); // or $v1,$v1,$a0
                        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(5)); // or $v1,$v1,$a1
                        // Each scaled channel keeps only its low 8 bits, so results above 255 wrap
                        // instead of clamping: 200 × 1.5 = 300 is stored as 44. The top byte (bits
                        // 24–31) is put back unchanged.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), (uint)ctx->GetU32(3)); // sw $v1,0($a3)
                        __cond15 = ctx->GetU64(6) != ctx->GetU64(0); // bne $a2,$zero (taken when $a2 != $zero)
                        ctx->SetS32(7, ctx->GetS32(7) + 4); // addiu $a3,$a3,4
                    } while (__cond15);
                }
                ctx->SetU64(2, (ulong)(ctx->GetU64(10) < ctx->GetU64(22) ? 1 : 0)); // sltu $v0,$t2,$s6
                __cond16 = ctx->GetU64(2) != ctx->GetU64(0); // bne $v0,$zero (taken when $v0 != $zero)
                long prod17 = (long)ctx->GetS32(10) * (long)ctx->GetS32(20); // mult $t2,$s4
                ctx->LO = (ulong)(int)prod17; ctx->HI = (ulong)(int)(prod17 >> 32);
                ctx->SetS32(9, (int)prod17); // mflo $t1
            } while (__cond16);
            // The destination's table pointer is loaded here so the scaled path can join the
            // release sequence at L5, past the identical load at L4.
            int cond18 = 1; // b
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 36U)); // lw $v0,36($s5)
            if (cond18 != 0) goto L5;
        }
        bool __cond19 = ctx->GetU64(22) == ctx->GetU64(0); // beq $s6,$zero (taken when $s6 == $zero)
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0)); // addu $t2,$zero,$zero
        if (!__cond19) {
            // This is the row length in bytes: 320 pixels give 1280.
            ctx->SetS32(7, (int)ctx->GetU32(20) << 2); // sll $a3,$s4,2
            long prod20 = (long)ctx->GetS32(10) * (long)ctx->GetS32(30); // mult $t2,$s8
            ctx->LO = (ulong)(int)prod20; ctx->HI = (ulong)(int)(prod20 >> 32);
            ctx->SetS32(2, (int)prod20); // mflo $v0
            bool __cond26;
            do {
                long prod21 = (long)ctx->GetS32(10) * (long)ctx->GetS32(20); // mult $t2,$s4
                ctx->LO = (ulong)(int)prod21; ctx->HI = (ulong)(int)(prod21 >> 32);
                ctx->SetS32(9, (int)prod21); // mflo $t1
                ctx->SetS32(10, ctx->GetS32(10) + 1); // addiu $t2,$t2,1
                ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0)); // addu $a1,$a3,$zero
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2); // sll $v0,$v0,2
                ctx->SetS32(9, (int)ctx->GetU32(9) << 2); // sll $t1,$t1,2
                ctx->SetS32(4, ctx->GetS32(13) + ctx->GetS32(2)); // addu $a0,$t5,$v0
                bool __cond22 = ctx->GetU64(5) == ctx->GetU64(0); // beq $a1,$zero (taken when $a1 == $zero)
                ctx->SetS32(3, ctx->GetS32(23) + ctx->GetS32(9)); // addu $v1,$s7,$t1
                if (!__cond22) {
                    // The word copy is used only when both row starts are 4-byte aligned;
                    // otherwise the same bytes move one at a time. The length is always a multiple
                    // of 4, so the word loop runs $s4 times.
                    ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(3)); // or $v0,$a0,$v1
                    ctx->SetU64(2, ctx->GetU64(2) & 3ul); // andi $v0,$v0,3
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(5, (int)ctx->GetU32(5) >>> 2); // srl $a1,$a1,2
                        bool __cond23;
                        do {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw $v0,0($v1)
                            ctx->SetS32(5, ctx->GetS32(5) + -1); // addiu $a1,$a1,-1
                            ctx->SetS32(3, ctx->GetS32(3) + 4); // addiu $v1,$v1,4
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)ctx->GetU32(2)); // sw $v0,0($a0)
                            __cond23 = ctx->GetU64(5) != ctx->GetU64(0); // bne $a1,$zero (taken when $a1 != $zero)
                            ctx->SetS32(4, ctx->GetS32(4) + 4); // addiu $a0,$a0,4
                        } while (__cond23);
                        int cond24 = 1; // b
                        // This jumps to L3, skipping a second identical row-count comparison.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(10) < ctx->GetU64(22) ? 1 : 0)); // sltu $v0,$t2,$s6
                        if (cond24 != 0) goto L3;
                    } else {
                        bool __cond25;
                        do {
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))); // lbu $v0,0($v1)
                            ctx->SetS32(5, ctx->GetS32(5) + -1); // addiu $a1,$a1,-1
                            ctx->SetS32(3, ctx->GetS32(3) + 1); // addiu $v1,$v1,1
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2)); // sb $v0,0($a0)
                            __cond25 = ctx->GetU64(5) != ctx->GetU64(0); // bne $a1,$zero (taken when $a1 != $zero)
                            ctx->SetS32(4, ctx->GetS32(4) + 1); // addiu $a0,$a0,1
                        } while (__cond25);
                    }
                }
                ctx->SetU64(2, (ulong)(ctx->GetU64(10) < ctx->GetU64(22) ? 1 : 0)); // sltu $v0,$t2,$s6
            L3:
                __cond26 = ctx->GetU64(2) != ctx->GetU64(0); // bne $v0,$zero (taken when $v0 != $zero)
                long prod27 = (long)ctx->GetS32(10) * (long)ctx->GetS32(30); // mult $t2,$s8
                ctx->LO = (ulong)(int)prod27; ctx->HI = (ulong)(int)(prod27 >> 32);
                ctx->SetS32(2, (int)prod27); // mflo $v0
            } while (__cond26);
        }
    L4:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 36U)); // lw $v0,36($s5)
    L5:
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112U)); // lh $a0,112($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116U)); // lw $v1,116($v0)
        uint calleePtr28 = ctx->GetU32(3); // jalr $v1
        ctx->SetU64(31, 0x0045EFE0ul); // $ra for jalr
        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4)); // addu $a0,$a0,$s5
        RuntimeDispatcher.CallIndirect(calleePtr28, ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28U)); // lw $a1,28($sp)
        ctx->SetU64(31, 0x0045EFECul); // jal 00464350
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0)); // addu $a0,$s5,$zero
        RecompiledFunctions.sub_00464350(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36U)); // lw $v0,36($s3)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112U)); // lh $a0,112($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116U)); // lw $v1,116($v0)
        uint calleePtr29 = ctx->GetU32(3); // jalr $v1
        ctx->SetU64(31, 0x0045F000ul); // $ra for jalr
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4)); // addu $a0,$a0,$s3
        RuntimeDispatcher.CallIndirect(calleePtr29, ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24U)); // lw $a1,24($sp)
        ctx->SetU64(31, 0x0045F00Cul); // jal 00464350
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // addu $a0,$s3,$zero
        RecompiledFunctions.sub_00464350(ctx, ram);
        // This point is reached only after the format checks pass, so 1 means the copy path ran,
        // including the zero-row case.
        ctx->SetS32(2, 1); // addiu $v0,$zero,1
    L6:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U)); // lq $s0,176($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U)); // lq $s1,160($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U)); // lq $s2,144($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U)); // lq $s3,128($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U)); // lq $s4,112($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U)); // lq $s5,96($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U)); // lq $s6,80($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U)); // lq $s7,64($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U)); // lq $s8,48($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32U)); // ld $ra,32($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 192); // addiu $sp,$sp,192
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }
}
