using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_003FDD20 @ 0x003FDD20
    // Frame: 256 bytes
    // Calls: 1 unique targets
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_003FDD20(CpuContext* ctx, byte* ram)
    {
        // Returns 0 in $v0 unless bit 4 of the word at +16 of $a0 is set and bit 5 is clear; in
        // that case it returns 1 if any triangle test hit, else 0. When CheckEntry returns true,
        // the whole body is skipped, including the stack adjustment, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x003FDD20u, ctx, ram)) return;
        // Prologue: sub $sp, $sp, 256
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF00u));
        // sq $s4, 160($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0u, ctx->GetVec(20));
        // sq $s8, 96($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(30));
        
        // or $s4, $t3, $zero
        ctx->SetU64(20, ctx->GetU64(11) + ctx->GetU64(0));
        // sq $s0, 224($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xE0u, ctx->GetVec(16));
        // or $s8, $zero, $zero
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        // sq $s1, 208($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xD0u, ctx->GetVec(17));
        // sq $s2, 192($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0u, ctx->GetVec(18));
        // sq $s3, 176($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0u, ctx->GetVec(19));
        // sq $s5, 144($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetVec(21));
        // sq $s6, 128($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(22));
        // sq $s7, 112($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(23));
        // sd $ra, 80($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetU64(31));
        // swc1 $f20, 240($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xF0u, ctx->GetFpuBits(20));
        // lw $v0, 16($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x10u));
        // sw $a2, 48($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU32(6));
        // sra $v1, $v0, 5
        ctx->SetS32(3, ctx->GetS32(2) >> 5);
        // sw $a3, 52($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x34u, ctx->GetU32(7));
        // sra $v0, $v0, 4
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        // sw $t0, 56($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x38u, ctx->GetU32(8));
        // sw $t1, 60($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x3Cu, ctx->GetU32(9));
        // andi $v0, $v0, 1
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        // sw $t2, 64($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetU32(10));
        // beqz $v0, $L_003fddf4
        bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
        // andi $v1, $v1, 1
        ctx->SetU64(3, ctx->GetU64(3) & 1UL);

        // With bit 4 clear, $v0 already holds that bit, 0, and is returned as it is.
        if (!_cond)
        {
            // bnez $v1, $L_003fde40 (ERET)
            bool _cond_1 = !(ctx->GetU64(3) == ctx->GetU64(0));
            // or $v0, $s8, $zero
            ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));

            // With bit 5 set, $s8 is returned, still 0. Otherwise $s6 takes the record count at
            // +44 of $a1, and $a1 takes the record base at +0.
            if (!_cond_1)
            {
                // lw $s6, 44($a1)
                ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x2Cu));
                // addiu $v0, $zero, 2
                ctx->SetS32(2, 2);
                // lw $a1, 0($a1)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // addiu $v1, $zero, -1
                ctx->SetS32(3, -1);
                // addiu $v0, $v0, -1
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                // $L_003fde30:
                bool _cond_2;
                // This countdown runs three times and changes only $v0, which the next load
                // replaces.
                do
                {
                    // bne $v0, $v1, $L_003fde30
                    _cond_2 = !(ctx->GetU64(2) == ctx->GetU64(3));
                    // addiu $v0, $v0, -1
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                } while (_cond_2);
                // lh $v0, 0($a1)
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                // addiu $s3, $zero, 2
                ctx->SetS32(19, 2);
                // lui $at, 14720
                ctx->SetS32(1, unchecked((int)0x3980u << 16));
                // mtc1 $at, $f1
                ctx->SetFpuBits(1, ctx->GetU32(1));
                // slt $v1, $s3, $s6
                ctx->SetU64(3, (ulong)(ctx->GetU64(19) < ctx->GetU64(22) ? 1 : 0));
                // mtc1 $v0, $f0
                ctx->SetFpuBits(0, ctx->GetU32(2));
                // cvt.s.w $f0, $f0
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                // mul.s $f0, $f0, $f1
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                // swc1 $f0, 0($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                // lh $v0, 2($a1)
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x2u));
                // mtc1 $v0, $f0
                ctx->SetFpuBits(0, ctx->GetU32(2));
                // cvt.s.w $f0, $f0
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                // mul.s $f0, $f0, $f1
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                // swc1 $f0, 4($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4u, ctx->GetFpuBits(0));
                // lh $v0, 4($a1)
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x4u));
                // mtc1 $v0, $f0
                ctx->SetFpuBits(0, ctx->GetU32(2));
                // cvt.s.w $f0, $f0
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                // mul.s $f0, $f0, $f1
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                // swc1 $f0, 8($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8u, ctx->GetFpuBits(0));
                // lh $v0, 8($a1)
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x8u));
                // mtc1 $v0, $f0
                ctx->SetFpuBits(0, ctx->GetU32(2));
                // cvt.s.w $f0, $f0
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                // mul.s $f0, $f0, $f1
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                // swc1 $f0, 12($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xCu, ctx->GetFpuBits(0));
                // lh $v0, 10($a1)
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0xAu));
                // mtc1 $v0, $f0
                ctx->SetFpuBits(0, ctx->GetU32(2));
                // cvt.s.w $f0, $f0
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                // mul.s $f0, $f0, $f1
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                // swc1 $f0, 16($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetFpuBits(0));
                // lh $v0, 12($a1)
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0xCu));
                // mtc1 $v0, $f0
                ctx->SetFpuBits(0, ctx->GetU32(2));
                // cvt.s.w $f0, $f0
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                // mul.s $f0, $f0, $f1
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);

                // beqz $v1, $L_003fdd98
                bool _cond_3 = ctx->GetU64(3) == ctx->GetU64(0);
                // swc1 $f0, 20($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14u, ctx->GetFpuBits(0));

                // With 2 or fewer records, only the first two vertices are loaded and 0 is
                // returned. The scale, bit pattern 0x39800000 = 2^-12, moves into $f20, which this
                // function saves and restores, because it is used again after every call. For
                // example, a coordinate of 4096 becomes 1.0 and -2048 becomes -0.5.
                if (!_cond_3)
                {
                    // mov.s $f20, $f1
                    ctx->SetFpuBits(20, ctx->GetFpuBits(1));
                    // addiu $s0, $a1, 16
                    ctx->SetS32(16, ctx->GetS32(5) + 16);
                    // addiu $s1, $zero, 3
                    ctx->SetS32(17, 3);
                    // addiu $s5, $zero, 12
                    ctx->SetS32(21, 12);
                    // addiu $s7, $sp, 4
                    ctx->SetS32(23, ctx->GetS32(29) + 4);
                    // $L_003fdb28:
                    bool _cond_4;
                    // Each pass handles one 8-byte record at $s0, with the index in $s3 starting
                    // at 2. Its scaled x, y and z go into a ring of three 12-byte slots at
                    // sp+0..35, chosen by index % 3. For example, index 5 lands at sp+24, and its
                    // two predecessors sit at sp+0 ((5-2) % 3 = 0) and sp+12.
                    do
                    {
                        // divu $s3, $s1
                        uint dividend = ctx->GetU32(19);
                        uint divisor = ctx->GetU32(17);
                        
                        // The divisor is $s1, set to 3 before the loop. For a zero divisor, LO
                        // becomes all ones and HI the dividend, and break code 7 is raised after
                        // both are written.
                        if (divisor == 0) {
                            ctx->LO = 0xFFFFFFFFFFFFFFFFUL;
                            ctx->HI = (ulong)(int)dividend;
                        } else {
                            ctx->LO = (ulong)(int)(dividend / divisor);
                            ctx->HI = (ulong)(int)(dividend % divisor);
                        }
                        
                        if (ctx->GetU64(17) == ctx->GetU64(0)) {
                            RuntimeDispatcher.Break(ctx, ram, 7);
                        }
                        // lh $v0, 0($s0)
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                        // addiu $a0, $sp, 8
                        ctx->SetS32(4, ctx->GetS32(29) + 8);
                        // mtc1 $v0, $f0
                        ctx->SetFpuBits(0, ctx->GetU32(2));
                        // cvt.s.w $f0, $f0
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        // mul.s $f0, $f0, $f20
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                        // mfhi $v1
                        ctx->SetU64(3, ctx->HI);
                        // mult $v1, $s5
                        long p = (long)ctx->GetS32(3) * (long)ctx->GetS32(21);
                        // mult overwrites HI, so the slot number had to be taken with mfhi before
                        // it. LO and HI get the product's low and high 32 bits, each
                        // sign-extended.
                        ctx->LO = (ulong)(int)p;
                        ctx->HI = (ulong)(int)(p >> 32);
                        // mflo $v1
                        ctx->SetS32(3, (int)p);
                        // addu $t0, $sp, $v1
                        ctx->SetS32(8, ctx->GetS32(29) + ctx->GetS32(3));
                        // addu $a1, $s7, $v1
                        ctx->SetS32(5, ctx->GetS32(23) + ctx->GetS32(3));
                        // swc1 $f0, 0($t0)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetFpuBits(0));
                        // addu $a0, $a0, $v1
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                        // lh $v0, 2($s0)
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x2u));
                        // mtc1 $v0, $f0
                        ctx->SetFpuBits(0, ctx->GetU32(2));
                        // cvt.s.w $f0, $f0
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        // mul.s $f0, $f0, $f20
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                        // swc1 $f0, 0($a1)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));
                        // lh $v0, 4($s0)
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x4u));
                        // mtc1 $v0, $f0
                        ctx->SetFpuBits(0, ctx->GetU32(2));
                        // cvt.s.w $f0, $f0
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        // mul.s $f0, $f0, $f20
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                        // swc1 $f0, 0($a0)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(0));
                        // lh $s2, 6($s0)
                        ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x6u));
                        // andi $v0, $s2, 0x8000
                        ctx->SetU64(2, ctx->GetU64(18) & 1UL << 15);
                        // bnel $v0, $zero, $L_003fdd7c
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                            // Delay slot of the branch-likely, run only when bit 15 of the fourth
                            // halfword is set. Such a record still fills its ring slot, but no
                            // triangle ending at it is tested.
                            ctx->SetS32(19, ctx->GetS32(19) + 1);
                        } else {
                            // addiu $v0, $s3, -2
                            ctx->SetS32(2, ctx->GetS32(19) + -2);
                            // addiu $v1, $s3, -1
                            ctx->SetS32(3, ctx->GetS32(19) + -1);
                            // divu $v0, $s1
                            uint dividend_1 = (uint)ctx->GetS32(2);
                            // Same division rule as above, here for index-2.
                            uint divisor_1 = ctx->GetU32(17);
                            
                            if (divisor_1 == 0) {
                                ctx->LO = 0xFFFFFFFFFFFFFFFFUL;
                                ctx->HI = (ulong)(int)dividend_1;
                            } else {
                                ctx->LO = (ulong)(int)(dividend_1 / divisor_1);
                                ctx->HI = (ulong)(int)(dividend_1 % divisor_1);
                            }
                            
                            if (ctx->GetU64(17) == ctx->GetU64(0)) {
                                RuntimeDispatcher.Break(ctx, ram, 7);
                            }
                            // addiu $t3, $zero, 1
                            ctx->SetS32(11, 1);
                            // lw $a0, 48($sp)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30u));
                            // lw $a1, 52($sp)
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x34u));
                            // lw $t1, 60($sp)
                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x3Cu));
                            // lw $t2, 56($sp)
                            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38u));
                            // mfhi $a2
                            ctx->SetU64(6, ctx->HI);
                            // divu $v1, $s1
                            uint dividend_2 = (uint)ctx->GetS32(3);
                            // The first remainder was copied to $a2 above because this divu
                            // replaces HI.
                            uint divisor_2 = (uint)ctx->GetS32(17);
                            
                            if (divisor_2 == 0) {
                                ctx->LO = 0xFFFFFFFFFFFFFFFFUL;
                                ctx->HI = (ulong)(int)dividend_2;
                            } else {
                                ctx->LO = (ulong)(int)(dividend_2 / divisor_2);
                                ctx->HI = (ulong)(int)(dividend_2 % divisor_2);
                            }
                                // mfhi $a3
                                ctx->SetU64(7, ctx->HI);
                            // mult $a2, $s5
                            long p_2 = (long)ctx->GetS32(6) * (long)ctx->GetS32(21);
                            // The older vertices are found the same way, as ((index-2) % 3) * 12
                            // and ((index-1) % 3) * 12 added to $sp. For index 4 they are sp+24
                            // and sp+0, while the current vertex is at sp+12.
                            ctx->LO = (ulong)(int)p_2;
                            ctx->HI = (ulong)(int)(p_2 >> 32);
                            // mflo $v0
                            ctx->SetS32(2, (int)p_2);
                            // addu $a2, $v0, $sp
                            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(29));
                            // mult $a3, $s5
                            long p_3 = (long)ctx->GetS32(7) * (long)ctx->GetS32(21);
                            // Call arguments: $a0 and $a1 are the entry $a2 and $a3. $a2, $a3 and
                            // $t0 point at the vertices of index-2, index-1 and index. $t1 is the
                            // entry $t1, $t2 is the entry $t0, and $t3 is 1. The entry values are
                            // reloaded from sp+48..60 because $a0 and $a1 were reused above as
                            // slot pointers.
                            ctx->LO = (ulong)(int)p_3;
                            ctx->HI = (ulong)(int)(p_3 >> 32);
                            // mflo $v0
                            ctx->SetS32(2, (int)p_3);
                            // addiu $ra, $zero, 4185908
                            ctx->SetU64(31, 0x3FDF34UL);
                            // addu $a3, $v0, $sp
                            ctx->SetS32(7, ctx->GetS32(2) + ctx->GetS32(29));
                            // jal sub_003FD680
                            sub_003FD680(ctx, ram);
                            
                            // $L_003FDF34 RETURN TARGET
                            // beqz $v0
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                // A zero result from sub_003FD680 only advances the index; $s8 and
                                // the output fields stay as they are.
                                ctx->SetS32(19, ctx->GetS32(19) + 1);
                            } else {
                                // beqz $s4
                                bool _cond_5 = ctx->GetU64(20) == ctx->GetU64(0);
                                // addiu $s8, $zero, 1
                                ctx->SetS32(30, 1);

                                // $s4 is the entry $t3, and zero means there is no output record.
                                // Otherwise +28 gets the record's fourth halfword sign-extended
                                // (bit 15 is clear on this path), and +20 gets the index of the
                                // triangle's newest vertex.
                                if (!_cond_5)
                                {
                                    // sw $s2, 28($s4)
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x1Cu, ctx->GetU32(18));
                                    // sw $s3, 20($s4)
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x14u, ctx->GetU32(19));
                                }
                                // lw $v0, 64($sp)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x40u));
                                // bnel $v0, $zero, $L_003fde28 (ERET)
                                bool _cond_6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                // addiu $v0, $zero, 1
                                ctx->SetS32(2, 1);

                                // Stack word +64 holds the entry $t2. When it is nonzero, the
                                // first hit returns 1 at once. When it is zero, the scan goes on
                                // and every later hit rewrites the output fields, so they end up
                                // describing the last hit.
                                if (_cond_6)
                                {
                                    // j $L_003fde40 (ERET)
                                    goto L0;
                                }
                                // addiu $s3, $s3, 1
                                ctx->SetS32(19, ctx->GetS32(19) + 1);
                            }
                        }
                        // slt $v0, $s3, $s6
                        ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(22) ? 1 : 0));
                        // bne $v0, $zero, $L_003fdb28
                        _cond_4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // addiu $s0, $s0, 8
                        ctx->SetS32(16, ctx->GetS32(16) + 8);
                    } while (_cond_4);
                }
            }
            // or $v0, $s8, $zero
            ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
        }
        // All exits meet here with the result in $v0. The registers saved in the prologue are
        // reloaded from the same offsets before $sp is raised by 256.
        L0:
        // $L_003fde40:
        // ERET
        // lq $s0, 224($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xE0u));
        // lq $s1, 208($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xD0u));
        // lq $s2, 192($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0u));
        // lq $s3, 176($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0u));
        // lq $s4, 160($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0u));
        // lq $s5, 144($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90u));
        // lq $s6, 128($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        // lq $s7, 112($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        // lq $s8, 96($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        // ld $ra, 80($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x50u));
        // lwc1 $f20, 240($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xF0u));
        // jr $ra
        // RET
        // addiu $sp, $sp, 256
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        // OnReturn receives the return address just reloaded from sp+80.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function: sub_003FE098 @ 0x003FE098
    // Frame: 48 bytes
    // Calls: 2 unique targets
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_003FE098(CpuContext* ctx, byte* ram)
    {
        // Resets three 16-byte vectors of the object in $a0 to (0, 0, 1.0f, 1.0f), where 1.0f is
        // bit pattern 0x3F800000. The vector is built at sp+0..15 and written to +0x60, then
        // copied word by word to +0x40 and from there to +0x50, so that order must hold. It also
        // sets +0x9C to 0x00501050 (80 << 16 plus 4176) and +0x98 to 1, calls two routines, then
        // sets +0x94 to 5 and +0x90 to 0, and returns the object in $v0.
        if (RuntimeDispatcher.CheckEntry(0x003FE098u, ctx, ram)) return;
        // Prologue: sub $sp, $sp, 48
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFD0u));
        // lui $at, 16256
        ctx->SetS32(1, unchecked((int)0x3F80u << 16));
        // mtc1 $at, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // sw $zero, 0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // lui $v0, 80
        ctx->SetS32(2, 80 << 16);
        // sq $s0, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        // addiu $v0, $v0, 4176
        ctx->SetS32(2, ctx->GetS32(2) + 4176);
        // swc1 $f0, 12($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xCu, ctx->GetFpuBits(0));
        // or $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sd $ra, 16($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        // addiu $v1, $s0, 96
        ctx->SetS32(3, ctx->GetS32(16) + 96);
        // lwc1 $f1, 0($sp)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // addiu $a1, $s0, 64
        ctx->SetS32(5, ctx->GetS32(16) + 64);
        // sw $v0, 156($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x9Cu, ctx->GetU32(2));
        // addiu $a2, $zero, 1
        ctx->SetS32(6, 1);
        // swc1 $f0, 8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8u, ctx->GetFpuBits(0));
        // addiu $v0, $s0, 80
        ctx->SetS32(2, ctx->GetS32(16) + 80);
        // sw $zero, 4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4u, ctx->GetU32(0));
        // swc1 $f1, 96($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x60u, ctx->GetFpuBits(1));
        // swc1 $f1, 4($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4u, ctx->GetFpuBits(1));
        // lwc1 $f0, 8($sp)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x8u));
        // swc1 $f0, 8($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x8u, ctx->GetFpuBits(0));
        // lwc1 $f1, 12($sp)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xCu));
        // swc1 $f1, 12($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xCu, ctx->GetFpuBits(1));
        // lwc1 $f0, 96($s0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        // swc1 $f0, 64($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x40u, ctx->GetFpuBits(0));
        // lwc1 $f1, 4($v1)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4u));
        // swc1 $f1, 4($a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x4u, ctx->GetFpuBits(1));
        // lwc1 $f0, 8($v1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x8u));
        // swc1 $f0, 8($a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x8u, ctx->GetFpuBits(0));
        // lwc1 $f1, 12($v1)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xCu));
        // swc1 $f1, 12($a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0xCu, ctx->GetFpuBits(1));
        // lwc1 $f0, 64($s0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x40u));
        // swc1 $f0, 80($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x50u, ctx->GetFpuBits(0));
        // lwc1 $f1, 4($a1)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4u));
        // swc1 $f1, 4($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x4u, ctx->GetFpuBits(1));
        // lwc1 $f0, 8($a1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x8u));
        // swc1 $f0, 8($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8u, ctx->GetFpuBits(0));
        // lwc1 $f1, 12($a1)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xCu));
        // jal $L_003fe540
        ctx->SetU64(31, 0x3FE140UL);
        // swc1 $f1, 12($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xCu, ctx->GetFpuBits(1));
        // sw $a2, 152($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x98u, ctx->GetU32(6));
        // The +0x98 store sits in the delay slot, so it lands before this call. At the call $a0 is
        // still the object, $a1 is object+64 and $a2 is 1.
        sub_003FE540(ctx, ram);
        // $L_003FE140 RETURN TARGET
        // jal $L_003fe680
        ctx->SetU64(31, 0x3FE148UL);
        // or $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // $a0 is set again from $s0, which holds the object across both calls.
        sub_003FE680(ctx, ram);
        // $L_003FE148 RETURN TARGET
        // addiu $v1, $zero, 5
        ctx->SetS32(3, 5);
        // or $v0, $s0, $zero
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // sw $v1, 148($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x94u, ctx->GetU32(3));
        // sw $zero, 144($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x90u, ctx->GetU32(0));
        // lq $s0, 32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // ld $ra, 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        // jr $ra
        // RET
        // addiu $sp, $sp, 48
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // $v0 carries the object pointer back to the caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
