#pragma warning disable 0219, 1522
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions {
    /// <summary>
    /// Builds a toned 4-byte colour at a1 from the 4-byte colour at a0. Bytes 0, 1 and 2 are each
    /// scaled by a float weight built from the lui/ori pairs, and the products are summed. Only the
    /// low 8 bits of the converted sum are kept, as the level L used below. Byte 3 is copied
    /// unchanged. All three colour bytes are read before the first store, so a1 may equal a0.
    /// </summary>
    public static unsafe void sub_00464238(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has taken this entry address, the body must not run.
        if (RuntimeDispatcher.CheckEntry(0x464238, ctx, ram)) return;
        // daddu $a2, $a0, $zero
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // lui $at, 0x3e99
        (*ctx).SetS32(1, unchecked((int)((uint)0x3e990000)));
        // ori $at, $at, 0x1687
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 5767u);
        // mtc1 $at, $f5
        (*ctx).SetFpuBits(5, (*ctx).GetU32(1));
        // lbu $v1, 1($a2)
        (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, unchecked((*ctx).GetU32(6) + unchecked((uint)0x1u))));
        // lbu $v0, 0($a2)
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, unchecked((*ctx).GetU32(6) + unchecked((uint)0x0u))));
        // mtc1 $v1, $f2
        (*ctx).SetFpuBits(2, (*ctx).GetU32(3));
        // cvt.s.w $f2, $f2
        ctx->F[2] = Ps2Float.CvtSW(unchecked((int)((*ctx).GetFpuBits(2))));
        // lbu $a0, 2($a2)
        (*ctx).SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, unchecked((*ctx).GetU32(6) + unchecked((uint)0x2u))));
        // mtc1 $v0, $f0
        (*ctx).SetFpuBits(0, (*ctx).GetU32(2));
        // cvt.s.w $f0, $f0
        ctx->F[0] = Ps2Float.CvtSW(unchecked((int)((*ctx).GetFpuBits(0))));
        // lui $at, 0x3f16
        (*ctx).SetS32(1, unchecked((int)((uint)0x3f160000)));
        // ori $at, $at, 0x45a2
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 17826u);
        // mtc1 $at, $f4
        (*ctx).SetFpuBits(4, (*ctx).GetU32(1));
        // mtc1 $a0, $f1
        (*ctx).SetFpuBits(1, (*ctx).GetU32(4));
        // cvt.s.w $f1, $f1
        ctx->F[1] = Ps2Float.CvtSW(unchecked((int)((*ctx).GetFpuBits(1))));
        // lui $at, 0x3de9
        (*ctx).SetS32(1, unchecked((int)((uint)0x3de90000)));
        // ori $at, $at, 0x78d5
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 30933u);
        // mtc1 $at, $f3
        (*ctx).SetFpuBits(3, (*ctx).GetU32(1));
        // mul.s $f2, $f2, $f4
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
        // mul.s $f0, $f0, $f5
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        // mul.s $f1, $f1, $f3
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        // add.s $f0, $f0, $f2
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        // add.s $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // cvt.w.s $f1, $f0
        (*ctx).SetFpuBits(1, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
        // mfc1 $v0, $f1
        (*ctx).SetS32(2, unchecked((int)((*ctx).GetFpuBits(1))));
        // andi $a0, $v0, 0xff
        (*ctx).SetU64(4, (*ctx).GetU64(2) & 255u);
        // sltiu $v1, $a0, 0xcf
        (*ctx).SetU64(3, (*ctx).GetU64(4) < unchecked((ulong)(unchecked((long)0xCFL))) ? 1UL : 0UL);
        // bne $v1, $zero
        bool _v7 = ((*ctx).GetU64(3) != (*ctx).GetU64(0));
        // addiu $v0, $a0, 0x31
        (*ctx).SetS32(2, (*ctx).GetS32(4) + unchecked((int)0x31u));
        // Byte 0 becomes L + 0x31, clamped to 255 from L = 207 upward, because 207 + 49 = 256
        // would wrap to 0 in the byte store. The add sits in the branch delay slot, so it always
        // runs and the clamp overwrites it.
        if (!_v7)
        {
            // li $v0, 0xff
            (*ctx).SetS32(2, 255);
        }
        // sb $v0, 0($a1)
        Ps2Memory.Write8(ctx, ram, unchecked((*ctx).GetU32(5) + unchecked((uint)0x0u)), unchecked((byte)((*ctx).GetU32(2))));
        // sltiu $v0, $a0, 0xe
        (*ctx).SetU64(2, (*ctx).GetU64(4) < unchecked((ulong)(unchecked((long)0xEL))) ? 1UL : 0UL);
        // Byte 1 is L - 14 with a floor of 0. The unsigned test stops L below 14 from wrapping to
        // a high byte value.
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
        {
            // sb $zero, 1($a1)
            Ps2Memory.Write8(ctx, ram, unchecked((*ctx).GetU32(5) + unchecked((uint)0x1u)), unchecked((byte)((*ctx).GetU32(0))));
        }
        else
        {
            // addiu $v0, $a0, -14
            (*ctx).SetS32(2, (*ctx).GetS32(4) + unchecked((int)0xfffffff2u));
            // sb $v0, 1($a1)
            Ps2Memory.Write8(ctx, ram, unchecked((*ctx).GetU32(5) + unchecked((uint)0x1u)), unchecked((byte)((*ctx).GetU32(2))));
        }
        // sltiu $v0, $a0, 0x38
        (*ctx).SetU64(2, (*ctx).GetU64(4) < unchecked((ulong)(unchecked((long)0x38L))) ? 1UL : 0UL);
        // Byte 2 is L - 56 with a floor of 0. Example: L = 100 gives 149, 86, 44, and L = 210
        // gives 255, 196, 154.
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
        {
            // sb $zero, 2($a1)
            Ps2Memory.Write8(ctx, ram, unchecked((*ctx).GetU32(5) + unchecked((uint)0x2u)), unchecked((byte)((*ctx).GetU32(0))));
        }
        else
        {
            // addiu $v0, $a0, -56
            (*ctx).SetS32(2, (*ctx).GetS32(4) + unchecked((int)0xffffffc8u));
            // sb $v0, 2($a1)
            Ps2Memory.Write8(ctx, ram, unchecked((*ctx).GetU32(5) + unchecked((uint)0x2u)), unchecked((byte)((*ctx).GetU32(2))));
        }
        // lbu $v0, 3($a2)
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, unchecked((*ctx).GetU32(6) + unchecked((uint)0x3u))));
        // sb $v0, 3($a1)
        Ps2Memory.Write8(ctx, ram, unchecked((*ctx).GetU32(5) + unchecked((uint)0x3u)), unchecked((byte)((*ctx).GetU32(2))));
        // Control continues at the address in $ra, which every caller sets before entering.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 when the object in a0 is null or when bit 0x80 of its word at +8 is clear.
    /// Otherwise it reads the table pointed to by the word at +36 and calls the function at word
    /// +100 of that table. The callback receives the object plus the signed halfword at +96 of the
    /// same table.
    /// </summary>
    public static unsafe void sub_004642F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4642F8, ctx, ram)) return;
        // addiu $sp, $sp, -32
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)0xffffffe0u));
        // daddu $a1, $a0, $zero
        (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // sq $s0, 16($sp)
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x10u)), (*ctx).GetVec(16));
        // sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x0u)), (*ctx).GetU64(31));
        // beq $a1, $zero
        bool _v5 = ((*ctx).GetU64(5) == (*ctx).GetU64(0));
        // daddu $v0, $zero, $zero
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // The zero result is set in the delay slot, so it is already in $v0 on the null path.
        if (!_v5)
        {
            // lw $v0, 8($a1)
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5) + unchecked((uint)0x8u)))));
            // andi $v0, $v0, 0x80
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 128u);
            // beq $v0, $zero
            bool _v6 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
            // daddu $s0, $zero, $zero
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // The result 1 is held in $s0 across the call because callees must preserve $s
            // registers, while $v0 would be overwritten. The callback's own return value is
            // discarded.
            if (!_v6)
            {
                // lw $v0, 36($a1)
                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5) + unchecked((uint)0x24u)))));
                // addiu $s0, $zero, 1
                (*ctx).SetS32(16, 1);
                // lh $a0, 96($v0)
                (*ctx).SetS32(4, unchecked((int)((short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(2) + unchecked((uint)0x60u))))));
                // lw $v1, 100($v0)
                (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2) + unchecked((uint)0x64u)))));
                // move $t9, $v1
                uint _v8_t9 = (*ctx).GetU32(3);
                // ra = 0x464338
                (*ctx).SetU64(31, unchecked((ulong)((long)(int)4604728u)));
                // addu $a0, $a1, $a0
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                // $ra points just past the call site so that the callee's return resumes here. The
                // caller's $ra is reloaded from the stack before this routine returns.
                RuntimeDispatcher.CallIndirect(_v8_t9, ctx, ram);
            }
            // daddu $v0, $s0, $zero
            (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        }
        // lq $s0, 16($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x10u))));
        // ld $ra, 0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x0u))));
        // addiu $sp, $sp, 32
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)0x20u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls the function at word +108 of the table pointed to by the object's word at +36. The
    /// callback receives the object plus the signed halfword at +104, with a1 unchanged. Nothing is
    /// called when a0 or a1 is zero.
    /// </summary>
    public static unsafe void sub_00464350(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x464350, ctx, ram)) return;
        // addiu $sp, $sp, -16
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)0xfffffff0u));
        // daddu $a2, $a0, $zero
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // beq $a2, $zero
        bool _v9 = ((*ctx).GetU64(6) == (*ctx).GetU64(0));
        // sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x0u)), (*ctx).GetU64(31));
        if (_v9)
        {
            // ld $ra, 0($sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x0u))));
        }
        else
        {
            // beq $a1, $zero
            bool _v10 = ((*ctx).GetU64(5) == (*ctx).GetU64(0));
            // ld $ra, 0($sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x0u))));
            // The $ra reload sits in the branch delay slot, so it runs on every path. The call
            // path reloads it again because setting up the call overwrote it.
            if (!_v10)
            {
                // lw $v0, 36($a2)
                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6) + unchecked((uint)0x24u)))));
                // lh $a0, 104($v0)
                (*ctx).SetS32(4, unchecked((int)((short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(2) + unchecked((uint)0x68u))))));
                // lw $v1, 108($v0)
                (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2) + unchecked((uint)0x6cu)))));
                // move $t9, $v1
                uint _v11_t9 = (*ctx).GetU32(3);
                // ra = 0x46437C
                (*ctx).SetU64(31, unchecked((ulong)((long)(int)4604796u)));
                // addu $a0, $a2, $a0
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(_v11_t9, ctx, ram);
                // ld $ra, 0($sp)
                (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x0u))));
            }
        }
        // addiu $sp, $sp, 16
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)0x10u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Blends two packed 32-bit colours. a0 is the base, a1 is the overlay, and the overlay's top
    /// byte is the weight w. a2 chooses the result's top byte. A weight of 128 means the full
    /// overlay. Each of the low three bytes becomes (w*over + (128-w)*base) &gt;&gt; 7: the two
    /// weights add to 128 and the shift divides by it. Example: w 64, overlay byte 200 and base
    /// byte 100 give (12800 + 6400) &gt;&gt; 7 = 150.
    /// </summary>
    public static unsafe void sub_00464388(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x464388, ctx, ram)) return;
        // daddu $t8, $a1, $zero
        (*ctx).SetU64(24, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // daddu $t1, $a0, $zero
        (*ctx).SetU64(9, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // srl $t6, $t8, 24
        (*ctx).SetS32(14, (int)((*ctx).GetU32(24) >> 24));
        // beq $t6, $zero
        bool _v12 = ((*ctx).GetU64(14) == (*ctx).GetU64(0));
        // daddu $t9, $a2, $zero
        (*ctx).SetU64(25, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // A weight of 0 returns the base colour untouched, its own top byte included.
        if (_v12)
        {
            // daddu $v0, $t1, $zero
            (*ctx).SetU64(2, (*ctx).GetU64(9) + (*ctx).GetU64(0));
            // jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // addiu $v0, $zero, 0x80
        (*ctx).SetS32(2, 128);
        // beq $t6, $v0
        bool _v13 = ((*ctx).GetU64(14) == (*ctx).GetU64(2));
        // addiu $a2, $zero, 0x80
        (*ctx).SetS32(6, 128);
        // A weight of exactly 128 returns the overlay untouched, so its own top byte is kept even
        // when a2 is zero. Every other nonzero weight goes through the blend.
        if (_v13)
        {
            // daddu $v0, $t8, $zero
            (*ctx).SetU64(2, (*ctx).GetU64(24) + (*ctx).GetU64(0));
            // jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // andi $v1, $t8, 0xff
        (*ctx).SetU64(3, (*ctx).GetU64(24) & 255u);
        // subu $a2, $a2, $t6
        (*ctx).SetS32(6, (*ctx).GetS32(6) - (*ctx).GetS32(14));
        // andi $v0, $t1, 0xff
        (*ctx).SetU64(2, (*ctx).GetU64(9) & 255u);
        // mult $t6, $v1
        long _tmp_0 = (long)(*ctx).GetS32(14) * (long)(*ctx).GetS32(3);
        (*ctx).LO = unchecked((ulong)(int)_tmp_0);
        (*ctx).HI = unchecked((ulong)(int)(_tmp_0 >> 32));
        // mflo $t4
        (*ctx).SetS32(12, unchecked((int)((*ctx).LO)));
        // mult $a2, $v0
        long _tmp_1 = (long)(*ctx).GetS32(6) * (long)(*ctx).GetS32(2);
        (*ctx).LO = unchecked((ulong)(int)_tmp_1);
        (*ctx).HI = unchecked((ulong)(int)(_tmp_1 >> 32));
        // mflo $t7
        (*ctx).SetS32(15, unchecked((int)((*ctx).LO)));
        // andi $v1, $t8, 0xff00
        (*ctx).SetU64(3, (*ctx).GetU64(24) & 65280u);
        // andi $a0, $t1, 0xff00
        (*ctx).SetU64(4, (*ctx).GetU64(9) & 65280u);
        // srl $v1, $v1, 8
        (*ctx).SetS32(3, (int)((*ctx).GetU32(3) >> 8));
        // srl $a0, $a0, 8
        (*ctx).SetS32(4, (int)((*ctx).GetU32(4) >> 8));
        // lui $v0, 0xff
        (*ctx).SetS32(2, 16711680);
        // addu $a3, $t4, $t7
        (*ctx).SetS32(7, (*ctx).GetS32(12) + (*ctx).GetS32(15));
        // and $a1, $t1, $v0
        (*ctx).SetU64(5, (*ctx).GetU64(9) & (*ctx).GetU64(2));
        // mult $t6, $v1
        long _tmp_2 = (long)(*ctx).GetS32(14) * (long)(*ctx).GetS32(3);
        (*ctx).LO = unchecked((ulong)(int)_tmp_2);
        (*ctx).HI = unchecked((ulong)(int)(_tmp_2 >> 32));
        // mflo $t4
        (*ctx).SetS32(12, unchecked((int)((*ctx).LO)));
        // mult $a2, $a0
        long _tmp_3 = (long)(*ctx).GetS32(6) * (long)(*ctx).GetS32(4);
        (*ctx).LO = unchecked((ulong)(int)_tmp_3);
        (*ctx).HI = unchecked((ulong)(int)(_tmp_3 >> 32));
        // mflo $t7
        (*ctx).SetS32(15, unchecked((int)((*ctx).LO)));
        // srl $v1, $a3, 7
        (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(7) >> 7)));
        // and $v0, $t8, $v0
        (*ctx).SetU64(2, (*ctx).GetU64(24) & (*ctx).GetU64(2));
        // andi $t0, $v1, 0xff
        (*ctx).SetU64(8, (*ctx).GetU64(3) & 255u);
        // srl $v0, $v0, 16
        (*ctx).SetS32(2, (int)((*ctx).GetU32(2) >> 16));
        // srl $a1, $a1, 16
        (*ctx).SetS32(5, (int)((*ctx).GetU32(5) >> 16));
        // addu $v1, $t4, $t7
        (*ctx).SetS32(3, (*ctx).GetS32(12) + (*ctx).GetS32(15));
        // mult $a2, $a1
        long _tmp_4 = (long)(*ctx).GetS32(6) * (long)(*ctx).GetS32(5);
        (*ctx).LO = unchecked((ulong)(int)_tmp_4);
        (*ctx).HI = unchecked((ulong)(int)(_tmp_4 >> 32));
        // mflo $t7
        (*ctx).SetS32(15, unchecked((int)((*ctx).LO)));
        // mult $t6, $v0
        long _tmp_5 = (long)(*ctx).GetS32(14) * (long)(*ctx).GetS32(2);
        (*ctx).LO = unchecked((ulong)(int)_tmp_5);
        (*ctx).HI = unchecked((ulong)(int)(_tmp_5 >> 32));
        // mflo $t4
        (*ctx).SetS32(12, unchecked((int)((*ctx).LO)));
        // srl $v1, $v1, 7
        (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(3) >> 7)));
        // andi $a0, $v1, 0xff
        (*ctx).SetU64(4, (*ctx).GetU64(3) & 255u);
        // addu $v0, $t4, $t7
        (*ctx).SetS32(2, (*ctx).GetS32(12) + (*ctx).GetS32(15));
        // srl $v1, $v0, 7
        (*ctx).SetS32(3, (int)((*ctx).GetU32(2) >> 7));
        // beq $t9, $zero
        bool _v15 = ((*ctx).GetU64(25) == (*ctx).GetU64(0));
        // andi $v1, $v1, 0xff
        (*ctx).SetU64(3, (*ctx).GetU64(3) & 255u);
        // On the blended path only, a nonzero a2 keeps the overlay weight as the result's top byte
        // and a zero a2 forces it to 0x80. The channel bytes land back in their original byte
        // positions.
        if (!_v15)
        {
            // sll $v0, $t6, 24
            (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(14) << 24)));
            // sll $v1, $v1, 16
            (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(3) << 16)));
            // or $v0, $v0, $v1
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3));
            // sll $a0, $a0, 8
            (*ctx).SetS32(4, unchecked((int)((*ctx).GetU32(4) << 8)));
            // or $v0, $v0, $a0
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(4));
            // or $t4, $v0, $t0
            (*ctx).SetU64(12, (*ctx).GetU64(2) | (*ctx).GetU64(8));
        }
        else
        {
            // sll $v0, $a0, 8
            (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(4) << 8)));
            // sll $v1, $v1, 16
            (*ctx).SetS32(3, unchecked((int)((*ctx).GetU32(3) << 16)));
            // lui $a0, 0x8000
            (*ctx).SetS32(4, unchecked((int)((uint)0x80000000)));
            // or $v0, $v0, $a0
            (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(4));
            // or $v1, $v1, $v0
            (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(2));
            // or $t4, $v1, $t0
            (*ctx).SetU64(12, (*ctx).GetU64(3) | (*ctx).GetU64(8));
        }
        // daddu $v0, $t4, $zero
        (*ctx).SetU64(2, (*ctx).GetU64(12) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// a0 is the object, a1 is passed on to sub_003C6858, and a2 points to a descriptor of at least
    /// 20 bytes. sub_003BFB58 receives the sub_003BD250 result as a0, a2 = 0, and a1 = (halfword at
    /// +14) × (byte at +18 &gt;&gt; 3). For example, 64 and 32 give 64 × 4 = 256. Returns 1 when
    /// both steps succeed, else 0.
    /// </summary>
    public static unsafe void sub_00464478(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x464478, ctx, ram)) return;
        // addiu $sp, $sp, -80
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)0xffffffb0u));
        // sq $s1, 48($sp)
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x30u)), (*ctx).GetVec(17));
        // sq $s2, 32($sp)
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x20u)), (*ctx).GetVec(18));
        // daddu $s1, $a0, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // sq $s3, 16($sp)
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x10u)), (*ctx).GetVec(19));
        // daddu $s2, $a2, $zero
        (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // sq $s0, 64($sp)
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x40u)), (*ctx).GetVec(16));
        // daddu $s3, $a1, $zero
        (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x0u)), (*ctx).GetU64(31));
        // lbu $v0, 18($s2)
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, unchecked((*ctx).GetU32(18) + unchecked((uint)0x12u))));
        // lhu $s0, 14($s2)
        (*ctx).SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(18) + unchecked((uint)0xeu))));
        // srl $v0, $v0, 3
        (*ctx).SetS32(2, unchecked((int)((*ctx).GetU32(2) >> 3)));
        // ra = 0x4644B0
        (*ctx).SetU64(31, unchecked((ulong)((long)(int)4605104u)));
        // mult $s0, $v0
        long _tmp_6 = (long)(*ctx).GetS32(16) * (long)(*ctx).GetS32(2);
        (*ctx).LO = unchecked((ulong)(int)_tmp_6);
        (*ctx).HI = unchecked((ulong)(int)(_tmp_6 >> 32));
        // mflo $s0
        (*ctx).SetS32(16, unchecked((int)((*ctx).LO)));
        // jal 0x3bd250
        sub_003BD250(ctx, ram);
        // daddu $a0, $v0, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // daddu $a2, $zero, $zero
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // ra = 0x4644C0
        (*ctx).SetU64(31, unchecked((ulong)((long)(int)4605120u)));
        // daddu $a1, $s0, $zero
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // jal 0x3bfb58
        sub_003BFB58(ctx, ram);
        // beq $v0, $zero
        bool _v18 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // sw $v0, 28($s1)
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17) + unchecked((uint)0x1cu)), unchecked((uint)((*ctx).GetU32(2))));
        // The sub_003BFB58 result is stored at +28 even when it is zero, because the store sits in
        // the delay slot. A zero result ends the routine with 0.
        if (!_v18)
        {
            // lui $a0, 0x53
            (*ctx).SetS32(4, 5439488);
            // lui $a3, 0x50
            (*ctx).SetS32(7, 5242880);
            // addiu $a0, $a0, 0x11b0
            (*ctx).SetS32(4, (*ctx).GetS32(4) + unchecked((int)0x11b0u));
            // daddu $a2, $s3, $zero
            (*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            // addiu $a3, $a3, 0x5f78
            (*ctx).SetS32(7, (*ctx).GetS32(7) + unchecked((int)0x5f78u));
            // addiu $a1, $s1, 0x20
            (*ctx).SetS32(5, (*ctx).GetS32(17) + unchecked((int)0x20u));
            // addiu $t0, $zero, 2
            (*ctx).SetS32(8, 2);
            // lui $t1, 0x8000
            (*ctx).SetS32(9, unchecked((int)((uint)0x80000000)));
            // ra = 0x4644F0
            (*ctx).SetU64(31, unchecked((ulong)((long)(int)4605168u)));
            // daddu $t2, $zero, $zero
            (*ctx).SetU64(10, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // jal 0x3c6858
            sub_003C6858(ctx, ram);
            // beq $v0, $zero
            bool _v19 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
            // sub_003C6858 got a1 = object + 0x20, and the word later read from +32 is used as an
            // object with a call table, so that slot must hold it by this point. Bytes 0..19 of
            // the descriptor are copied to +4..+23 of the object with left/right load and store
            // pairs, so neither address needs 8-byte alignment. On failure, the word at +28 goes
            // to sub_003BFF60 with a fresh sub_003BD250 result as a0, and 0 is returned.
            if (!_v19)
            {
                // ldl $v0, 7($s2)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(18) + unchecked((uint)0x7u)));
                // ldr $v0, 0($s2)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((*ctx).GetU32(18)));
                // ldl $v1, 15($s2)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked((*ctx).GetU32(18) + unchecked((uint)0xfu)));
                // ldr $v1, 8($s2)
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked((*ctx).GetU32(18) + unchecked((uint)0x8u)));
                // lwl $a0, 19($s2)
                Ps2Memory.LoadWordLeft(ctx, ram, 4, unchecked((*ctx).GetU32(18) + unchecked((uint)0x13u)));
                // lwr $a0, 16($s2)
                Ps2Memory.LoadWordRight(ctx, ram, 4, unchecked((*ctx).GetU32(18) + unchecked((uint)0x10u)));
                // sdl $v0, 11($s1)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(17) + unchecked((uint)0xbu)));
                // sdr $v0, 4($s1)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((*ctx).GetU32(17) + unchecked((uint)0x4u)));
                // sdl $v1, 19($s1)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked((*ctx).GetU32(17) + unchecked((uint)0x13u)));
                // sdr $v1, 12($s1)
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked((*ctx).GetU32(17) + unchecked((uint)0xcu)));
                // swl $a0, 23($s1)
                Ps2Memory.StoreWordLeft(ctx, ram, 4, unchecked((*ctx).GetU32(17) + unchecked((uint)0x17u)));
                // swr $a0, 20($s1)
                Ps2Memory.StoreWordRight(ctx, ram, 4, unchecked((*ctx).GetU32(17) + unchecked((uint)0x14u)));
                // daddu $a0, $s2, $zero
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                // ra = 0x464534
                (*ctx).SetU64(31, unchecked((ulong)((long)(int)4605236u)));
                // lw $a1, 28($s1)
                (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + unchecked((uint)0x1cu)))));
                // jal 0x45fb10
                sub_0045FB10(ctx, ram);
                // lw $a3, 32($s1)
                (*ctx).SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + unchecked((uint)0x20u)))));
                // addiu $a2, $zero, 0x12
                (*ctx).SetS32(6, 18);
                // lw $a1, 28($s1)
                (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + unchecked((uint)0x1cu)))));
                // lw $v1, 40($a3)
                (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(7) + unchecked((uint)0x28u)))));
                // lh $a0, 32($v1)
                (*ctx).SetS32(4, unchecked((int)((short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + unchecked((uint)0x20u))))));
                // lw $v0, 36($v1)
                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + unchecked((uint)0x24u)))));
                // move $t9, $v0
                uint _v20_t9 = (*ctx).GetU32(2);
                // ra = 0x464554
                (*ctx).SetU64(31, unchecked((ulong)((long)(int)4605268u)));
                // addu $a0, $a3, $a0
                (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                // The word at +28 is read again after sub_0045FB10 because that call may change
                // a1. The callback receives that word as a1 and 18 as a2, and its return value is
                // replaced by 1.
                RuntimeDispatcher.CallIndirect(_v20_t9, ctx, ram);
                // addiu $v0, $zero, 1
                (*ctx).SetS32(2, 1);
            }
            else
            {
                // ra = 0x464564
                (*ctx).SetU64(31, unchecked((ulong)((long)(int)4605284u)));
                // jal 0x3bd250
                sub_003BD250(ctx, ram);
                // lw $a1, 28($s1)
                (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(17) + unchecked((uint)0x1cu)))));
                // ra = 0x464570
                (*ctx).SetU64(31, unchecked((ulong)((long)(int)4605296u)));
                // daddu $a0, $v0, $zero
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // jal 0x3bff60
                sub_003BFF60(ctx, ram);
                // daddu $v0, $zero, $zero
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
        }
        else
        {
            // daddu $v0, $zero, $zero
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        // lq $s0, 64($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x40u))));
        // lq $s1, 48($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x30u))));
        // lq $s2, 32($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x20u))));
        // lq $s3, 16($sp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x10u))));
        // ld $ra, 0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x0u))));
        // addiu $sp, $sp, 80
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)0x50u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// a1 goes to sub_003C6858, and a2 and a3 are passed to the callback as a1 and a2. Returns 1
    /// only when the callback's $v0 equals a3 across all 64 bits, else 0, including when
    /// sub_003C6858 returns zero. The incoming a0 is not used: sub_004827E0 is called with a0 zero.
    /// </summary>
    public static unsafe void sub_00464590(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x464590, ctx, ram)) return;
        // addiu $sp, $sp, -112
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)0xffffff90u));
        // daddu $a0, $zero, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // sq $s0, 96($sp)
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x60u)), (*ctx).GetVec(16));
        // sq $s1, 80($sp)
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x50u)), (*ctx).GetVec(17));
        // daddu $s0, $a1, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // sq $s2, 64($sp)
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x40u)), (*ctx).GetVec(18));
        // daddu $s1, $a3, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        // sq $s3, 48($sp)
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x30u)), (*ctx).GetVec(19));
        // daddu $s2, $a2, $zero
        (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // sq $s4, 32($sp)
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x20u)), (*ctx).GetVec(20));
        // sd $ra, 16($sp)
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x10u)), (*ctx).GetU64(31));
        // ra = 0x4645C4
        (*ctx).SetU64(31, unchecked((ulong)((long)(int)4605380u)));
        // daddu $s3, $zero, $zero
        (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // jal 0x4827e0
        sub_004827E0(ctx, ram);
        // lui $v0, 0x53
        (*ctx).SetS32(2, 5439488);
        // lui $a3, 0x50
        (*ctx).SetS32(7, 5242880);
        // addiu $s4, $v0, 0x11b0
        (*ctx).SetS32(20, (*ctx).GetS32(2) + unchecked((int)0x11b0u));
        // daddu $a2, $s0, $zero
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // addiu $a3, $a3, 0x5f78
        (*ctx).SetS32(7, (*ctx).GetS32(7) + unchecked((int)0x5f78u));
        // sw $zero, 0($sp)
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x0u)), unchecked((uint)((*ctx).GetU32(0))));
        // daddu $a0, $s4, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        // daddu $a1, $sp, $zero
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // addiu $t0, $zero, 2
        (*ctx).SetS32(8, 2);
        // lui $t1, 0x8000
        (*ctx).SetS32(9, unchecked((int)((uint)0x80000000)));
        // ra = 0x4645F4
        (*ctx).SetU64(31, unchecked((ulong)((long)(int)4605428u)));
        // daddu $t2, $zero, $zero
        (*ctx).SetU64(10, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // jal 0x3c6858
        sub_003C6858(ctx, ram);
        // beq $v0, $zero
        bool _v22 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // lw $a3, 0($sp)
        (*ctx).SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x0u)))));
        // The stack word at sp+0 is cleared before its address goes to sub_003C6858 as a1, so it
        // reads 0 unless that call fills it. The load into a3 sits in the delay slot and runs on
        // both paths. $ra is kept at +16 because +0 is this slot.
        if (!_v22)
        {
            // daddu $a1, $s2, $zero
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // daddu $a2, $s1, $zero
            (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // lw $v1, 40($a3)
            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(7) + unchecked((uint)0x28u)))));
            // lh $a0, 32($v1)
            (*ctx).SetS32(4, unchecked((int)((short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked((*ctx).GetU32(3) + unchecked((uint)0x20u))))));
            // lw $v0, 36($v1)
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + unchecked((uint)0x24u)))));
            // move $t9, $v0
            uint _v23_t9 = (*ctx).GetU32(2);
            // ra = 0x464618
            (*ctx).SetU64(31, unchecked((ulong)((long)(int)4605464u)));
            // addu $a0, $a3, $a0
            (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
            // The xor followed by sltiu < 1 turns equality into 1 or 0: v0 = 5 and a3 = 5 give 0,
            // then 1. sub_003DA0A8 then receives the same fixed address and stack slot that
            // sub_003C6858 was given.
            RuntimeDispatcher.CallIndirect(_v23_t9, ctx, ram);
            // xor $v0, $v0, $s1
            (*ctx).SetU64(2, (*ctx).GetU64(2) ^ (*ctx).GetU64(17));
            // daddu $a0, $s4, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            // ra = 0x46462C
            (*ctx).SetU64(31, unchecked((ulong)((long)(int)4605484u)));
            // sltiu $s3, $v0, 1
            (*ctx).SetU64(19, (*ctx).GetU64(2) < 1u ? 1UL : 0UL);
            // daddu $a1, $sp, $zero
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // jal 0x3da0a8
            sub_003DA0A8(ctx, ram);
        }
        // daddu $v0, $s3, $zero
        (*ctx).SetU64(2, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        // lq $s0, 96($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x60u))));
        // lq $s1, 80($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x50u))));
        // lq $s2, 64($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x40u))));
        // lq $s3, 48($sp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x30u))));
        // lq $s4, 32($sp)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x20u))));
        // ld $ra, 16($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29) + unchecked((uint)0x10u))));
        // addiu $sp, $sp, 112
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)0x70u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
