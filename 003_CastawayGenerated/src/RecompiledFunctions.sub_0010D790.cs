/*
 * Computes one float result in FPU register f0 from fields of a structure whose address arrives in
 * register 4 and stays in r16 for the whole body, running R5900 instructions against the
 * CpuContext registers and the ram byte array. A word at offset 0x7B4 and a mode word at 0xC4
 * choose the path: return the float at 0xC8, scale a value returned by sub_003F3608, return the
 * float at 0xCC while clearing a flag bit, or blend the floats at 0xCC and 0xC8 and wrap the blend
 * into [-pi, pi]. r16 and the return address live in a 32-byte stack frame that is popped before
 * RuntimeDispatcher.OnReturn receives register 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0010D790(CpuContext* ctx, byte* ram) {
            // When CheckEntry returns true for this address the whole body is skipped, including
            // frame setup and the final OnReturn, so nothing below may be relied on to have run.
            if (RuntimeDispatcher.CheckEntry(0x0010D790, ctx, ram)) return;
            // Opens a 32-byte frame: r16 is saved as a full 128-bit value at sp+16 and ra at sp+0.
            // The restore at the end reads the same offsets, so both sides must change together.
            ctx->SetS32(29, (int)((ctx->GetS32(29)) + (-32)));
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (16)), ctx->GetVec(16)); // sq $r16, 0x10($sp)
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, 0x0($sp)
            // Register 0 reads as zero, so this copies the argument pointer into r16. Every field
            // access below is an offset from this base.
            ctx->SetU64(16, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (1972)))); // lw $r3, 0x7B4($r16)
            ctx->SetS32(2, (int)(1));
            // Only when the word at 0x7B4 equals exactly 1 does the longer path run. Zero or any
            // other value returns the stored float at 0xC8 unchanged.
            if ((ctx->GetU64(3)) == (ctx->GetU64(0)) || (ctx->GetU64(3)) != (ctx->GetU64(2))) {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (200)))); // lwc1 $f0, 0xC8($r16)
            }
            else {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (196)))); // lw $r3, 0xC4($r16)
                ctx->SetS32(2, (int)((ctx->GetS32(3)) + (-2)));
                // Unsigned compare of mode-2 against 2 is true only for modes 2 and 3. For mode 0,
                // 0-2 is a huge unsigned value, so the test fails.
                ctx->SetU64(2, ((ctx->GetU64(2)) < (2) ? 1UL : 0UL));
                bool useFlags = false;
                // Modes 2, 3 and 12 all load the pointer at 0x94 and take the non-flag path. Every
                // other mode loads the 64-bit word at 0x6A8 and takes the flag path.
                if ((ctx->GetU64(2)) != (ctx->GetU64(0))) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (148)))); // lw $r2, 0x94($r16)
                }
                else {
                    ctx->SetS32(2, (int)(12));
                    if ((ctx->GetU64(3)) != (ctx->GetU64(2))) {
                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(16)) + (1704)))); // ld $r2, 0x6A8($r16)
                        useFlags = true;
                    }
                    else {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (148)))); // lw $r2, 0x94($r16)
                    }
                }
                if (!useFlags) {
                    ctx->SetS32(3, (int)(-1));
                    // r5 points 0x39C into the structure reached through 0x94. The index at r5+8
                    // uses -1 to mean no entry.
                    ctx->SetS32(5, (int)((ctx->GetS32(2)) + (924)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + (8)))); // lw $r6, 0x8($r5)
                    ctx->SetU64(4, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
                    if ((ctx->GetU64(6)) != (ctx->GetU64(3))) {
                        ctx->SetS32(2, (int)(208));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + (76)))); // lw $r3, 0x4C($r5)
                        {
                            // mult semantics: the 64-bit product is split into LO and HI as well
                            // as giving r2, so later code reading LO/HI still sees it.
                            long __p = (long)((int)ctx->GetS32(6)) * (long)((int)ctx->GetS32(2));
                            ctx->LO = (ulong)(ulong)(int)__p;
                            ctx->HI = (ulong)(ulong)(int)(__p >> 32);
                            ctx->SetS32(2, (int)(__p));
                        }
                        // Index times 208 plus the base at r5+0x4C addresses a 208-byte entry,
                        // whose word at +0x38 is read. Example: index 3 with base 0x1000 reads
                        // 0x1000+624+56 = 0x12A8.
                        ctx->SetS32(2, (int)((ctx->GetS32(2)) + (ctx->GetS32(3))));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + (56)))); // lw $r2, 0x38($r2)
                    }
                    else {
                        // With no entry the flag word is taken as zero, which sends execution to
                        // the else branch below.
                        ctx->SetU64(2, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                    }
                    // Only bits 2 and 3 (value 12) of the entry word matter here.
                    ctx->SetU64(2, ((ctx->GetU64(2)) & (12)));
                    ctx->SetS32(4, (int)((ctx->GetS32(4)) + (924)));
                    if ((ctx->GetU64(2)) != (ctx->GetU64(0))) {
                        // ra is set by hand as a jal would set it, since callees hand register 31
                        // to OnReturn the same way this function does. a0 is ptr+0x39C and a1 is
                        // 12.
                        ctx->SetU64(31, (ulong)1103900);
                        ctx->SetS32(5, (int)(12));
                        sub_003F3608(ctx, ram);
                        // The combined bit pattern 0x3D088888 is an IEEE-754 single of about
                        // 0.0333.
                        ctx->SetS32(1, (int)(1023934464));
                        ctx->SetU64(1, ((ctx->GetU64(1)) | (34952)));
                        ctx->SetFpuBits(2, ctx->GetU32(1));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (208)))); // lwc1 $f1, 0xD0($r16)
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]); // mul.s $f0, $f0, $f2
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (204)))); // lwc1 $f3, 0xCC($r16)
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]); // mul.s $f1, $f1, $f0
                        // Result = [0xCC] + [0xD0] * (callee's f0 * 0.0333).
                        ctx->F[0] = Ps2Float.Add(ctx->F[3], ctx->F[1]); // add.s $f0, $f3, $f1
                    }
                    else {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (1708)))); // lw $r3, 0x6AC($r16)
                        ctx->SetS32(2, (int)(-65536));
                        // -65536 | 0xFFEF is a mask with only bit 4 clear, so the store below
                        // clears bit 4 of the word at 0x6AC and keeps the rest. The result is the
                        // float at 0xCC.
                        ctx->SetU64(2, ((ctx->GetU64(2)) | (65519)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (204)))); // lwc1 $f0, 0xCC($r16)
                        ctx->SetU64(3, ((ctx->GetU64(3)) & (ctx->GetU64(2))));
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + (1708)), ctx->GetU32(3)); // sw $r3, 0x6AC($r16)
                    }
                }
                else {
                    // Builds (0x8000 << 26 | 0x8000) << 19, a mask with bits 60 and 34 set, and
                    // tests those bits of the doubleword at 0x6A8.
                    ctx->SetU64(3, ((ctx->GetU64(0)) | (32768)));
                    ctx->SetU64(3, ((ctx->GetU64(3)) << (26)));
                    ctx->SetU64(3, ((ctx->GetU64(3)) | (32768)));
                    ctx->SetU64(3, ((ctx->GetU64(3)) << (19)));
                    ctx->SetU64(2, ((ctx->GetU64(2)) & (ctx->GetU64(3))));
                    // 0x10000000 is bit 28 of the word at 0x6AC, which is bit 60 of the
                    // little-endian doubleword at 0x6A8.
                    ctx->SetS32(3, (int)(268435456));
                    if ((ctx->GetU64(2)) == (ctx->GetU64(0))) {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (200)))); // lwc1 $f0, 0xC8($r16)
                    }
                    else {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (1708)))); // lw $r2, 0x6AC($r16)
                        // Register 0 bits give f3 = 0.0, the blend weight used when the pointer or
                        // flag checks below fail.
                        ctx->SetFpuBits(3, ctx->GetU32(0));
                        ctx->SetU64(2, ((ctx->GetU64(2)) & (ctx->GetU64(3))));
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (204)))); // lwc1 $f4, 0xCC($r16)
                        if ((ctx->GetU64(2)) == (ctx->GetU64(0))) {
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (444)))); // lwc1 $f3, 0x1BC($r16)
                        }
                        else {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (1720)))); // lw $r3, 0x6B8($r16)
                            // A null pointer at 0x6B8 leaves the weight at 0 and f4 at [0xCC].
                            if ((ctx->GetU64(3)) != (ctx->GetU64(0))) {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (56)))); // lw $r2, 0x38($r3)
                                ctx->SetU64(2, ((ctx->GetU64(2)) & (12)));
                                if ((ctx->GetU64(2)) != (ctx->GetU64(0))) {
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (80)))); // lwc1 $f1, 0x50($r3)
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (208)))); // lwc1 $f0, 0xD0($r16)
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3))))); // lwc1 $f3, 0x0($r3)
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); // mul.s $f0, $f0, $f1
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + (96)))); // lwc1 $f2, 0x60($r3)
                                    ctx->SetS32(1, (int)(1065353216));
                                    ctx->SetFpuBits(1, ctx->GetU32(1));
                                    // f4 gains [0xD0]*[r3+0x50]/[r3+0], and the weight becomes 1 -
                                    // [r3+0x60]. A zero at r3+0 divides by zero under
                                    // Ps2Float.Div's rules.
                                    ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[3]); // div.s $f0, $f0, $f3
                                    ctx->F[3] = Ps2Float.Sub(ctx->F[1], ctx->F[2]); // sub.s $f3, $f1, $f2
                                    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]); // add.s $f4, $f4, $f0
                                }
                            }
                        }
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + (200)))); // lwc1 $f2, 0xC8($r16)
                        // 0x40490FDB is the IEEE-754 single closest to pi.
                        ctx->SetS32(1, (int)(1078525952));
                        ctx->SetU64(1, ((ctx->GetU64(1)) | (4059)));
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[4], ctx->F[2]); // sub.s $f0, $f4, $f2
                        ctx->F[0] = Ps2Float.Abs(ctx->F[0]); // abs.s $f0, $f0
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]); // c.lt.s $f1, $f0
                        // When |f4 - f2| <= pi this is a plain blend f4*(1-w) + f2*w with w in f3.
                        // Example: f4=1, f2=2, w=0.25 gives 1.25.
                        if (!ctx->Cop1Condition) {
                            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[3]); // mul.s $f1, $f2, $f3
                            ctx->SetS32(1, (int)(1065353216));
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]); // sub.s $f0, $f0, $f3
                            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]); // mul.s $f0, $f4, $f0
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); // add.s $f0, $f0, $f1
                        }
                        else {
                            // The gap exceeds pi, so f2 is shifted by 2pi toward f4's sign before
                            // blending. Example: f4=3, f2=-3, w=0.25 gives (−3+6.2832)*0.25 +
                            // 3*0.75 ≈ 3.0708.
                            ctx->SetFpuBits(0, ctx->GetU32(0));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[0]); // c.lt.s $f4, $f0
                            if (ctx->Cop1Condition) {
                                ctx->SetS32(1, (int)(1065353216));
                                ctx->SetFpuBits(1, ctx->GetU32(1));
                                ctx->SetS32(1, (int)(-1060569088));
                                ctx->SetU64(1, ((ctx->GetU64(1)) | (4059)));
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]); // sub.s $f1, $f1, $f3
                            }
                            else {
                                ctx->SetS32(1, (int)(1065353216));
                                ctx->SetFpuBits(1, ctx->GetU32(1));
                                ctx->SetS32(1, (int)(1086914560));
                                ctx->SetU64(1, ((ctx->GetU64(1)) | (4059)));
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]); // sub.s $f1, $f1, $f3
                            }
                            ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]); // add.s $f0, $f2, $f0
                            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[1]); // mul.s $f1, $f4, $f1
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]); // mul.s $f0, $f0, $f3
                            ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]); // add.s $f0, $f1, $f0
                        }
                        // 0xC0490FDB is -pi. Results below it get 2pi added, once before the loop
                        // and then repeatedly until f0 >= -pi. Example: -7 becomes about -0.717.
                        ctx->SetS32(1, (int)(-1068957696));
                        ctx->SetU64(1, ((ctx->GetU64(1)) | (4059)));
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]); // c.lt.s $f0, $f1
                        if (ctx->Cop1Condition) {
                            ctx->SetS32(1, (int)(1086914560));
                            ctx->SetU64(1, ((ctx->GetU64(1)) | (4059)));
                            ctx->SetFpuBits(2, ctx->GetU32(1));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]); // add.s $f0, $f0, $f2
                            while (true) {
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]); // c.lt.s $f0, $f1
                                if (!ctx->Cop1Condition) {
                                    break;
                                }
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]); // add.s $f0, $f0, $f2
                            }
                        }
                        // Results above pi get 2pi subtracted until f0 <= pi, so after both loops
                        // f0 lies in [-pi, pi].
                        ctx->SetS32(1, (int)(1078525952));
                        ctx->SetU64(1, ((ctx->GetU64(1)) | (4059)));
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]); // c.lt.s $f1, $f0
                        if (ctx->Cop1Condition) {
                            ctx->SetS32(1, (int)(1086914560));
                            ctx->SetU64(1, ((ctx->GetU64(1)) | (4059)));
                            ctx->SetFpuBits(2, ctx->GetU32(1));
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]); // sub.s $f0, $f0, $f2
                            while (true) {
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]); // c.lt.s $f1, $f0
                                if (!ctx->Cop1Condition) {
                                    break;
                                }
                                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]); // sub.s $f0, $f0, $f2
                            }
                        }
                    }
                }
            }
            // Restores r16 and ra from the same frame offsets used at entry, pops 32 bytes, then
            // hands the restored return address to the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (16)))); // lq $r16, 0x10($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29))); // ld $ra, 0x0($sp)
            ctx->SetS32(29, (int)((ctx->GetS32(29)) + (32)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
