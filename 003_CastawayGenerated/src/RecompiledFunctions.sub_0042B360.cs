#pragma warning disable CS0219, CS0168, CS0162

using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Updates one slot, and in mode 2 also a second slot, of the record in $s1 from the object
        /// in $s0. On entry $a0 is the object, $a1 the record, $a2 the mode, $a3 the entry index,
        /// $t0 the slot index, and for mode 2 $t1 is the second entry index and $t2 the second slot
        /// index. The 176-byte frame holds the mode at 0x0, $s3*4 at 0x4, $s1+0x214 at 0x8 and $ra
        /// at 0x10. $s0-$s7 and $fp are saved as full 128-bit quadwords from 0xa0 down to 0x20, so
        /// their upper halves also survive the calls.
        /// </summary>
        public static unsafe void sub_0042B360(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher takes this entry, the method returns before the frame is built,
            // so $sp, the registers and memory are left untouched.
            if (RuntimeDispatcher.CheckEntry(0x42B360u, ctx, ram)) return;
            // daddiu    $sp, $sp, -0xb0
            ctx->SetS32(29, (ctx->GetS32(29) + -176));
            // addiu     $t3, $zero, 0x1
            ctx->SetS32(11, 1);
            // sq        $s0, 0xa0($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(16));
            // sq        $s1, 0x90($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(17));
            // daddu     $s0, $a0, $zero
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            // sq        $s2, 0x80($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(18));
            // daddu     $s1, $a1, $zero
            ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
            // sq        $s3, 0x70($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(19));
            // daddu     $s2, $a3, $zero
            ctx->SetU64(18, (ctx->GetU64(7) + ctx->GetU64(0)));
            // sq        $s4, 0x60($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(20));
            // daddu     $s3, $t0, $zero
            ctx->SetU64(19, (ctx->GetU64(8) + ctx->GetU64(0)));
            // sq        $s5, 0x50($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(21));
            // daddu     $s4, $t2, $zero
            ctx->SetU64(20, (ctx->GetU64(10) + ctx->GetU64(0)));
            // sw        $a2, 0x0($sp)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(6));
            // daddu     $s5, $t1, $zero
            ctx->SetU64(21, (ctx->GetU64(9) + ctx->GetU64(0)));
            // sq        $s6, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(22));
            // sq        $s7, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(23));
            // sq        $fp, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(30));
            // bne       $a2, $t3
            bool skipFirstReset = (ctx->GetU64(6) != ctx->GetU64(11));
            // sd        $ra, 0x10($sp)
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
            // Mode 1 only. It clears bit 0x20 of the halfword at 0x50($s0), copies the new
            // halfword, zero-extended, to 0x1e0($s1), and clears bit 0x200 in the halfword at +0xc
            // of entry $s2 of the 56-byte table at 0x30($s0). The test compares all 64 bits of $a2
            // against the 1 held in $t3.
            if (!skipFirstReset)
            {
                // lhu       $v0, 0x50($s0)
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 80u)));
                // addiu     $a1, $zero, 0x38
                ctx->SetS32(5, 56);
                // mult      $a1, $s2, $a1
                {
                    // This is the three-operand mult, so the product goes to $a1 as well as to LO
                    // and HI. LO and HI each get one 32-bit half, sign-extended to 64 bits, so a
                    // later mflo or mfhi reads the same values. Only the low 32 bits reach $a1.
                    // For example, entry 3 gives 3 * 56 = 168 (0xa8).
                    long res = (long)(ctx->GetS32(18)) * (long)(ctx->GetS32(5));
                    ctx->LO = (ulong)(int)res;
                    ctx->HI = (ulong)(int)(res >> 32);
                    ctx->SetS32(5, (int)res);
                }
                // andi      $v0, $v0, 0xffdf
                ctx->SetU64(2, (ctx->GetU64(2) & 65503u));
                // sh        $v0, 0x50($s0)
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(16) + 80u), (ushort)ctx->GetU32(2));
                // andi      $a0, $v0, 0xffff
                ctx->SetU64(4, (ctx->GetU64(2) & 65535u));
                // sw        $a0, 0x1e0($s1)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 480u), ctx->GetU32(4));
                // lw        $v1, 0x30($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 48u)));
                // addu      $v1, $v1, $a1
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(5)));
                // lhu       $v0, 0xc($v1)
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 12u)));
                // andi      $v0, $v0, 0xfdff
                ctx->SetU64(2, (ctx->GetU64(2) & 65023u));
                // sh        $v0, 0xc($v1)
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(3) + 12u), (ushort)ctx->GetU32(2));
            }
            // addiu     $t0, $zero, 0x38
            ctx->SetS32(8, 56);
            // lw        $v1, 0x30($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 48u)));
            // mult      $t0, $s2, $t0
            {
                // $t0 = $s2 * 56 is the offset of the entry in the table at 0x30($s0). It stays in
                // $t0 for the rest of the first pass.
                long res = (long)(ctx->GetS32(18)) * (long)(ctx->GetS32(8));
                ctx->LO = (ulong)(int)res;
                ctx->HI = (ulong)(int)(res >> 32);
                ctx->SetS32(8, (int)res);
            }
            // sll       $a0, $s3, 2
            ctx->SetS32(4, (int)ctx->GetU32(19) << 2);
            // addiu     $v0, $s1, 0x214
            ctx->SetS32(2, (ctx->GetS32(17) + 532));
            // sw        $a0, 0x4($sp)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(4));
            // sw        $v0, 0x8($sp)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(2));
            // addiu     $t1, $zero, 0xc
            ctx->SetS32(9, 12);
            // addu      $v0, $v0, $a0
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
            // addiu     $a1, $zero, 0xa0
            ctx->SetS32(5, 160);
            // addu      $v1, $v1, $t0
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(8)));
            // mult      $a3, $s3, $a1
            {
                // $a3 = $s3 * 160 is the slot's block stride in the record, so $t2 = $s1 +
                // $s3*160; slot 2 gives 320 (0x140).
                long res = (long)(ctx->GetS32(19)) * (long)(ctx->GetS32(5));
                ctx->LO = (ulong)(int)res;
                ctx->HI = (ulong)(int)(res >> 32);
                ctx->SetS32(7, (int)res);
            }
            // lwc1      $f0, 0x14($v1)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20u)));
            // addiu     $a2, $s1, 0x1e4
            ctx->SetS32(6, (ctx->GetS32(17) + 484));
            // mult      $v1, $s3, $t1
            {
                // $v1 = $s3 * 12 gives $t1 = $s1 + $s3*12 for the byte at 0x226. The code that
                // follows builds 0xFFFFFFFF_FFFFFFE7 in $a1, which clears bits 3 and 4 of the word
                // at 0x74($t2) before byte +5 of the 8-byte entry $s2 at 0x6c($s0) is ORed in.
                long res = (long)(ctx->GetS32(19)) * (long)(ctx->GetS32(9));
                ctx->LO = (ulong)(int)res;
                ctx->HI = (ulong)(int)(res >> 32);
                ctx->SetS32(3, (int)res);
            }
            // daddu     $fp, $a2, $zero
            ctx->SetU64(30, (ctx->GetU64(6) + ctx->GetU64(0)));
            // swc1      $f0, 0x0($v0)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0u), ctx->GetFpuBits(0));
            // addu      $a2, $a2, $a0
            ctx->SetS32(6, (ctx->GetS32(6) + ctx->GetS32(4)));
            // addu      $t2, $a3, $s1
            ctx->SetS32(10, (ctx->GetS32(7) + ctx->GetS32(17)));
            // lui       $a1, 0xffff
            ctx->SetS32(5, -65536);
            // lw        $v0, 0x30($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 48u)));
            // ori       $a1, $a1, 0xffe7
            ctx->SetU64(5, (ctx->GetU64(5) | 65511u));
            // addu      $t1, $v1, $s1
            ctx->SetS32(9, (ctx->GetS32(3) + ctx->GetS32(17)));
            // sll       $a3, $s2, 3
            ctx->SetS32(7, (int)ctx->GetU32(18) << 3);
            // addu      $v0, $v0, $t0
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(8)));
            // lhu       $v1, 0xc($v0)
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 12u)));
            // sw        $v1, 0x0($a2)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 0u), ctx->GetU32(3));
            // lw        $a0, 0x74($t2)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(10) + 116u)));
            // and       $a0, $a0, $a1
            ctx->SetU64(4, (ctx->GetU64(4) & ctx->GetU64(5)));
            // sw        $a0, 0x74($t2)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(10) + 116u), ctx->GetU32(4));
            // lw        $v0, 0x6c($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 108u)));
            // addu      $v0, $v0, $a3
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(7)));
            // lbu       $v1, 0x5($v0)
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 5u)));
            // or        $a0, $a0, $v1
            ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(3)));
            // sw        $a0, 0x74($t2)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(10) + 116u), ctx->GetU32(4));
            // lw        $v0, 0x6c($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 108u)));
            // addu      $v0, $v0, $a3
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(7)));
            // lbu       $v1, 0x0($v0)
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 0u)));
            // sw        $v1, 0xc0($t2)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(10) + 192u), ctx->GetU32(3));
            // lw        $v0, 0x30($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 48u)));
            // addu      $v0, $v0, $t0
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(8)));
            // lbu       $v1, 0x18($v0)
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 24u)));
            // sw        $v1, 0xc4($t2)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(10) + 196u), ctx->GetU32(3));
            // lw        $v0, 0x30($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 48u)));
            // addu      $v0, $v0, $t0
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(8)));
            // lbu       $v1, 0x18($v0)
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 24u)));
            // sb        $v1, 0x226($t1)
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(9) + 550u), (byte)ctx->GetU32(3));
            // lhu       $v0, 0x100($t2)
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(10) + 256u)));
            // The halfword at 0x100($t2) governs the byte +7 copy. A nonzero value copies that
            // byte to 0x104($t2); zero copies it only when the word at 0xc($s1) equals 1.
            bool hasValue = (ctx->GetU64(2) != ctx->GetU64(0));
            // daddu     $s6, $a3, $zero
            ctx->SetU64(22, (ctx->GetU64(7) + ctx->GetU64(0)));
            bool skipFlagCopy = false;
            if (!hasValue)
            {
                // lw        $v0, 0xc($s1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
                // $t3 still holds the 1 set on entry, because nothing in between writes it.
                bool differs = (ctx->GetU64(2) != ctx->GetU64(11));
                // addiu     $a0, $zero, 0xc
                ctx->SetS32(4, 12);
                // $a0 = 12 is loaded on every path, including the one that skips the copy, so the
                // multiply below always gets 12.
                skipFlagCopy = differs;
            }
            // This copy also runs when the halfword was nonzero, and it reloads 12 into $a0 for
            // the same reason.
            if (!skipFlagCopy)
            {
                // lw        $v0, 0x6c($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 108u)));
                // addu      $v0, $v0, $s6
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(22)));
                // lbu       $v1, 0x7($v0)
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 7u)));
                // sw        $v1, 0x104($t2)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(10) + 260u), ctx->GetU32(3));
                // addiu     $a0, $zero, 0xc
                ctx->SetS32(4, 12);
            }
            // addiu     $a3, $zero, 0xa0
            ctx->SetS32(7, 160);
            // mult      $v1, $s3, $a0
            {
                // $v1 = $s3 * 12, used for the 0x224 halfword of this slot.
                long res = (long)(ctx->GetS32(19)) * (long)(ctx->GetS32(4));
                ctx->LO = (ulong)(int)res;
                ctx->HI = (ulong)(int)(res >> 32);
                ctx->SetS32(3, (int)res);
            }
            // lw        $v0, 0x6c($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 108u)));
            // addu      $v0, $v0, $s6
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(22)));
            // addu      $a0, $v1, $s1
            ctx->SetS32(4, (ctx->GetS32(3) + ctx->GetS32(17)));
            // mult      $v1, $s3, $a3
            {
                // $v1 = $s3 * 160. This slot's block gets, at 0xd0, entry halfword +2 ORed with
                // 0x204($s1), and at 0xd2 the entry byte +4.
                long res = (long)(ctx->GetS32(19)) * (long)(ctx->GetS32(7));
                ctx->LO = (ulong)(int)res;
                ctx->HI = (ulong)(int)(res >> 32);
                ctx->SetS32(3, (int)res);
            }
            // addu      $a1, $v1, $s1
            ctx->SetS32(5, (ctx->GetS32(3) + ctx->GetS32(17)));
            // lhu       $v1, 0x2($v0)
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 2u)));
            // lw        $v0, 0x4($sp)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
            // sh        $v1, 0x224($a0)
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 548u), (ushort)ctx->GetU32(3));
            // addu      $a2, $fp, $v0
            ctx->SetS32(6, (ctx->GetS32(30) + ctx->GetS32(2)));
            // lhu       $v0, 0x204($s1)
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 516u)));
            // or        $v1, $v1, $v0
            ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(2)));
            // sh        $v1, 0xd0($a1)
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 208u), (ushort)ctx->GetU32(3));
            // lw        $v0, 0x6c($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 108u)));
            // addu      $v0, $v0, $s6
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(22)));
            // lbu       $v1, 0x4($v0)
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 4u)));
            // sh        $v1, 0xd2($a1)
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 210u), (ushort)ctx->GetU32(3));
            // lw        $v0, 0x0($a2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 0u)));
            // andi      $v0, $v0, 0x40
            ctx->SetU64(2, (ctx->GetU64(2) & 64u));
            // This tests bit 0x40 of the word at 0x1e4($s1) + $s3*4, which was just written from
            // the entry halfword at +0xc.
            bool stateBitSet = (ctx->GetU64(2) != ctx->GetU64(0));
            // mult      $a0, $s2, $a3
            {
                // $a0 = $s2 * 160 is needed by both arms, so it is computed here and again inside
                // the if. This 160-byte offset comes from the entry index $s2, while the blocks
                // written above use the slot index $s3.
                long res = (long)(ctx->GetS32(18)) * (long)(ctx->GetS32(7));
                ctx->LO = (ulong)(int)res;
                ctx->HI = (ulong)(int)(res >> 32);
                ctx->SetS32(4, (int)res);
            }
            bool clearBit = false;
            // Bit 34 of the doubleword at 0x70($s1) + $s2*160 is set when bit 0x40 is set, or
            // failing that when bit 4 of byte +0xe of the 56-byte entry is set. It is cleared only
            // when both are clear.
            if (!stateBitSet)
            {
                // addiu     $v1, $zero, 0x38
                ctx->SetS32(3, 56);
                // lw        $a0, 0x30($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 48u)));
                // mult      $v1, $s2, $v1
                {
                    // $v1 = $s2 * 56 reaches the entry again, because $a0 now holds the table
                    // base.
                    long res = (long)(ctx->GetS32(18)) * (long)(ctx->GetS32(3));
                    ctx->LO = (ulong)(int)res;
                    ctx->HI = (ulong)(int)(res >> 32);
                    ctx->SetS32(3, (int)res);
                }
                // addu      $a0, $a0, $v1
                ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(3)));
                // lbu       $v0, 0xe($a0)
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 14u)));
                // andi      $v0, $v0, 0x4
                ctx->SetU64(2, (ctx->GetU64(2) & 4u));
                bool flagClear = (ctx->GetU64(2) == ctx->GetU64(0));
                // mult      $a0, $s2, $a3
                {
                    // This recomputes $s2 * 160, because $a0 was used for the entry address.
                    long res = (long)(ctx->GetS32(18)) * (long)(ctx->GetS32(7));
                    ctx->LO = (ulong)(int)res;
                    ctx->HI = (ulong)(int)(res >> 32);
                    ctx->SetS32(4, (int)res);
                }
                clearBit = flagClear;
            }
            // The set arm builds 0x8000 << 19 = 1 << 34. The clear arm builds 0xFFFFFFFF_BFFF0000
            // | 0xFFFF, shifts it left 4 and ORs in 0xf, giving 0xFFFFFFFB_FFFFFFFF, the
            // complement of that same bit. $s7 keeps $s1+0x70 so the second pass can reuse it.
            if (!clearBit)
            {
                // addiu     $v1, $s1, 0x70
                ctx->SetS32(3, (ctx->GetS32(17) + 112));
                // daddu     $s7, $v1, $zero
                ctx->SetU64(23, (ctx->GetU64(3) + ctx->GetU64(0)));
                // ori       $a1, $zero, 0x8000
                ctx->SetU64(5, (ctx->GetU64(0) | 32768u));
                // dsll      $a1, $a1, 19
                ctx->SetU64(5, (ctx->GetU64(5) << 19));
                // addu      $v1, $v1, $a0
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
                // ld        $v0, 0x0($v1)
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(3) + 0u)));
                // or        $v0, $v0, $a1
                ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(5)));
            }
            else
            {
                // addiu     $v1, $s1, 0x70
                ctx->SetS32(3, (ctx->GetS32(17) + 112));
                // daddu     $s7, $v1, $zero
                ctx->SetU64(23, (ctx->GetU64(3) + ctx->GetU64(0)));
                // lui       $a1, 0xbfff
                ctx->SetS32(5, -1073807360);
                // ori       $a1, $a1, 0xffff
                ctx->SetU64(5, (ctx->GetU64(5) | 65535u));
                // dsll      $a1, $a1, 4
                ctx->SetU64(5, (ctx->GetU64(5) << 4));
                // ori       $a1, $a1, 0xf
                ctx->SetU64(5, (ctx->GetU64(5) | 15u));
                // addu      $v1, $v1, $a0
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
                // ld        $v0, 0x0($v1)
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(3) + 0u)));
                // and       $v0, $v0, $a1
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(5)));
            }
            // sd        $v0, 0x0($v1)
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(3) + 0u), ctx->GetU64(2));
            // addiu     $v1, $zero, 0x38
            ctx->SetS32(3, 56);
            // lw        $a2, 0x60($s1)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 96u)));
            // mult      $v1, $s2, $v1
            {
                // $v1 = $s2 * 56. The callback gets the float at +0x14 of that entry in $f12, $a1
                // = $s3, and $a0 = $s1 plus the signed halfword at 0x1c8 of the table at
                // 0x60($s1). The call goes through the word at 0x1cc of that table.
                long res = (long)(ctx->GetS32(18)) * (long)(ctx->GetS32(3));
                ctx->LO = (ulong)(int)res;
                ctx->HI = (ulong)(int)(res >> 32);
                ctx->SetS32(3, (int)res);
            }
            // lw        $v0, 0x30($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 48u)));
            // lh        $a0, 0x1c8($a2)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 456u)));
            // daddu     $a1, $s3, $zero
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            // lw        $a3, 0x1cc($a2)
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 460u)));
            // addu      $a0, $s1, $a0
            ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
            // addu      $v0, $v0, $v1
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
            // jalr      $a3
            uint callTarget = ctx->GetU32(7);
            // $ra gets the address after the delay slot, as the jalr itself would set it.
            ctx->SetU64(31, 0x42B5B4u);
            // lwc1      $f12, 0x14($v0)
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20u)));
            // This runs after the $f12 load because that load sat in the jalr delay slot, which
            // executes before the jump, so the callee sees it as its float argument.
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
            // lw        $v1, 0x200($s1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 512u)));
            // addiu     $v0, $zero, 0x1
            ctx->SetS32(2, 1);
            // sllv      $v0, $v0, $s3
            ctx->SetS32(2, ((int)ctx->GetU32(2) << ((int)ctx->GetU32(19) & 31)));
            // daddu     $a1, $s2, $zero
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            // or        $v1, $v1, $v0
            ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(2)));
            // daddu     $a0, $s0, $zero
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            // This sets bit ($s3 mod 32) of the word at 0x200($s1); slot 2 ORs in 0x4. The store
            // happens before the call because it sat in the jal delay slot.
            ctx->SetU64(31, 0x42B5D4u);
            // sw        $v1, 0x200($s1)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 512u), ctx->GetU32(3));
            // This is called with $a0 = $s0 and $a1 = $s2, and its $v0 result decides whether the
            // next callback runs.
            sub_00409AA8(ctx, ram);
            // daddu     $a1, $v0, $zero
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            // A zero result skips the callback through 0x128/0x12c.
            bool noResult = (ctx->GetU64(5) == ctx->GetU64(0));
            // daddu     $a2, $s3, $zero
            ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
            // The table pointer at 0x60($s1) is read again after the earlier calls. The callback
            // gets $a0 = $s1 plus the signed halfword at 0x128, $a1 = the result and $a2 = $s3.
            if (!noResult)
            {
                // lw        $v0, 0x60($s1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 96u)));
                // lh        $a0, 0x128($v0)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 296u)));
                // lw        $v1, 0x12c($v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 300u)));
                // jalr      $v1
                uint resultTarget = ctx->GetU32(3);
                // The $a0 adjustment in the delay slot below runs before the jump.
                ctx->SetU64(31, 0x42B5F4u);
                // addu      $a0, $s1, $a0
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(resultTarget, ctx, ram);
            }
            // lw        $v0, 0x4($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
            // lui       $v1, 0x800
            ctx->SetS32(3, 134217728);
            // and       $v0, $v0, $v1
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            // Bit 27 (0x08000000) of the word at 4($s0) picks the path. When it is set,
            // sub_0042B9F8 receives ($s0, $s1, $s2, $s3). When it is clear, entry byte +6 is
            // copied to 0x1ec($s1) + $s3*4.
            bool modeClear = (ctx->GetU64(2) == ctx->GetU64(0));
            // daddu     $a2, $s2, $zero
            ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
            if (!modeClear)
            {
                // daddu     $a3, $s3, $zero
                ctx->SetU64(7, (ctx->GetU64(19) + ctx->GetU64(0)));
                // daddu     $a0, $s0, $zero
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                // $a1 = $s1 sits in the delay slot, so it is in place before the call.
                ctx->SetU64(31, 0x42B618u);
                // daddu     $a1, $s1, $zero
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_0042B9F8(ctx, ram);
                // lw        $a0, 0x0($sp)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u)));
            }
            else
            {
                // lw        $v1, 0x4($sp)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
                // lw        $v0, 0x6c($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 108u)));
                // addu      $a0, $s1, $v1
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(3)));
                // addu      $v0, $v0, $s6
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(22)));
                // lbu       $v1, 0x6($v0)
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 6u)));
                // sw        $v1, 0x1ec($a0)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 492u), ctx->GetU32(3));
                // lw        $a0, 0x0($sp)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0u)));
            }
            // addiu     $v0, $zero, 0x2
            ctx->SetS32(2, 2);
            // Both arms above reload the mode saved at 0($sp). The lw sign-extends it, so only a
            // stored 2 runs the second pass. Any other mode restores $s0 here and falls through to
            // the shared epilogue, which restores everything else.
            if (ctx->GetU64(4) != ctx->GetU64(2))
            {
                // lq        $s0, 0xa0($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
            }
            else
            {
                // lhu       $v0, 0x50($s0)
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 80u)));
                // addiu     $t1, $zero, 0xc
                ctx->SetS32(9, 12);
                // addiu     $a1, $zero, 0x38
                ctx->SetS32(5, 56);
                // sll       $a2, $s4, 2
                ctx->SetS32(6, (int)ctx->GetU32(20) << 2);
                // ori       $v0, $v0, 0x20
                ctx->SetU64(2, (ctx->GetU64(2) | 32u));
                // mult      $a1, $s5, $a1
                {
                    // This is the second pass: $s4 is the slot index and $s5 the entry index, and
                    // $a1 = $s5 * 56. Bit 0x20 at 0x50($s0) and bit 0x200 in entry $s5 are set
                    // here, the reverse of the mode-1 step, and 0x1e0($s1) again mirrors the
                    // halfword. $s3 and $s2 are reused as $s4*4 and $s5*8; the caller's values
                    // come back from the frame.
                    long res = (long)(ctx->GetS32(21)) * (long)(ctx->GetS32(5));
                    ctx->LO = (ulong)(int)res;
                    ctx->HI = (ulong)(int)(res >> 32);
                    ctx->SetS32(5, (int)res);
                }
                // sh        $v0, 0x50($s0)
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(16) + 80u), (ushort)ctx->GetU32(2));
                // daddu     $s3, $a2, $zero
                ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0)));
                // addiu     $v0, $zero, 0xa0
                ctx->SetS32(2, 160);
                // sll       $t0, $s5, 3
                ctx->SetS32(8, (int)ctx->GetU32(21) << 3);
                // mult      $a0, $s4, $v0
                {
                    // $a0 = $s4 * 160 gives $t3, the second slot's block in $s1.
                    long res = (long)(ctx->GetS32(20)) * (long)(ctx->GetS32(2));
                    ctx->LO = (ulong)(int)res;
                    ctx->HI = (ulong)(int)(res >> 32);
                    ctx->SetS32(4, (int)res);
                }
                // lhu       $v1, 0x50($s0)
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 80u)));
                // lw        $a3, 0x8($sp)
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u)));
                // mult      $v0, $s4, $t1
                {
                    // $v0 = $s4 * 12 gives $t1. $t2 becomes 0x214($s1) + $s4*4, built from the
                    // pointer saved at 8($sp).
                    long res = (long)(ctx->GetS32(20)) * (long)(ctx->GetS32(9));
                    ctx->LO = (ulong)(int)res;
                    ctx->HI = (ulong)(int)(res >> 32);
                    ctx->SetS32(2, (int)res);
                }
                // sw        $v1, 0x1e0($s1)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 480u), ctx->GetU32(3));
                // addu      $t2, $a3, $a2
                ctx->SetS32(10, (ctx->GetS32(7) + ctx->GetS32(6)));
                // addu      $t3, $a0, $s1
                ctx->SetS32(11, (ctx->GetS32(4) + ctx->GetS32(17)));
                // addu      $a2, $fp, $a2
                ctx->SetS32(6, (ctx->GetS32(30) + ctx->GetS32(6)));
                // lw        $a0, 0x30($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 48u)));
                // addu      $t1, $v0, $s1
                ctx->SetS32(9, (ctx->GetS32(2) + ctx->GetS32(17)));
                // lui       $a3, 0xffff
                ctx->SetS32(7, -65536);
                // addu      $a0, $a0, $a1
                ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
                // ori       $a3, $a3, 0xffe7
                ctx->SetU64(7, (ctx->GetU64(7) | 65511u));
                // lhu       $v0, 0xc($a0)
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 12u)));
                // ori       $v0, $v0, 0x200
                ctx->SetU64(2, (ctx->GetU64(2) | 512u));
                // sh        $v0, 0xc($a0)
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 12u), (ushort)ctx->GetU32(2));
                // lw        $v1, 0x30($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 48u)));
                // addu      $v1, $v1, $a1
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(5)));
                // lwc1      $f0, 0x14($v1)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20u)));
                // swc1      $f0, 0x0($t2)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(10) + 0u), ctx->GetFpuBits(0));
                // lw        $v0, 0x30($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 48u)));
                // addu      $v0, $v0, $a1
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
                // lhu       $v1, 0xc($v0)
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 12u)));
                // sw        $v1, 0x0($a2)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 0u), ctx->GetU32(3));
                // lw        $a0, 0x74($t3)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(11) + 116u)));
                // and       $a0, $a0, $a3
                ctx->SetU64(4, (ctx->GetU64(4) & ctx->GetU64(7)));
                // sw        $a0, 0x74($t3)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(11) + 116u), ctx->GetU32(4));
                // lw        $v0, 0x6c($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 108u)));
                // addu      $v0, $v0, $t0
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(8)));
                // lbu       $v1, 0x5($v0)
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 5u)));
                // or        $a0, $a0, $v1
                ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(3)));
                // sw        $a0, 0x74($t3)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(11) + 116u), ctx->GetU32(4));
                // lw        $v0, 0x6c($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 108u)));
                // addu      $v0, $v0, $t0
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(8)));
                // lbu       $v1, 0x0($v0)
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 0u)));
                // sw        $v1, 0xc0($t3)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(11) + 192u), ctx->GetU32(3));
                // lw        $v0, 0x30($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 48u)));
                // addu      $v0, $v0, $a1
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
                // lbu       $v1, 0x18($v0)
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 24u)));
                // sw        $v1, 0xc4($t3)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(11) + 196u), ctx->GetU32(3));
                // lw        $v0, 0x30($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 48u)));
                // addu      $v0, $v0, $a1
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
                // lbu       $v1, 0x18($v0)
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 24u)));
                // sb        $v1, 0x226($t1)
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(9) + 550u), (byte)ctx->GetU32(3));
                // lhu       $v0, 0x100($t3)
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(11) + 256u)));
                // This is the same rule as the first pass, applied to the halfword at 0x100($t3).
                bool secondHasValue = (ctx->GetU64(2) != ctx->GetU64(0));
                // daddu     $s2, $t0, $zero
                ctx->SetU64(18, (ctx->GetU64(8) + ctx->GetU64(0)));
                bool skipSecondFlagCopy = false;
                if (!secondHasValue)
                {
                    // lw        $v1, 0xc($s1)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
                    // addiu     $v0, $zero, 0x1
                    ctx->SetS32(2, 1);
                    // $t3 now points into the record, so the literal 1 is loaded into $v0 for the
                    // comparison.
                    bool notOne = (ctx->GetU64(3) != ctx->GetU64(2));
                    // addiu     $a0, $zero, 0xc
                    ctx->SetS32(4, 12);
                    // $a0 = 12 on every path, as in the first pass.
                    skipSecondFlagCopy = notOne;
                }
                if (!skipSecondFlagCopy)
                {
                    // lw        $v0, 0x6c($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 108u)));
                    // addu      $v0, $v0, $s2
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(18)));
                    // lbu       $v1, 0x7($v0)
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 7u)));
                    // sw        $v1, 0x104($t3)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(11) + 260u), ctx->GetU32(3));
                    // addiu     $a0, $zero, 0xc
                    ctx->SetS32(4, 12);
                }
                // addiu     $a3, $zero, 0xa0
                ctx->SetS32(7, 160);
                // mult      $v1, $s4, $a0
                {
                    // $v1 = $s4 * 12.
                    long res = (long)(ctx->GetS32(20)) * (long)(ctx->GetS32(4));
                    ctx->LO = (ulong)(int)res;
                    ctx->HI = (ulong)(int)(res >> 32);
                    ctx->SetS32(3, (int)res);
                }
                // lw        $v0, 0x6c($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 108u)));
                // addu      $a2, $fp, $s3
                ctx->SetS32(6, (ctx->GetS32(30) + ctx->GetS32(19)));
                // addu      $v0, $v0, $s2
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(18)));
                // addu      $a0, $v1, $s1
                ctx->SetS32(4, (ctx->GetS32(3) + ctx->GetS32(17)));
                // mult      $v1, $s4, $a3
                {
                    // $v1 = $s4 * 160 for the 0xd0 and 0xd2 halfwords of the second slot.
                    long res = (long)(ctx->GetS32(20)) * (long)(ctx->GetS32(7));
                    ctx->LO = (ulong)(int)res;
                    ctx->HI = (ulong)(int)(res >> 32);
                    ctx->SetS32(3, (int)res);
                }
                // addu      $a1, $v1, $s1
                ctx->SetS32(5, (ctx->GetS32(3) + ctx->GetS32(17)));
                // lhu       $v1, 0x2($v0)
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 2u)));
                // sh        $v1, 0x224($a0)
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 548u), (ushort)ctx->GetU32(3));
                // lhu       $v0, 0x204($s1)
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 516u)));
                // or        $v1, $v1, $v0
                ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(2)));
                // sh        $v1, 0xd0($a1)
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 208u), (ushort)ctx->GetU32(3));
                // lw        $v0, 0x6c($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 108u)));
                // addu      $v0, $v0, $s2
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(18)));
                // lbu       $v1, 0x4($v0)
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 4u)));
                // sh        $v1, 0xd2($a1)
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 210u), (ushort)ctx->GetU32(3));
                // lw        $v0, 0x0($a2)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 0u)));
                // andi      $v0, $v0, 0x40
                ctx->SetU64(2, (ctx->GetU64(2) & 64u));
                // This tests bit 0x40 of the word at 0x1e4($s1) + $s4*4.
                bool secondStateBitSet = (ctx->GetU64(2) != ctx->GetU64(0));
                // mult      $v0, $s5, $a3
                {
                    // $v0 = $s5 * 160 is later added to $s7 = $s1+0x70 kept from the first pass.
                    long res = (long)(ctx->GetS32(21)) * (long)(ctx->GetS32(7));
                    ctx->LO = (ulong)(int)res;
                    ctx->HI = (ulong)(int)(res >> 32);
                    ctx->SetS32(2, (int)res);
                }
                // This is the same bit 34 rule, applied to entry $s5.
                bool clearSecondBit = false;
                if (!secondStateBitSet)
                {
                    // addiu     $v1, $zero, 0x38
                    ctx->SetS32(3, 56);
                    // lw        $a0, 0x30($s0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 48u)));
                    // mult      $v1, $s5, $v1
                    {
                        // $s5 * 56 reaches entry $s5.
                        long res = (long)(ctx->GetS32(21)) * (long)(ctx->GetS32(3));
                        ctx->LO = (ulong)(int)res;
                        ctx->HI = (ulong)(int)(res >> 32);
                        ctx->SetS32(3, (int)res);
                    }
                    // addu      $a0, $a0, $v1
                    ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(3)));
                    // lbu       $v0, 0xe($a0)
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 14u)));
                    // andi      $v0, $v0, 0x4
                    ctx->SetU64(2, (ctx->GetU64(2) & 4u));
                    bool secondFlagClear = (ctx->GetU64(2) == ctx->GetU64(0));
                    // mult      $v0, $s5, $a3
                    {
                        // This recomputes $s5 * 160, because $v0 held the entry byte.
                        long res = (long)(ctx->GetS32(21)) * (long)(ctx->GetS32(7));
                        ctx->LO = (ulong)(int)res;
                        ctx->HI = (ulong)(int)(res >> 32);
                        ctx->SetS32(2, (int)res);
                    }
                    clearSecondBit = secondFlagClear;
                }
                // These are the same masks as the first pass, built in $v1 because $v0 holds the
                // offset.
                if (!clearSecondBit)
                {
                    // ori       $v1, $zero, 0x8000
                    ctx->SetU64(3, (ctx->GetU64(0) | 32768u));
                    // dsll      $v1, $v1, 19
                    ctx->SetU64(3, (ctx->GetU64(3) << 19));
                    // addu      $a0, $v0, $s7
                    ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(23)));
                    // ld        $v0, 0x0($a0)
                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(4) + 0u)));
                    // or        $v0, $v0, $v1
                    ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
                }
                else
                {
                    // lui       $v1, 0xbfff
                    ctx->SetS32(3, -1073807360);
                    // ori       $v1, $v1, 0xffff
                    ctx->SetU64(3, (ctx->GetU64(3) | 65535u));
                    // dsll      $v1, $v1, 4
                    ctx->SetU64(3, (ctx->GetU64(3) << 4));
                    // ori       $v1, $v1, 0xf
                    ctx->SetU64(3, (ctx->GetU64(3) | 15u));
                    // addu      $a0, $v0, $s7
                    ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(23)));
                    // ld        $v0, 0x0($a0)
                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(4) + 0u)));
                    // and       $v0, $v0, $v1
                    ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
                }
                // sd        $v0, 0x0($a0)
                Ps2Memory.Write64(ctx, ram, (ctx->GetU32(4) + 0u), ctx->GetU64(2));
                // addiu     $v1, $zero, 0x38
                ctx->SetS32(3, 56);
                // lw        $a2, 0x60($s1)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 96u)));
                // mult      $v1, $s5, $v1
                {
                    // $v1 = $s5 * 56 for the $f12 argument; $a1 = $s4.
                    long res = (long)(ctx->GetS32(21)) * (long)(ctx->GetS32(3));
                    ctx->LO = (ulong)(int)res;
                    ctx->HI = (ulong)(int)(res >> 32);
                    ctx->SetS32(3, (int)res);
                }
                // lw        $v0, 0x30($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 48u)));
                // lh        $a0, 0x1c8($a2)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 456u)));
                // daddu     $a1, $s4, $zero
                ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                // lw        $a3, 0x1cc($a2)
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 460u)));
                // addu      $a0, $s1, $a0
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                // addu      $v0, $v0, $v1
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                // jalr      $a3
                uint secondCallTarget = ctx->GetU32(7);
                // $ra gets the address after the delay slot.
                ctx->SetU64(31, 0x42B828u);
                // lwc1      $f12, 0x14($v0)
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20u)));
                // The $f12 load above ran first, as a delay slot executes before the jump.
                RuntimeDispatcher.CallIndirect(secondCallTarget, ctx, ram);
                // lw        $v1, 0x200($s1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 512u)));
                // addiu     $v0, $zero, 0x1
                ctx->SetS32(2, 1);
                // sllv      $v0, $v0, $s4
                ctx->SetS32(2, ((int)ctx->GetU32(2) << ((int)ctx->GetU32(20) & 31)));
                // daddu     $a1, $s5, $zero
                ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                // or        $v1, $v1, $v0
                ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(2)));
                // daddu     $a0, $s0, $zero
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                // This sets bit $s4 of the word at 0x200($s1), next to the bit set for $s3.
                ctx->SetU64(31, 0x42B848u);
                // sw        $v1, 0x200($s1)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 512u), ctx->GetU32(3));
                // This is called with $a0 = $s0 and $a1 = $s5.
                sub_00409AA8(ctx, ram);
                // daddu     $a1, $v0, $zero
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                bool secondNoResult = (ctx->GetU64(5) == ctx->GetU64(0));
                // daddu     $a2, $s4, $zero
                ctx->SetU64(6, (ctx->GetU64(20) + ctx->GetU64(0)));
                if (!secondNoResult)
                {
                    // lw        $v0, 0x60($s1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 96u)));
                    // lh        $a0, 0x128($v0)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 296u)));
                    // lw        $v1, 0x12c($v0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 300u)));
                    // jalr      $v1
                    uint secondResultTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 0x42B868u);
                    // addu      $a0, $s1, $a0
                    ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(secondResultTarget, ctx, ram);
                }
                // lw        $v0, 0x4($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
                // lui       $v1, 0x800
                ctx->SetS32(3, 134217728);
                // and       $v0, $v0, $v1
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
                // The word at 4($s0) is read again rather than reused, so the test sees the value
                // after the calls since the first check.
                bool secondModeClear = (ctx->GetU64(2) == ctx->GetU64(0));
                // daddu     $a0, $s0, $zero
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                if (!secondModeClear)
                {
                    // daddu     $a1, $s1, $zero
                    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                    // daddu     $a2, $s5, $zero
                    ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));
                    // The argument order ($s0, $s1, $s5, $s4) puts the entry index before the slot
                    // index, as in the first pass.
                    ctx->SetU64(31, 0x42B88Cu);
                    // daddu     $a3, $s4, $zero
                    ctx->SetU64(7, (ctx->GetU64(20) + ctx->GetU64(0)));
                    sub_0042B9F8(ctx, ram);
                    // lq        $s0, 0xa0($sp)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
                }
                else
                {
                    // lw        $v0, 0x6c($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 108u)));
                    // addu      $a0, $s1, $s3
                    ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(19)));
                    // addu      $v0, $v0, $s2
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(18)));
                    // lbu       $v1, 0x6($v0)
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2) + 6u)));
                    // sw        $v1, 0x1ec($a0)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 492u), ctx->GetU32(3));
                    // lq        $s0, 0xa0($sp)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
                }
            }
            // lq        $s1, 0x90($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
            // lq        $s2, 0x80($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
            // lq        $s3, 0x70($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
            // lq        $s4, 0x60($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
            // lq        $s5, 0x50($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
            // lq        $s6, 0x40($sp)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            // lq        $s7, 0x30($sp)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            // lq        $fp, 0x20($sp)
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            // ld        $ra, 0x10($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
            // daddiu    $sp, $sp, 0xb0
            ctx->SetS32(29, (ctx->GetS32(29) + 176));
            // jr        $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
