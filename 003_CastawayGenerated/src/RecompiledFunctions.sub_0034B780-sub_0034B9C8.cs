using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a base in register 4 and prepares 2048 records of 28 bytes through sub_00261040.
    /// Registers 16 to 19 are saved as full 128-bit values and register 31 as 64 bits, in an
    /// 80-byte frame.
    /// </summary>
    public static void sub_0034B780(CpuContext* ctx, byte* ram)
    {
        uint __entry = 0x0034B780u;
        // When CheckEntry returns true the body is skipped and the method returns with the
        // emulated state as it stands.
        if (RuntimeDispatcher.CheckEntry(__entry, ctx, ram)) return;

        // @0034B784: daddiu $sp, $sp, -0x50 [ALUI]
        ctx->SetS32(29, unchecked((int)((uint)(ctx->GetS32(29) + -80))));
        // @0034B788: ori $v0, $zero, 0x8000 [LOGICAL]
        ctx->SetU64(2, (ctx->GetU64(0)) | (32768));
        // @0034B78C: sq $s1, 0x20($sp) [MEM/VU0LOAD]
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        // @0034B790: ori $v1, $zero, 0x8004 [LOGICAL]
        ctx->SetU64(3, (ctx->GetU64(0)) | (32772));
        // @0034B794: daddu $s1, $a0, $zero [ARITH]
        ctx->SetU64(18, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        // @0034B798: sq $s4, 0x40($sp) [MEM/VU0LOAD]
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        // @0034B79C: sq $s3, 0x30($sp) [MEM/VU0LOAD]
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        // @0034B7A0: addu $v0, $s1, $v0 [ARITH]
        ctx->SetS32(2, unchecked((int)((uint)((int)((uint)ctx->GetS32(18)) + (int)((uint)ctx->GetS32(2))))));
        // @0034B7A4: sq $s2, 0x10($sp) [MEM/VU0LOAD]
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19));
        // @0034B7A8: addu $s4, $s1, $v1 [ARITH]
        ctx->SetS32(16, unchecked((int)((uint)((int)((uint)ctx->GetS32(18)) + (int)((uint)ctx->GetS32(3))))));
        // @0034B7AC: sd $ra, 0x0($sp) [MEM/VU0LOAD]
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // @0034B7B0: addiu $s3, $zero, 0x7ff [ALUI]
        ctx->SetS32(17, unchecked(((int)0 + 2047)));
        // @0034B7B4: sw $zero, 0x0($v0) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0), ctx->GetU32(0));
        // @0034B7B8: addiu $s2, $zero, -0x1 [ALUI]
        ctx->SetS32(19, unchecked((int)((uint)(0 + -1))));
        // Register 17 starts at 2047 and is decremented before the test, which stops at -1, so the
        // body runs 2048 times. Records are 28 bytes apart from base+0x8004 and each call gets
        // record+16, from base+0x8014 up to base+0x15FF8. The words zeroed before and after the
        // loop, at base+0x8000 and base+0x16004, sit just before the first record and just past
        // the 2048th.
        bool _cmp_0034B7C8;
        do
        {
            // @0034B7BC: addiu $a0, $s4, 0x10 [ALUI]
            ctx->SetS32(4, unchecked((int)((uint)(ctx->GetS32(16) + 16))));
            // @0034B7C0: jal 0x261040 [JUMP]
            ctx->SetU64(31, 0x0034B7C4u);
            // @0034B7C4: addiu $s3, $s3, -0x1 [ALUI]
            ctx->SetS32(17, unchecked((int)((uint)(ctx->GetS32(17) + -1))));
            // The decrement ahead of the call mirrors the jump's delay slot. Registers 16, 17 and
            // 19 carry the loop state across the call, so sub_00261040 has to leave them as it
            // found them.
            sub_00261040(ctx, ram);
            // @0034B7C8: bne $s3, $s2 [BRANCH]
            _cmp_0034B7C8 = ctx->GetU64(17) != ctx->GetU64(19);
            // @0034B7CC: addiu $s4, $s4, 0x1c [ALUI]
            ctx->SetS32(16, unchecked((int)((uint)(ctx->GetS32(16) + 28))));
        } while (_cmp_0034B7C8);
        // @0034B7D0: lui $v1, 0x1 [ALUI]
        ctx->SetS32(3, unchecked(((int)1) << 16));
        // @0034B7D4: daddu $v0, $s1, $zero [ARITH]
        ctx->SetU64(2, (ctx->GetU64(18)) + (ctx->GetU64(0)));
        // @0034B7D8: addu $v1, $s1, $v1 [ARITH]
        ctx->SetS32(3, unchecked((int)((uint)((int)((uint)ctx->GetS32(18)) + (int)((uint)ctx->GetS32(3))))));
        // @0034B7DC: lq $s4, 0x40($sp) [MEM/VU0LOAD]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        // @0034B7E0: lq $s3, 0x30($sp) [MEM/VU0LOAD]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        // @0034B7E4: lq $s1, 0x20($sp) [MEM/VU0LOAD]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        // @0034B7E8: lq $s2, 0x10($sp) [MEM/VU0LOAD]
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        // @0034B7EC: ld $ra, 0x0($sp) [MEM/VU0LOAD]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        // @0034B7F0: sw $zero, 0x6004($v1) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 24580), ctx->GetU32(0));
        // @0034B7F4: jr $ra [JUMP]
        // @0034B7F8: addiu $sp, $sp, 0x50 [ALUI]
        ctx->SetS32(29, unchecked((int)((uint)(ctx->GetS32(29) + 80))));
        // The stack pointer is restored before OnReturn, as the return jump's delay slot does, so
        // the dispatcher sees the caller's frame; register 31 holds the reloaded return address
        // and register 2 the base.
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
    }
    /// <summary>
    /// Register 4 is the base, register 5 a flag word. Runs sub_00261160 on the records set up by
    /// sub_0034B780, last first, then may pass the base to sub_003C0480.
    /// </summary>
    public static void sub_0034B800(CpuContext* ctx, byte* ram)
    {
        uint __entry = 0x0034B800u;
        if (RuntimeDispatcher.CheckEntry(__entry, ctx, ram)) return;

        // ori $v0, $zero, 0x8004 [LOGICAL]
        ctx->SetU64(2, (ctx->GetU64(0)) | (32772));
        // daddiu $sp, $sp, -0x50 [ALUI]
        ctx->SetS32(29, unchecked((int)((uint)(ctx->GetS32(29) + -80))));
        // sq $s1, 0x20($sp) [MEM/VU0LOAD]
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        // sq $s2, 0x10($sp) [MEM/VU0LOAD]
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19));
        // daddu $s1, $a0, $zero [ARITH]
        ctx->SetU64(18, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        // sq $s4, 0x40($sp) [MEM/VU0LOAD]
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        // addu $v1, $s1, $v0 [ARITH]
        ctx->SetS32(3, unchecked((int)((uint)((int)((uint)ctx->GetS32(18)) + (int)((uint)ctx->GetS32(2))))));
        // sq $s3, 0x30($sp) [MEM/VU0LOAD]
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        // daddu $s2, $a1, $zero [ARITH]
        ctx->SetU64(19, (ctx->GetU64(5)) + (ctx->GetU64(0)));
        // beq $v1, $zero [BRANCH]
        var _cmp_0034B824 = ctx->GetU64(3) == ctx->GetU64(0);
        // sd $ra, 0x0($sp) [MEM/VU0LOAD]
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // Skips every per-record call when base+0x8004 comes out as zero in 32 bits.
        if (!_cmp_0034B824)
        {
            // lui $v0, 0x1 [ALUI]
            ctx->SetS32(2, unchecked(((int)1) << 16));
            // ori $v0, $v0, 0x6004 [LOGICAL]
            ctx->SetU64(2, (ctx->GetU64(2)) | (24580));
            // addu $s4, $s1, $v0 [ARITH]
            ctx->SetS32(16, unchecked((int)((uint)((int)((uint)ctx->GetS32(18)) + (int)((uint)ctx->GetS32(2))))));
            // beq $v1, $s4 [BRANCH]
            var _cmp_0034B838 = ctx->GetU64(3) == ctx->GetU64(16);
            // daddu $s3, $v1, $zero [ARITH]
            ctx->SetU64(17, (ctx->GetU64(3)) + (ctx->GetU64(0)));
            // When the start equals base+0x16004 the loop is skipped. Otherwise records are
            // visited from the last, base+0x15FE8, back to the first, base+0x8004, the reverse of
            // the order used by sub_0034B780.
            if (!_cmp_0034B838)
            {
                // addiu $s4, $s4, -0x1c [ALUI]
                ctx->SetS32(16, unchecked((int)((uint)(ctx->GetS32(16) + -28))));
                bool _cmp_0034B850;
                // The test compares the address just processed, before the step back, so the first
                // record is included. The span 0xE000 is exactly 2048 strides of 28; a span that
                // is not a multiple of 28 would never meet the start and the loop would not end.
                do
                {
                    // addiu $a1, $zero, 0x2 [ALUI]
                    ctx->SetS32(5, unchecked(((int)0 + 2)));
                    // jal 0x261160 [JUMP]
                    ctx->SetU64(31, 0x0034B854u);
                    // addiu $a0, $s4, 0x10 [ALUI]
                    ctx->SetS32(4, unchecked((int)((uint)(ctx->GetS32(16) + 16))));
                    // Each record's field at +16 is passed together with a second argument of 2.
                    sub_00261160(ctx, ram);
                    // bne $s3, $s4 [BRANCH]
                    _cmp_0034B850 = ctx->GetU64(17) != ctx->GetU64(16);
                    // addiu $s4, $s4, -0x1c [ALUI]
                    ctx->SetS32(16, unchecked((int)((uint)(ctx->GetS32(16) + -28))));
                } while (_cmp_0034B850);
            }
        }
        // andi $v0, $s2, 0x1 [LOGICAL]
        ctx->SetU64(2, (ctx->GetU64(19)) & (1));
        // beq $v0, $zero [BRANCH]
        var _cmp_0034B898 = ctx->GetU64(2) == ctx->GetU64(0);
        // lq $s4, 0x40($sp) [MEM/VU0LOAD]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        // Bit 0 of the second argument decides whether sub_003C0480 is called with the base. The
        // restore of register 16 above runs on both paths, as the branch delay slot does; on the
        // call path it is read again after the call.
        if (!_cmp_0034B898)
        {
            // jal 0x3c0480 [JUMP]
            ctx->SetU64(31, 0x0034B874u);
            // daddu $a0, $s1, $zero [ARITH]
            ctx->SetU64(4, (ctx->GetU64(18)) + (ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
            // lq $s4, 0x40($sp) [MEM/VU0LOAD]
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        }
        // lq $s3, 0x30($sp) [MEM/VU0LOAD]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        // lq $s1, 0x20($sp) [MEM/VU0LOAD]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        // lq $s2, 0x10($sp) [MEM/VU0LOAD]
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        // ld $ra, 0x0($sp) [MEM/VU0LOAD]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        // jr $ra [JUMP]
        // addiu $sp, $sp, 0x50 [ALUI]
        ctx->SetS32(29, unchecked((int)((uint)(ctx->GetS32(29) + 80))));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
    }
    /// <summary>
    /// Register 4 is the base, register 5 a record index, and registers 6 and 7 each receive 12
    /// bytes.
    /// </summary>
    public static void sub_0034B8A8(CpuContext* ctx, byte* ram)
    {
        uint __entry = 0x0034B8A8u;
        if (RuntimeDispatcher.CheckEntry(__entry, ctx, ram)) return;

        // addiu $v0, $zero, 0xb8 [ALUI]
        ctx->SetS32(2, unchecked(((int)0 + 184)));
        // daddiu $sp, $sp, -0x50 [ALUI]
        ctx->SetS32(29, unchecked((int)((uint)(ctx->GetS32(29) + -80))));
        // mult $a1, $v0 [MUL/DIV]
        {
            // Records are 184 (0xB8) bytes apart from base+0x601C; index 2 gives 368, so the
            // record sits at base+0x618C and its flag word at base+0x61A8. The product is taken in
            // 64 bits, but only its low 32 bits are kept, in LO and in register 5 in place of the
            // index; HI is written but not read here.
            long _full = (long)(ctx->GetS32(5)) * (long)(ctx->GetS32(2));
            int _lo32 = (int)(_full);
            int _hi32 = (int)(_full >> 32);
            ctx->LO = (ulong)(long)_lo32;
            ctx->HI = (ulong)(long)_hi32;
            ctx->SetS32(5, _lo32);
        }
        // sq $s3, 0x30($sp) [MEM/VU0LOAD]
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        // sq $s4, 0x40($sp) [MEM/VU0LOAD]
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        // daddu $s3, $a0, $zero [ARITH]
        ctx->SetU64(17, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        // sq $s2, 0x20($sp) [MEM/VU0LOAD]
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        // sd $ra, 0x10($sp) [MEM/VU0LOAD]
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // addiu $a1, $a1, 0x601c [ALUI]
        ctx->SetS32(5, unchecked((int)((uint)(ctx->GetS32(5) + 24604))));
        // addu $s4, $s3, $a1 [ARITH]
        ctx->SetS32(16, unchecked((int)((uint)((int)((uint)ctx->GetS32(17)) + (int)((uint)ctx->GetS32(5))))));
        // lw $v0, 0x1c($s4) [MEM/VU0LOAD]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28))));
        // beq $v0, $zero [BRANCH]
        var _cmp_0034B8D8 = ctx->GetU64(2) == ctx->GetU64(0);
        // daddu $s2, $a3, $zero [ARITH]
        ctx->SetU64(18, (ctx->GetU64(7)) + (ctx->GetU64(0)));
        // A nonzero word at record+0x1C copies the 12 bytes at record+0x10 to the buffer in
        // register 6, as an 8-byte left/right pair plus a word at +8; otherwise 12 zero bytes go
        // there through the stack scratch. Both paths then reset register 16 to base+0x601C, so
        // the call below gets the same address whatever the index.
        if (!_cmp_0034B8D8)
        {
            // ldl $v0, 0x17($s4) [MEM/VU0LOAD]
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 23));
            // ldr $v0, 0x10($s4) [MEM/VU0LOAD]
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16) + 16));
            // lw $v1, 0x18($s4) [MEM/VU0LOAD]
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24))));
            // sdl $v0, 0x7($a2) [MEM/VU0LOAD]
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(6) + 7));
            // sdr $v0, 0x0($a2) [MEM/VU0LOAD]
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(6) + 0));
            // sw $v1, 0x8($a2) [MEM/VU0LOAD]
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 8), ctx->GetU32(3));
            // addiu $s4, $s3, 0x601c [ALUI]
            ctx->SetS32(16, unchecked((int)((uint)(ctx->GetS32(17) + 24604))));
        }
        else
        {
            // sw $zero, 0x8($sp) [MEM/VU0LOAD]
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(0));
            // sw $zero, 0x4($sp) [MEM/VU0LOAD]
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(0));
            // sw $zero, 0x0($sp) [MEM/VU0LOAD]
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(0));
            // ldl $v0, 0x7($sp) [MEM/VU0LOAD]
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));
            // ldr $v0, 0x0($sp) [MEM/VU0LOAD]
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0));
            // lw $v1, 0x8($sp) [MEM/VU0LOAD]
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8))));
            // sdl $v0, 0x7($a2) [MEM/VU0LOAD]
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(6) + 7));
            // sdr $v0, 0x0($a2) [MEM/VU0LOAD]
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(6) + 0));
            // sw $v1, 0x8($a2) [MEM/VU0LOAD]
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 8), ctx->GetU32(3));
            // addiu $s4, $s3, 0x601c [ALUI]
            ctx->SetS32(16, unchecked((int)((uint)(ctx->GetS32(17) + 24604))));
        }
        // jal 0x195048 [JUMP]
        ctx->SetU64(31, 0x0034B92Cu);
        // daddu $a0, $s4, $zero [ARITH]
        ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
        // Register 18 still holds the caller's register 7, the destination of the final 12-byte
        // copy, whichever path runs below.
        sub_00195048(ctx, ram);
        // bltz $v0 [BRANCH]
        var _cmp_0034B928 = ctx->GetS64(2) < 0L;
        // sll $v0, $v0, 5 [SHIFT]
        ctx->SetS32(2, unchecked((int)((int)((uint)(ctx->GetU32(2)) << 5))));
        // The sign test reads register 2 as the call returned it; the shift by 5 runs on both
        // paths and must stay after the test, since shifting can flip the sign (0x04000000 << 5 is
        // 0x80000000). For a slot r >= 0 a float s is read at base+0x6044+r*32 and three floats at
        // base+0x604C+r*32, and the three are scaled by max(-s, 0) in the stack scratch at
        // sp+0..0xB. Example: r=3 reads s at base+0x60A4 and the vector at base+0x60AC; s=-0.5
        // halves each component, while any s >= 0 gives a scale of 0.
        if (!_cmp_0034B928)
        {
            // mtc1 $zero, $f4 [MOVE/MMI]
            ctx->SetFpuBits(4, ctx->GetU32(0));
            // addu $v1, $s3, $v0 [ARITH]
            ctx->SetS32(3, unchecked((int)((uint)((int)((uint)ctx->GetS32(17)) + (int)((uint)ctx->GetS32(2))))));
            // lwc1 $f0, 0x6044($v1) [MEM/VU0LOAD]
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 24644)));
            // addiu $v0, $v0, 0x30 [ALUI]
            ctx->SetS32(2, unchecked((int)((uint)(ctx->GetS32(2) + 48))));
            // neg.s $f0, $f0 [FPU]
            ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
            // addu $v0, $v0, $s4 [ARITH]
            ctx->SetS32(2, unchecked((int)((uint)((int)((uint)ctx->GetS32(2)) + (int)((uint)ctx->GetS32(16))))));
            // lwc1 $f2, 0x8($v0) [MEM/VU0LOAD]
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
            // lwc1 $f1, 0x0($v0) [MEM/VU0LOAD]
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
            // lwc1 $f3, 0x4($v0) [MEM/VU0LOAD]
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
            // max.s $f0, $f0, $f4 [FPU]
            ctx->F[0] = Ps2Float.Max(ctx->F[0], ctx->F[4]);
            // mul.s $f2, $f0, $f2 [FPU]
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            // mul.s $f1, $f0, $f1 [FPU]
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            // mul.s $f0, $f0, $f3 [FPU]
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            // swc1 $f2, 0x8($sp) [MEM/VU0LOAD]
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(2));
            // swc1 $f1, 0x0($sp) [MEM/VU0LOAD]
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetFpuBits(1));
            // swc1 $f0, 0x4($sp) [MEM/VU0LOAD]
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(0));
        }
        else
        {
            // sw $zero, 0x8($sp) [MEM/VU0LOAD]
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(0));
            // sw $zero, 0x4($sp) [MEM/VU0LOAD]
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(0));
            // sw $zero, 0x0($sp) [MEM/VU0LOAD]
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(0));
        }
        // ldl $v0, 0x7($sp) [MEM/VU0LOAD]
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));
        // ldr $v0, 0x0($sp) [MEM/VU0LOAD]
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0));
        // lw $v1, 0x8($sp) [MEM/VU0LOAD]
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8))));
        // sdl $v0, 0x7($s2) [MEM/VU0LOAD]
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(18) + 7));
        // sdr $v0, 0x0($s2) [MEM/VU0LOAD]
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(18) + 0));
        // sw $v1, 0x8($s2) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 8), ctx->GetU32(3));
        // lq $s4, 0x40($sp) [MEM/VU0LOAD]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        // lq $s3, 0x30($sp) [MEM/VU0LOAD]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        // lq $s2, 0x20($sp) [MEM/VU0LOAD]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        // ld $ra, 0x10($sp) [MEM/VU0LOAD]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        // jr $ra [JUMP]
        // addiu $sp, $sp, 0x50 [ALUI]
        ctx->SetS32(29, unchecked((int)((uint)(ctx->GetS32(29) + 80))));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
    }
    /// <summary>
    /// Takes an object in register 4, runs sub_0017C920 on it, sets its fields, then calls
    /// sub_0047C480. Only registers 16 and 31 are saved, in a 64-byte frame.
    /// </summary>
    public static void sub_0034B9C8(CpuContext* ctx, byte* ram)
    {
        uint __entry = 0x0034B9C8u;
        if (RuntimeDispatcher.CheckEntry(__entry, ctx, ram)) return;

        // @0034B9C8: daddiu $sp, $sp, -0x40 [ALUI]
        ctx->SetS32(29, unchecked((int)((uint)(ctx->GetS32(29) + -64))));
        // @0034B9CC: sq $s4, 0x30($sp) [MEM/VU0LOAD]
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        // @0034B9D0: sd $ra, 0x20($sp) [MEM/VU0LOAD]
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
        // @0034B9D4: jal 0x17c920 [JUMP]
        ctx->SetU64(31, 0x0034B9DCu);
        // @0034B9D8: daddu $s4, $a0, $zero [ARITH]
        ctx->SetU64(16, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        // The object pointer reaches register 16 in the jump's delay slot, before sub_0017C920
        // runs, and is kept across it. Each lui/addiu pair then subtracts a sign-extended low
        // half: 0x4E0000 - 0x5CB0 gives 0x4DA350 for +0x18, and 0x4E0000 - 0x5C68 gives 0x4DA398
        // for +0. The word at +0x74 loses bit 9 (mask 0xFFFFFDFF) and gains bit 16 (0x10000); the
        // 12-byte fields at +0x114 and +0x120 and the words at +0x84, +0x108 and +0x138 end up
        // zero.
        sub_0017C920(ctx, ram);
        // lui $v1, 0x4e [ALUI]
        ctx->SetS32(3, unchecked(((int)78) << 16));
        // lui $v0, 0x4e [ALUI]
        ctx->SetS32(2, unchecked(((int)78) << 16));
        // sw $zero, 0x8($sp) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(0));
        // addiu $v1, $v1, -0x5cb0 [ALUI]
        ctx->SetS32(3, unchecked((int)((uint)(ctx->GetS32(3) + -23728))));
        // sw $zero, 0x4($sp) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(0));
        // addiu $v0, $v0, -0x5c68 [ALUI]
        ctx->SetS32(2, unchecked((int)((uint)(ctx->GetS32(2) + -23656))));
        // sw $zero, 0x0($sp) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(0));
        // lui $a3, 0xffff [ALUI]
        ctx->SetS32(7, unchecked(((int)65535) << 16));
        // sw $v1, 0x18($s4) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(3));
        // ori $a3, $a3, 0xfdff [LOGICAL]
        ctx->SetU64(7, (ctx->GetU64(7)) | (65023));
        // sw $v0, 0x0($s4) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(2));
        // lui $t0, 0x1 [ALUI]
        ctx->SetS32(8, unchecked(((int)1) << 16));
        // ldl $v0, 0x7($sp) [MEM/VU0LOAD]
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));
        // ldr $v0, 0x0($sp) [MEM/VU0LOAD]
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0));
        // lw $v1, 0x8($sp) [MEM/VU0LOAD]
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8))));
        // sdl $v0, 0x127($s4) [MEM/VU0LOAD]
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 295));
        // sdr $v0, 0x120($s4) [MEM/VU0LOAD]
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16) + 288));
        // sw $v1, 0x128($s4) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 296), ctx->GetU32(3));
        // addiu $a0, $s4, 0x88 [ALUI]
        ctx->SetS32(4, unchecked((int)((uint)(ctx->GetS32(16) + 136))));
        // ldl $t2, 0x127($s4) [MEM/VU0LOAD]
        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(16) + 295));
        // ldr $t2, 0x120($s4) [MEM/VU0LOAD]
        Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(16) + 288));
        // lw $v0, 0x128($s4) [MEM/VU0LOAD]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 296))));
        // sdl $t2, 0x11b($s4) [MEM/VU0LOAD]
        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(16) + 283));
        // sdr $t2, 0x114($s4) [MEM/VU0LOAD]
        Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(16) + 276));
        // sw $v0, 0x11c($s4) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 284), ctx->GetU32(2));
        // daddu $a1, $zero, $zero [ARITH]
        ctx->SetU64(5, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        // sw $zero, 0x10($sp) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(0));
        // addiu $a2, $zero, 0x80 [ALUI]
        ctx->SetS32(6, unchecked(((int)0 + 128)));
        // lw $v0, 0x74($s4) [MEM/VU0LOAD]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 116))));
        // sw $zero, 0x14($sp) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(0));
        // and $v0, $v0, $a3 [LOGICAL]
        ctx->SetU64(2, (ctx->GetU64(2)) & (ctx->GetU64(7)));
        // sw $zero, 0x18($sp) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(0));
        // or $v0, $v0, $t0 [LOGICAL]
        ctx->SetU64(2, (ctx->GetU64(2)) | (ctx->GetU64(8)));
        // sw $v0, 0x74($s4) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 116), ctx->GetU32(2));
        // ldl $t2, 0x17($sp) [MEM/VU0LOAD]
        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(29) + 23));
        // ldr $t2, 0x10($sp) [MEM/VU0LOAD]
        Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(29) + 16));
        // lw $v0, 0x18($sp) [MEM/VU0LOAD]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24))));
        // sdl $t2, 0x127($s4) [MEM/VU0LOAD]
        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(16) + 295));
        // sdr $t2, 0x120($s4) [MEM/VU0LOAD]
        Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(16) + 288));
        // sw $v0, 0x128($s4) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 296), ctx->GetU32(2));
        // ldl $t0, 0x127($s4) [MEM/VU0LOAD]
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(16) + 295));
        // ldr $t0, 0x120($s4) [MEM/VU0LOAD]
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(16) + 288));
        // lw $t1, 0x128($s4) [MEM/VU0LOAD]
        ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 296))));
        // sdl $t0, 0x11b($s4) [MEM/VU0LOAD]
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(16) + 283));
        // sdr $t0, 0x114($s4) [MEM/VU0LOAD]
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(16) + 276));
        // sw $t1, 0x11c($s4) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 284), ctx->GetU32(9));
        // sw $zero, 0x108($s4) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 264), ctx->GetU32(0));
        // sw $zero, 0x138($s4) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 312), ctx->GetU32(0));
        // jal 0x47c480 [JUMP]
        ctx->SetU64(31, 0x0034BAA4u);
        // sw $zero, 0x84($s4) [MEM/VU0LOAD]
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132), ctx->GetU32(0));
        // Registers 4 (object+0x88), 5 (0) and 6 (0x80) are set well before this call; the steps
        // in between write only registers 2 and 8 to 10, which keeps them intact. Register 16 is
        // copied to register 2 afterwards, so the method returns its argument.
        sub_0047C480(ctx, ram);
        // daddu $v0, $s4, $zero [ARITH]
        ctx->SetU64(2, (ctx->GetU64(16)) + (ctx->GetU64(0)));
        // ld $ra, 0x20($sp) [MEM/VU0LOAD]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        // lq $s4, 0x30($sp) [MEM/VU0LOAD]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        // jr $ra [JUMP]
        // addiu $sp, $sp, 0x40 [ALUI]
        ctx->SetS32(29, unchecked((int)((uint)(ctx->GetS32(29) + 64))));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
    }
}
