using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Recompiled MIPS functions.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        // sub_0017ADA8 @ 0x0017ADA8-0x0017AE18
        public static unsafe void sub_0017ADA8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports an override, the whole body is skipped, so none of the
            // register or memory effects below happen twice.
            if (RuntimeDispatcher.CheckEntry(0x0017ADA8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);  // addiu $sp, $sp, -0x30
            ctx->SetS32(6, 5963776);  // lui $a2, 0x5b
            // The 128-bit store keeps all of s0, not just the low 64 bits, for the restore at the
            // end. Frame layout: buffer at 0 to 11, ra at 0x10, s0 at 0x20.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));  // sq $s0, 0x20($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));  // sd $ra, 0x10($sp)
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // or $s0, $a0, $zero
            // An ldl/ldr pair loads one unaligned little-endian doubleword: ldl at +15 and ldr at
            // +8 cover bytes 8 to 15. Together with the word at +16, the 12 bytes at s0+8 to
            // s0+0x13 are copied to s0+0x14 to s0+0x1F before they are overwritten below.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 15);   // ldl $v0, 0xf($s0)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 8);    // ldr $v0, 0x8($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));  // lw $v1, 0x10($s0)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 27);  // sdl $v0, 0x1b($s0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 20);  // sdr $v0, 0x14($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(3));  // sw $v1, 0x1c($s0)
            ctx->SetS32(5, 5308416);  // lui $a1, 0x51
            // a0 points to a 12-byte buffer at the bottom of the new frame. After sub_0011FA30
            // returns, the buffer is copied back into s0+8 to s0+0x13.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // or $a0, $sp, $zero
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92));  // lw $v0, 0x5c($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20132));  // lw $v1, 0x4ea4($a1)
            // The address is 0x5B0000 - 0x76A8 = 0x5A8958. The word at s0+0x5C is stored there
            // before the call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4294936920, ctx->GetU32(2));  // sw $v0, -0x76a8($a2)
            // 1551856 is 0x17ADF0, the instruction after the delay slot, where the callee returns.
            ctx->SetU64(31, 1551856);  // jal 0x11fa30
            // This load is the jal's delay slot, so it must run after ra is set and before the
            // call. a1 becomes the word at 0x5F0 in the object pointed to by the word at 0x514EA4
            // (0x510000 + 0x4EA4).
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1520));  // lw $a1, 0x5f0($v1)
            sub_0011FA30(ctx, ram);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);    // ldl $v0, 0x7($sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));     // ldr $v0, 0x0($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));  // lw $v1, 0x8($sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 15);  // sdl $v0, 0xf($s0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 8);  // sdr $v0, 0x8($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(3));  // sw $v1, 0x10($s0)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq $s0, 0x20($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));  // ld $ra, 0x10($sp)
            // The stack adjustment is the jr's delay slot, so it happens before control returns.
            // ra has already been reloaded, so OnReturn gets the caller's address.
            ctx->SetS32(29, ctx->GetS32(29) + 48);  // jr $ra ; addiu $sp, $sp, 0x30
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
        }

        // sub_0017AE18 @ 0x0017AE18-0x0017AE20
        public static unsafe void sub_0017AE18(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0017AE18, ctx, ram)) return;
            // This routine does nothing but return to ra, after giving an override the chance to
            // run.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra ; nop
        }

        // sub_0017AE20 @ 0x0017AE20-0x0017AE28
        public static unsafe void sub_0017AE20(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0017AE20, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra ; nop
        }

        // sub_0017AE28 @ 0x0017AE28-0x0017AE30
        public static unsafe void sub_0017AE28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0017AE28, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra ; nop
        }

        // sub_0017AE30 @ 0x0017AE30-0x0017AE38
        public static unsafe void sub_0017AE30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0017AE30, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra
        }

        // sub_0017AE38 @ 0x0017AE38-0x0017AE80
        public static unsafe void sub_0017AE38(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0017AE38, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);  // addiu $sp, $sp, -0x10
            ctx->SetS32(2, 1);  // addiu $v0, $zero, 1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));  // sw $zero, 0x4($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));  // sw $zero, 0x0($sp)
            // Two zero words on the stack are read back as one doubleword. The stores below write
            // 8 zero bytes at a0+0x3C to 0x43, then copy those zeros to a0+0x34 to 0x3B.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);    // ldl $v1, 0x7($sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));     // ldr $v1, 0x0($sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 67);  // sdl $v1, 0x43($a0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 60);  // sdr $v1, 0x3c($a0)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 67);  // ldl $v1, 0x43($a0)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 60);  // ldr $v1, 0x3c($a0)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 59);  // sdl $v1, 0x3b($a0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 52);  // sdr $v1, 0x34($a0)
            // v0 is 1, both for these stores and as the return value. a0+0x44 and a0+0x48 become
            // 1, and a0+0x30 becomes 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 68, ctx->GetU32(2));  // sw $v0, 0x44($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48, ctx->GetU32(0));  // sw $zero, 0x30($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 72, ctx->GetU32(2));  // sw $v0, 0x48($a0)
            ctx->SetS32(29, ctx->GetS32(29) + 16);  // addiu $sp, $sp, 0x10
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra ; nop
        }

        // sub_0017AE80 @ 0x0017AE80-0x0017AEE0
        public static unsafe void sub_0017AE80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0017AE80, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);  // addiu $sp, $sp, -0x10
            ctx->SetS32(7, ctx->GetS32(4) + 8);  // addiu $a3, $a0, 8
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $ra, 0x0($sp)
            ctx->SetS32(8, 5308416);  // lui $t0, 0x51
            // The first word of the record at a0 indexes the pointer table at a1. Entries are 4
            // bytes, so index 3 selects a1+12.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));  // lw $a2, 0x0($a0)
            ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));  // sll $v0, $a2, 2
            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));  // addu $v0, $a1, $v0
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $v1, 0x0($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 44, ctx->GetU32(6));  // sw $a2, 0x2c($v1)
            // The index is read from memory again instead of reusing a2. If the entry written
            // above overlaps the record at a0, later reads see the new value.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));  // lw $v0, 0x0($a0)
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));  // sll $v0, $v0, 2
            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));  // addu $v0, $a1, $v0
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));  // lw $v1, 0x0($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(7));  // sw $a3, 0x14($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));  // lw $v0, 0x0($a0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 20136));  // lw $a0, 0x4ea8($t0)
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));  // sll $v0, $v0, 2
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));  // addu $a1, $a1, $v0
            // 1552080 is 0x17AED0, the return point after the delay slot.
            ctx->SetU64(31, 1552080);  // jal 0x347ab0
            // This is the jal's delay slot. a1 becomes the selected entry, and a0 already holds
            // the word at 0x514EA8 (0x510000 + 0x4EA8).
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw $a1, 0x0($a1)
            sub_00347AB0(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $ra, 0x0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 16);  // jr $ra ; addiu $sp, $sp, 0x10
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
        }

        // sub_0017AEE0 @ 0x0017AEE0-0x0017AEE8
        public static unsafe void sub_0017AEE0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0017AEE0, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra ; nop
        }

        // sub_0017AEE8 @ 0x0017AEE8-0x0017AF00
        public static unsafe void sub_0017AEE8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0017AEE8, ctx, ram)) return;
            // Moving the zero register's bits into f0 yields +0.0f as the float return value.
            ctx->SetFpuBits(0, (ctx->GetU32(0)));  // mtc1 $zero, $f0
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra ; nop
        }

        // sub_0017AF00 @ 0x0017AF00-0x0017AF28
        public static unsafe void sub_0017AF00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0017AF00, ctx, ram)) return;
            // A null a1 stores -2 (0xFFFE) at a0+0x6C. Otherwise the low 16 bits of the word at
            // a1+0x14 are stored, so 0x12345 becomes 0x2345. Both paths return 1 in v0.
            bool b = ctx->GetU64(5) == (ctx->GetU64(0));
            ctx->SetS32(3, -2);  // addiu $v1, $zero, -2
            if (!b)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));  // lw $v1, 0x14($a1)
                ctx->SetS32(2, 1);  // addiu $v0, $zero, 1
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 108, (ushort)(ctx->GetU32(3)));  // sh $v1, 0x6c($a0)
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
                return;
            }
            ctx->SetS32(2, 1);  // addiu $v0, $zero, 1
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 108, (ushort)(ctx->GetU32(3)));  // sh $v1, 0x6c($a0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra ; nop
        }

        // sub_0017AF28 @ 0x0017AF28-0x0017AF38
        public static unsafe void sub_0017AF28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0017AF28, ctx, ram)) return;
            ctx->SetS32(2, -1);  // addiu $v0, $zero, -1
            // sh keeps only the low 16 bits, so -1 is stored as 0xFFFF.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 108, (ushort)(ctx->GetU32(2)));  // sh $v0, 0x6c($a0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra ; nop
        }

        // sub_0017AF38 @ 0x0017AF38-0x0017AF70
        public static unsafe void sub_0017AF38(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0017AF38, ctx, ram)) return;
            ctx->SetS32(2, 4915200);  // lui $v0, 0x4b
            ctx->SetS32(3, 4);  // addiu $v1, $zero, 4
            // 0x4B0000 + 0xE10 = 0x4B0E10, which is stored at a0+0x10.
            ctx->SetS32(2, ctx->GetS32(2) + 3600);  // addiu $v0, $v0, 0xe10
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));  // sw $v1, 0x0($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(2));  // sw $v0, 0x10($a0)
            // a0 is returned unchanged in v0. The words at 0x14 through 0x28 are zeroed, and 0x4
            // through 0xC keep their values.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));  // or $v0, $a0, $zero
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(0));  // sw $zero, 0x14($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(0));  // sw $zero, 0x18($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(0));  // sw $zero, 0x24($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetU32(0));  // sw $zero, 0x28($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(0));  // sw $zero, 0x1c($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetU32(0));  // sw $zero, 0x20($a0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra ; nop
        }

        // sub_0017AF70 @ 0x0017AF70-0x0017AFC8
        public static unsafe void sub_0017AF70(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0017AF70, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);  // addiu $sp, $sp, -0x20
            ctx->SetS32(3, 5308416);  // lui $v1, 0x51
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));  // sq $s0, 0x10($sp)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20792));  // lw $v0, 0x5138($v1)
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // or $s0, $a0, $zero
            // Any nonzero word at 0x515138 (0x510000 + 0x5138) makes the routine return -1 without
            // calling sub_0034B3F8.
            bool d = !(ctx->GetU64(2) == (ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $ra, 0x0($sp)
            if (!d)
            {
                ctx->SetU64(31, 1552276);  // jal 0x34b3f8
                sub_0034B3F8(ctx, ram);
                // A zero s0, the original a0, returns -1 without dividing.
                if (ctx->GetU64(16) == (ctx->GetU64(0)))
                {
                    ctx->SetS32(2, -1);  // addiu $v0, $zero, -1
                    goto L0;
                }
                // Only the low 32 bits of v0 (the result of sub_0034B3F8) and of s0 take part in
                // the division.
                int dividend = ctx->GetS32(2);
                int divisor = ctx->GetS32(16);
                if (divisor == 0) {
                    // A zero low word in s0 can still reach here, because the check above compares
                    // all 64 bits. This sets the hardware result (LO is 1 or -1 by the dividend's
                    // sign, HI is the dividend) instead of letting C# throw DivideByZeroException.
                    ctx->LO = (ulong)(dividend < 0 ? 1L : -1L);
                    ctx->HI = (ulong)(dividend);
                } else if (dividend == int.MinValue && divisor == -1) {
                    // In C#, int.MinValue / -1 throws OverflowException. The hardware gives LO =
                    // 0x80000000 sign-extended and HI = 0, so that pair is set directly.
                    ctx->LO = 0xFFFFFFFF80000000UL;
                    ctx->HI = 0;
                } else {
                    // The quotient truncates toward zero and the remainder takes the dividend's
                    // sign. For example, -7 / 2 gives LO = -3 and HI = -1.
                    ctx->LO = (ulong)(dividend / divisor);  // div $v0, $s0
                    ctx->HI = (ulong)(dividend % divisor);
                }
                // Break code 7 is the divide-by-zero trap. It is raised after LO and HI are
                // already set, in the same order as the original instructions.
                if (ctx->GetU64(16) == (ctx->GetU64(0))) RuntimeDispatcher.Break(ctx, ram, 7); // break
                ctx->SetU64(2, ctx->LO);  // mflo $v0
                bool condMet = 1 != 0;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq $s0, 0x10($sp)
                // s0 has just been restored, so jumping to L1 skips the restore at L0. Every path
                // restores s0 exactly once.
                if (condMet) goto L1;
            }
            ctx->SetS32(2, -1);  // addiu $v0, $zero, -1
            L0: ;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq $s0, 0x10($sp)
            L1: ;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $ra, 0x0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 32);  // jr $ra ; addiu $sp, $sp, 0x20
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
        }

        // sub_0017AFC8 @ 0x0017AFC8-0x0017B010
        public static unsafe void sub_0017AFC8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0017AFC8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);  // addiu $sp, $sp, -0x20
            ctx->SetS32(2, 4784128);  // lui $v0, 0x49
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));  // sq $s0, 0x10($sp)
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // or $s0, $a0, $zero
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $ra, 0x0($sp)
            // 0x490000 + 0x1FE4 = 0x491FE4. The word there is the first argument, and the original
            // a0 is the second.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8164));  // lw $a0, 0x1fe4($v0)
            ctx->SetU64(31, 1552360);  // jal 0x156258
            // This is the jal's delay slot, so a1 is set after ra but before sub_00156258 runs.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // or $a1, $s0, $zero
            sub_00156258(ctx, ram);
            // 0x3F000000 is 0.5f and 0x40400000 is 3.0f. They are stored after the call, replacing
            // whatever it left at s0+0x50 and s0+0x54.
            ctx->SetS32(1, 1056964608);  // lui $at, 0x3f00
            ctx->SetFpuBits(0, (ctx->GetU32(1)));  // mtc1 $at, $f0
            ctx->SetS32(1, 1077936128);  // lui $at, 0x4040
            ctx->SetFpuBits(1, (ctx->GetU32(1)));  // mtc1 $at, $f1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(0));  // swc1 $f0, 0x50($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetFpuBits(1));  // swc1 $f1, 0x54($s0)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq $s0, 0x10($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $ra, 0x0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 32);  // jr $ra ; addiu $sp, $sp, 0x20
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
        }

        // sub_0017B010 @ 0x0017B010-0x0017B050
        public static unsafe void sub_0017B010(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0017B010, ctx, ram)) return;
            // a0 is copied to a1 before it is replaced, so sub_00159ED0 gets the word at 0x491FE4
            // first and this routine's argument second.
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));  // or $a1, $a0, $zero
            ctx->SetS32(2, 4784128);  // lui $v0, 0x49
            ctx->SetS32(29, ctx->GetS32(29) + -16);  // addiu $sp, $sp, -0x10
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8164));  // lw $a0, 0x1fe4($v0)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $ra, 0x0($sp)
            // 1552428 is 0x17B02C, the return point after the call.
            ctx->SetU64(31, 1552428);  // jal 0x159ed0
            sub_00159ED0(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $ra, 0x0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 16);  // jr $ra ; addiu $sp, $sp, 0x10
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
        }

        // sub_0017B050 @ 0x0017B050-0x0017B110
        public static unsafe void sub_0017B050(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0017B050, ctx, ram)) return;
            ctx->SetS32(2, 10);  // addiu $v0, $zero, 0xa
            // When the word at 0x49208C (0x490000 + 0x208C) is nonzero, a1 selects the store. 9
            // stores 20.0f at a0+0x38 and 10 stores -20.0f there. 11 stores -20.0f at a0+0x34 and
            // 12 stores 20.0f there. Any other a1, or a zero word, stores nothing. The second half
            // of this test is always true.
            bool b = (ctx->GetU64(5) == (ctx->GetU64(2))) && (ctx->GetU64(2) == (ctx->GetU64(2)));
            // slti is a signed 64-bit compare, so a negative a1 takes the below-11 branch and then
            // returns at the check for 9.
            ctx->SetU64(2, ctx->GetS64(5) < 11 ? 1UL : 0UL);  // slti $v0, $a1, 0xb
            if (!b)
            {
                bool d = (ctx->GetU64(2) == (ctx->GetU64(0)));  // beq $v0, $zero, $L1
                ctx->SetS32(2, 9);  // addiu $v0, $zero, 9
                if (!d)
                {
                    bool f = (ctx->GetU64(5) == (ctx->GetU64(2)));  // bne $a1, $v0, $L7
                    ctx->SetS32(2, 4784128);  // lui $v0, 0x49
                    if (!f)
                    {
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
                        return;
                    }
                }
                else
                {
                    ctx->SetS32(2, 11);  // addiu $v0, $zero, 0xb
                    bool g = (ctx->GetU64(5) == (ctx->GetU64(2)));  // beq $a1, $v0, $L2
                    ctx->SetS32(2, 12);  // addiu $v0, $zero, 0xc
                    bool h = (ctx->GetU64(5) == (ctx->GetU64(2)));  // beq $a1, $v0, $L3
                    // L3 does not reload v0, so it relies on v0 still holding 0x490000 from this
                    // line.
                    ctx->SetS32(2, 4784128);  // lui $v0, 0x49
                    if (!g)
                    {
                        if (!h)
                        {
                            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
                            return;
                        }
                        goto L3;
                    }
                    goto L2;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332));  // lw $v1, 0x208c($v0)
                if ((ctx->GetU64(3)) == (ctx->GetU64(0))) goto L5;
                // In IEEE single precision, 0x41A00000 is 20.0f, and 0xC1A00000 below is -20.0f,
                // the same value with the sign bit set.
                ctx->SetS32(1, 1101004800);  // lui $at, 0x41a0
                ctx->SetFpuBits(0, (ctx->GetU32(1)));  // mtc1 $at, $f0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56, ctx->GetFpuBits(0));  // swc1 $f0, 0x38($a0)
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
                return;
            }
            ctx->SetS32(2, 4784128);  // lui $v0, 0x49
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332));  // lw $v1, 0x208c($v0)
            if ((ctx->GetU64(3)) == (ctx->GetU64(0))) goto L5;
            ctx->SetS32(1, -1046478848);  // lui $at, 0xc1a0
            ctx->SetFpuBits(0, (ctx->GetU32(1)));  // mtc1 $at, $f0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56, ctx->GetFpuBits(0));  // swc1 $f0, 0x38($a0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
            return;
            L2: ;
            ctx->SetS32(2, 4784128);  // lui $v0, 0x49
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332));  // lw $v1, 0x208c($v0)
            if ((ctx->GetU64(3)) == (ctx->GetU64(0))) goto L5;
            ctx->SetS32(1, -1046478848);  // lui $at, 0xc1a0
            ctx->SetFpuBits(0, (ctx->GetU32(1)));  // mtc1 $at, $f0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52, ctx->GetFpuBits(0));  // swc1 $f0, 0x34($a0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
            return;
            L3: ;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332));  // lw $v1, 0x208c($v0)
            if (!(ctx->GetU64(3) == (ctx->GetU64(0))))  // beq $v1, $zero, $L6
            {
                ctx->SetS32(1, 1101004800);  // lui $at, 0x41a0
                ctx->SetFpuBits(0, (ctx->GetU32(1)));  // mtc1 $at, $f0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52, ctx->GetFpuBits(0));  // swc1 $f0, 0x34($a0)
            }
            L5: ;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
        }

        // sub_0017B110 @ 0x0017B110-0x0017B178
        public static unsafe void sub_0017B110(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0017B110, ctx, ram)) return;
            // a1 - 3 compared unsigned against 14 accepts only a1 from 3 to 16. Smaller a1 wraps
            // to a huge value and is rejected; for example, a1 = 2 gives 0xFFFFFFFFFFFFFFFF.
            ctx->SetS32(3, ctx->GetS32(5) + -3);  // addiu $v1, $a1, -0x3
            ctx->SetU64(2, ctx->GetU64(3) < 14 ? 1UL : 0UL);  // sltiu $v0, $v1, 0xe
            bool c = (ctx->GetU64(2) == (ctx->GetU64(0)));
            // a0 is kept in a2 because a0 is reused to hold the jump target.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));  // or $a2, $a0, $zero
            if (!c)
            {
                ctx->SetS32(2, 4915200);  // lui $v0, 0x4b
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));  // sll $v1, $v1, 2
                ctx->SetS32(2, ctx->GetS32(2) + 6032);  // addiu $v0, $v0, 0x1790
                // The table at 0x4B1790 (0x4B0000 + 0x1790) holds 4-byte code addresses indexed by
                // a1 - 3. For example, a1 = 5 reads 0x4B1798.
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));  // addu $v1, $v1, $v0
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $a0, 0x0($v1)
                // Targets inside this routine (0x17B13C, 0x17B144, 0x17B14C, 0x17B154, 0x17B15C,
                // 0x17B170) become local labels. Any other address goes through JumpIndirect, and
                // this routine returns without calling OnReturn itself.
                uint target = ctx->GetU32(4);
                if (target <= 1552716) {
                    switch (target) {
                        case 1552700: goto L0;
                        case 1552708: goto L1;
                        case 1552716: goto L2;
                    }
                } else {
                    switch (target) {
                        case 1552724: goto L3;
                        case 1552732: goto L4;
                        case 1552752: goto L5;
                    }
                }
                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);  // jr $a0 ; nop
                return;
                // L0 to L3 each zero one word of the record, at 0x34, 0x38, 0x3C and 0x40 in turn.
                // L5 does nothing.
                L0: ;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 52, ctx->GetU32(0));  // sw $zero, 0x34($a2)
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
                return;
                L1: ;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 56, ctx->GetU32(0));  // sw $zero, 0x38($a2)
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
                return;
                L2: ;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 60, ctx->GetU32(0));  // sw $zero, 0x3c($a2)
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
                return;
                L3: ;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 64, ctx->GetU32(0));  // sw $zero, 0x40($a2)
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
                return;
                L4: ;
                // ori on the sign-extended 0xFFFF0000 gives the mask 0xFFFFFFEF, so only bit 0x10
                // of the word at a2+0x1F0 is cleared.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 496));  // lw $v1, 0x1f0($a2)
                ctx->SetS32(2, -65536);  // lui $v0, 0xffff
                ctx->SetU64(2, ctx->GetU64(2) | 65519);  // ori $v0, $v0, 0xffef
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));  // and $v1, $v1, $v0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 496, ctx->GetU32(3));  // sw $v1, 0x1f0($a2)
            }
            L5: ;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra ; nop
        }

        // sub_0017B178 @ 0x0017B178-0x0017B1D8
        public static unsafe void sub_0017B178(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0017B178, ctx, ram)) return;
            ctx->SetS32(2, 8);  // addiu $v0, $zero, 8
            // The float bits of f12 are stored according to a1. 7 goes to a0+0x34, 8 to a0+0x38,
            // 15 to a0+0x3C and 16 to a0+0x40; any other value stores nothing. The second half of
            // this test is always true.
            bool b = (ctx->GetU64(5) == (ctx->GetU64(2))) && (ctx->GetU64(2) == (ctx->GetU64(2)));
            // The compare is signed, so a negative a1 goes to the check for 7 and returns.
            ctx->SetU64(2, ctx->GetS64(5) < 9 ? 1UL : 0UL);  // slti $v0, $a1, 0x9
            if (!b)
            {
                bool c = (ctx->GetU64(2) == (ctx->GetU64(0)));  // beq $v0, $zero, $L1
                ctx->SetS32(2, 7);  // addiu $v0, $zero, 7
                if (!c)
                {
                    if (!(ctx->GetU64(5) == (ctx->GetU64(2))))  // bne $a1, $v0, $L7
                    {
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
                        return;
                    }
                }
                else
                {
                    ctx->SetS32(2, 15);  // addiu $v0, $zero, 0xf
                    bool d = (ctx->GetU64(5) == (ctx->GetU64(2)));  // beq $a1, $v0, $L3
                    ctx->SetS32(2, 16);  // addiu $v0, $zero, 0x10
                    if (d)
                    {
                        goto L2;
                    }
                    if ((ctx->GetU64(5) == (ctx->GetU64(2))))  // beq $a1, $v0, $L4
                    {
                        goto L3;
                    }
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
                    return;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52, ctx->GetFpuBits(12));  // swc1 $f12, 0x34($a0)
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
                return;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56, ctx->GetFpuBits(12));  // swc1 $f12, 0x38($a0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
            return;
            L2: ;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60, ctx->GetFpuBits(12));  // swc1 $f12, 0x3c($a0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
            return;
            L3: ;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 64, ctx->GetFpuBits(12));  // swc1 $f12, 0x40($a0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
        }


        // sub_0017B1D8 @ 0x0017B1D8-?
        public static unsafe void sub_0017B1D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0017B1D8, ctx, ram)) return;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 496));  // lw $v1, 0x1f0($a0)
            // The routine returns 2 when bit 0x80 of the word at a0+0x1F0 is set, and 0 otherwise.
            // v0 is set to 2 before the branch, so the set-bit path needs no further write.
            ctx->SetU64(2, ctx->GetU64(3) & 128UL);  // andi $v0, $v1, 0x80
            bool b = !(ctx->GetU64(2) == (ctx->GetU64(0)));
            ctx->SetS32(2, 2);  // addiu $v0, $zero, 2
            if (!b)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // or $v0, $zero, $zero
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // return
                return;
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $ra ; nop
        }
    }
}
