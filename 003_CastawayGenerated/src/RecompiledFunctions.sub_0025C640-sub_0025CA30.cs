using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Initialises the record at $a0 and returns it in $v0. The final layout is: +0 = 0x4BD870
        /// (0x4C0000 - 0x2790); +4 and +8 both 0x4A49C0; +12 = +4 plus one, i.e. 0x4A49C1; and the
        /// +0x14 word, +0x18 halfword, +0x1A and +0x1B bytes and +0x1C word all zero. The +4 and +8
        /// words are zeroed first and then overwritten, so only the later stores count.
        /// </summary>
        public static unsafe void sub_0025C640(CpuContext* ctx, byte* ram)
        {
          // When CheckEntry returns true, none of this body runs. After it, addiu sign-extends
          // 0xffd0 to -0x30, giving a 48-byte frame that the +0x30 at exit must match.
          if (RuntimeDispatcher.CheckEntry(0x0025C640, ctx, ram)) return;
            // 0x0025C640: addiu $sp, $sp, 0xffd0
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + unchecked((int)0xffffffd0)));
            // 0x0025C644: lui $v0, 0x4c
            (*ctx).SetS32(2, unchecked((int)0x4c << 16));
            // 0x0025C648: sq $s0, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)32), (*ctx).GetVec(16));
            // 0x0025C64C: addiu $v0, $v0, -0x2790
            (*ctx).SetS32(2, ((*ctx).GetS32(2) + unchecked((int)0xffffd870)));
            // 0x0025C650: sd $ra, 0x10($sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)16), (*ctx).GetU64(31));
            // 0x0025C654: daddu $s0, $a0, $zero
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // 0x0025C658: sw $zero, 0x4($s0)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + unchecked((uint)4), (*ctx).GetU32(0));
            // 0x0025C65C: daddiu $a3, $s0, 0x4
            (*ctx).SetS32(7, (*ctx).GetS32(16) + unchecked((int)0x4));
            // 0x0025C660: sw $v0, 0x0($s0)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
            // 0x0025C664: lui $v1, 0x4a
            (*ctx).SetS32(3, unchecked((int)0x4a << 16));
            // 0x0025C668: sw $zero, 0x4($a3)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + unchecked((uint)4), (*ctx).GetU32(0));
            // 0x0025C66C: addiu $v1, $v1, 0x49c0
            (*ctx).SetS32(3, ((*ctx).GetS32(3) + unchecked((int)0x49c0)));
            // 0x0025C670: sw $zero, 0x8($a3)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + unchecked((uint)8), (*ctx).GetU32(0));
            // 0x0025C674: lui $a0, 0x4c
            (*ctx).SetS32(4, unchecked((int)0x4c << 16));
            // 0x0025C678: sw $v1, 0x4($s0)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + unchecked((uint)4), (*ctx).GetU32(3));
            // 0x0025C67C: addiu $a1, $a0, -0x3110
            (*ctx).SetS32(5, ((*ctx).GetS32(4) + unchecked((int)0xffffcef0)));
            // 0x0025C680: sw $v1, 0x4($a3)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + unchecked((uint)4), (*ctx).GetU32(3));
            // 0x0025C684: lw $v0, 0x4($s0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + unchecked((uint)4)));
            // 0x0025C688: addiu $v0, $v0, 0x1
            (*ctx).SetS32(2, ((*ctx).GetS32(2) + unchecked((int)0x1)));
            // 0x0025C68C: sw $v0, 0x8($a3)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + unchecked((uint)8), (*ctx).GetU32(2));
            // 0x0025C690: sw $zero, 0x14($s0)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + unchecked((uint)20), (*ctx).GetU32(0));
            // 0x0025C694: sh $zero, 0x18($s0)
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + unchecked((uint)24), unchecked((ushort)(*ctx).GetU32(0)));
            // 0x0025C698: sb $zero, 0x1a($s0)
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + unchecked((uint)26), unchecked((byte)(*ctx).GetU32(0)));
            // 0x0025C69C: sb $zero, 0x1b($s0)
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + unchecked((uint)27), unchecked((byte)(*ctx).GetU32(0)));
            // 0x0025C6A0: sw $zero, 0x1c($s0)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + unchecked((uint)28), (*ctx).GetU32(0));
            // 0x0025C6A4: lb $v0, -0x3110($a0)
            (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + unchecked((uint)4294954736)));
            // 0x0025C6A8: beql $v0, $zero, 0x25c6c0
            bool likely0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(6, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // For beql the delay-slot copy $a2 = $a1 only matters when the branch is taken, that
            // is, when the first byte is zero. Otherwise $a2 is reset to $a1+1 below, so doing the
            // copy on both paths gives the same result.
            if (!likely0) {
              // 0x0025C6AC: daddiu $a2, $a1, 0x1
              (*ctx).SetS32(6, ((*ctx).GetS32(6) + unchecked((int)0x1)));
              // The increment sits in the bnel delay slot, which runs only while the byte just
              // read is nonzero, so on exit $a2 points at the zero terminator, not past it. For
              // example, a three-byte string at $a1 leaves $a2 at $a1+3. An empty string leaves it
              // at $a1.
              while (true) {
                // 0x0025C6B0: lb $v0, 0x0($a2)
                (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(6)));
                // 0x0025C6B4: bnel $v0, $zero, 0x25c6b0
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                  break;
                }
                // 0x0025C6B8: daddiu $a2, $a2, 0x1
                (*ctx).SetS32(6, ((*ctx).GetS32(6) + unchecked((int)0x1)));
              }
            }
            // 0x0025C6C0: jal $0025d9e0
            (*ctx).SetU64(31, 2475720);
            // 0x0025C6C4: daddu $a0, $a3, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(7) + (*ctx).GetU64(0));
            // sub_0025D9E0 gets $a0 = record+4, $a1 = start of the string at 0x4BCEF0 (0x4C0000 +
            // 0xFFFFCEF0) and $a2 = its end. The earlier lb at $a0 + 4294954736 is $a0 - 0x3110
            // with 32-bit wrap, so it reads the same first byte. $a0 is set in the jal delay slot,
            // so it must be assigned before this call.
            sub_0025D9E0(ctx, ram);
            // 0x0025C6C8: daddu $v0, $s0, $zero
            (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // 0x0025C6CC: ld $ra, 0x10($sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)16)));
            // 0x0025C6D0: lq $s0, 0x20($sp)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)32)));
            // 0x0025C6D4: addiu $sp, $sp, 0x30
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + unchecked((int)0x30)));
            // sq and lq keep all 128 bits of the saved $s registers. A narrower restore would lose
            // their upper halves.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
        }

        /// <summary>
        /// Clears the record at $a0 in this order. First it stores 0x4BD870 in word +0. Then it
        /// releases the +0x1C handle through sub_0025C770. Next it passes the +4 word to
        /// sub_003C0540, but only when that word is nonzero and +12 minus +4 is at least 2.
        /// Finally, if bit 0 of $a1 is set, it passes the record itself to sub_003C0480. A record
        /// fresh from sub_0025C640 has +12 - +4 = 1, so sub_003C0540 is skipped.
        /// </summary>
        public static unsafe void sub_0025C6F0(CpuContext* ctx, byte* ram)
        {
          if (RuntimeDispatcher.CheckEntry(0x0025C6F0, ctx, ram)) return;
            // 0x0025C6F0: addiu $sp, $sp, 0xffd0
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + unchecked((int)0xffffffd0)));
            // 0x0025C6F4: lui $v0, 0x4c
            (*ctx).SetS32(2, unchecked((int)0x4c << 16));
            // 0x0025C6F8: sq $s0, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)32), (*ctx).GetVec(16));
            // 0x0025C6FC: addiu $v0, $v0, -0x2790
            (*ctx).SetS32(2, ((*ctx).GetS32(2) + unchecked((int)0xffffd870)));
            // 0x0025C700: daddu $s0, $a0, $zero
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // 0x0025C704: sq $s1, 0x10($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)16), (*ctx).GetVec(17));
            // 0x0025C708: sd $ra, 0x0($sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)0), (*ctx).GetU64(31));
            // 0x0025C70C: sw $v0, 0x0($s0)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + unchecked((uint)0), (*ctx).GetU32(2));
            // 0x0025C710: jal $0025c770
            (*ctx).SetU64(31, 2475800);
            // 0x0025C714: daddu $s1, $a1, $zero
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // $a0 still holds the record here. $s1 keeps the caller's $a1 across the call.
            sub_0025C770(ctx, ram);
            // 0x0025C718: lw $a0, 0x4($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + unchecked((uint)4)));
            // 0x0025C71C: lw $v0, 0xc($s0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + unchecked((uint)12)));
            // subu $v0, $v0, $a0
            (*ctx).SetS32(2, ((*ctx).GetS32(2) - (*ctx).GetS32(4)));
            // slti $v0, $v0, 0x2
            (*ctx).SetU64(2, ((*ctx).GetS64(2) < 2L) ? 1UL : 0UL);
            // The branch decision is taken here, before the delay-slot andi overwrites $v0.
            bool _bc_c0 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            // andi $v0, $s1, 0x1
            (*ctx).SetU64(2, (*ctx).GetU64(17) & unchecked((ulong)0x1));
            // slti compares signed, so +12 below +4 gives a negative difference and also skips the
            // call.
            if (!_bc_c0 && (*ctx).GetU64(4) != (*ctx).GetU64(0)) {
              // jal $003c0540
              (*ctx).SetU64(31, 2475840);
              // The call may overwrite $v0, so the bit-0 test of $s1 is repeated after it.
              sub_003C0540(ctx, ram);
              // andi $v0, $s1, 0x1
              (*ctx).SetU64(2, (*ctx).GetU64(17) & unchecked((ulong)0x1));
            }
            // The record is handed to sub_003C0480 only after its fields have been read and
            // released, so those steps must stay ahead of this one.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
              // lq $s0, 0x20($sp)
              (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)32)));
            } else {
              // jal $003c0480
              (*ctx).SetU64(31, 2475860);
              // daddu $a0, $s0, $zero
              (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
              sub_003C0480(ctx, ram);
              // lq $s0, 0x20($sp)
              (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)32)));
            }
            // lq $s1, 0x10($sp)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)16)));
            // ld $ra, 0x0($sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)0)));
            // addiu $sp, $sp, 0x30
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + unchecked((int)0x30)));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
        }

        /// <summary>
        /// Clears only the ownership byte at +0x1A. The word at +0x1C keeps its value and will no
        /// longer be passed to sub_003C0480 by sub_0025C770.
        /// </summary>
        public static unsafe void sub_0025C768(CpuContext* ctx, byte* ram)
        {
          if (RuntimeDispatcher.CheckEntry(0x0025C768, ctx, ram)) return;
            // 0x0025C768: sb $zero, 0x1a($a0)
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(4) + unchecked((uint)26), unchecked((byte)(*ctx).GetU32(0)));
            // 0x0025C76C: jr $ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
        }

        /// <summary>
        /// Passes the word at +0x1C to sub_003C0480 only when byte +0x1A is nonzero, then zeroes
        /// both. Calling it twice therefore releases the handle at most once.
        /// </summary>
        public static unsafe void sub_0025C770(CpuContext* ctx, byte* ram)
        {
          if (RuntimeDispatcher.CheckEntry(0x0025C770, ctx, ram)) return;
            // 0x0025C770: daddiu $sp, $sp, 0xffe0
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + unchecked((int)0xffffffe0)));
            // 0x0025C774: sq $s0, 0x10($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)16), (*ctx).GetVec(16));
            // 0x0025C778: sd $ra, 0x0($sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)0), (*ctx).GetU64(31));
            // 0x0025C77C: daddu $s0, $a0, $zero
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // 0x0025C780: lbu $v0, 0x1a($s0)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16) + unchecked((uint)26)));
            // 0x0025C784: beq $v0, $zero, 0x25c7b0
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
              // 0x0025C788: lq $s0, 0x10($sp)
              (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)16)));
            } else {
              // 0x0025C78C: jal $003c0480
              (*ctx).SetU64(31, 2475924);
              // 0x0025C790: lw $a0, 0x1c($s0)
              (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + unchecked((uint)28)));
              // $a0 comes from the delay-slot load of +0x1C, so that load must come before the
              // call.
              sub_003C0480(ctx, ram);
              // 0x0025C794: sb $zero, 0x1a($s0)
              Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + unchecked((uint)26), unchecked((byte)(*ctx).GetU32(0)));
              // 0x0025C798: sw $zero, 0x1c($s0)
              Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + unchecked((uint)28), (*ctx).GetU32(0));
              // 0x0025C79C: lq $s0, 0x10($sp)
              (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)16)));
            }
            // 0x0025C7A0: ld $ra, 0x0($sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)0)));
            // 0x0025C7A4: addiu $sp, $sp, 0x20
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + unchecked((int)0x20)));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
        }

        /// <summary>
        /// Moves $sp up by 0xA0 and continues into sub_0025C7B8 without its own OnReturn, so that
        /// routine's frame and exit complete the call.
        /// </summary>
        public static unsafe void sub_0025C7B0(CpuContext* ctx, byte* ram)
        {
          if (RuntimeDispatcher.CheckEntry(0x0025C7B0, ctx, ram)) return;
            // 0x0025C7B4: daddiu $sp, $sp, 0xa0
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + unchecked((int)0xa0)));
            sub_0025C7B8(ctx, ram);
        }

        /// <summary>
        /// Releases any owned handle, then stores $a1 at +0x1C without setting +0x1A, so later
        /// clears will not release it. Next it fills a stack buffer and hands it to sub_0025CB00,
        /// then passes the signed halfword at $a1+0xBC to sub_0025CB60. Returns the record in $v0.
        /// </summary>
        public static unsafe void sub_0025C7B8(CpuContext* ctx, byte* ram)
        {
          // The frame is 0x90 bytes: a buffer at $sp..$sp+0x48, $ra at +0x50, and $s2, $s1, $s0 at
          // +0x60, +0x70, +0x80. The exit adjustment must stay 0x90 to match.
          if (RuntimeDispatcher.CheckEntry(0x0025C7B8, ctx, ram)) return;
            // 0x0025C7B8: daddiu $sp, $sp, 0xff70
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + unchecked((int)0xffffff70)));
            // 0x0025C7BC: sq $s1, 0x70($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)112), (*ctx).GetVec(17));
            // 0x0025C7C0: sq $s2, 0x60($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)96), (*ctx).GetVec(18));
            // 0x0025C7C4: daddu $s1, $a0, $zero
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // 0x0025C7C8: sq $s0, 0x80($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)128), (*ctx).GetVec(16));
            // 0x0025C7CC: sd $ra, 0x50($sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)80), (*ctx).GetU64(31));
            // 0x0025C7D0: lbu $v0, 0x1a($s1)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)26)));
            // 0x0025C7D4: beq $v0, $zero, 0x25c81c
            bool _bc_c0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // 0x0025C7D8: daddu $s2, $a1, $zero
            (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            if (!_bc_c0) {
              // 0x0025C7DC: jal $003c0480
              (*ctx).SetU64(31, 2476004);
              // 0x0025C7E0: lw $a0, 0x1c($s1)
              (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)28)));
              sub_003C0480(ctx, ram);
              // 0x0025C7E4: sw $zero, 0x1c($s1)
              Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)28), (*ctx).GetU32(0));
              // 0x0025C7E8: sb $zero, 0x1a($s1)
              Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)26), unchecked((byte)(*ctx).GetU32(0)));
            }
            // 0x0025C7EC: sw $s2, 0x1c($s1)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)28), (*ctx).GetU32(18));
            // 0x0025C7F0: lui $s0, 0x4c
            (*ctx).SetS32(16, unchecked((int)0x4c << 16));
            // 0x0025C7F4: daddu $a0, $sp, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // 0x0025C7F8: ori $a1, $sp, 0x8
            (*ctx).SetU64(5, (*ctx).GetU64(29) | unchecked((ulong)0x8));
            // 0x0025C7FC: addiu $s0, $s0, -0x3098
            (*ctx).SetS32(16, ((*ctx).GetS32(16) + unchecked((int)0xffffcf68)));
            // 0x0025C800: jal $00262b80
            (*ctx).SetU64(31, 2476040);
            // 0x0025C804: addiu $a2, $zero, 0x40
            (*ctx).SetS32(6, unchecked((int)64));
            // With $sp 16-byte aligned, ori $sp,8 equals $sp+8. sub_00262B80 gets $a0 = $sp, $a1 =
            // $sp+8 and 64 in $a2, a span ending at $sp+0x48, below the saved $ra at $sp+0x50.
            sub_00262B80(ctx, ram);
            // 0x0025C808: daddu $a0, $sp, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // 0x0025C80C: addiu $a2, $zero, -0x1
            (*ctx).SetS32(6, unchecked((int)0xffffffff));
            // 0x0025C810: jal $00262be0
            (*ctx).SetU64(31, 2476056);
            // 0x0025C814: daddu $a1, $s0, $zero
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // Receives the stack buffer, the constant address 0x4BCF68 (0x4C0000 + 0xFFFFCF68 with
            // 32-bit wrap) and -1 in $a2.
            sub_00262BE0(ctx, ram);
            // 0x0025C818: daddu $a1, $sp, $zero
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // 0x0025C81C: jal $0025cb00
            (*ctx).SetU64(31, 2476068);
            // 0x0025C820: daddu $a0, $s1, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // The buffer lies inside this frame, so its contents can be reused by later calls once
            // $sp is restored.
            sub_0025CB00(ctx, ram);
            // 0x0025C824: lh $a1, 0xbc($s2)
            (*ctx).SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(18) + unchecked((uint)188)));
            // 0x0025C828: jal $0025cb60
            (*ctx).SetU64(31, 2476080);
            // 0x0025C82C: daddu $a0, $s1, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // lh sign-extends, so a halfword 0xFFFF at +0xBC arrives as -1.
            sub_0025CB60(ctx, ram);
            // 0x0025C830: daddu $v0, $s1, $zero
            (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // 0x0025C834: lq $s0, 0x80($sp)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)128)));
            // 0x0025C838: lq $s1, 0x70($sp)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)112)));
            // 0x0025C83C: lq $s2, 0x60($sp)
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)96)));
            // 0x0025C840: ld $ra, 0x50($sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)80)));
            // 0x0025C844: addiu $sp, $sp, 0x90
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + unchecked((int)0x90)));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
        }

        /// <summary>
        /// Works like sub_0025C7B8, except that it sets +0x1A to 1 exactly when $a1 is nonzero. A
        /// non-null handle is thus owned and released by later clears. It passes the constant
        /// address 0x4BCF80 to sub_00262BE0.
        /// </summary>
        public static unsafe void sub_0025C850(CpuContext* ctx, byte* ram)
        {
          if (RuntimeDispatcher.CheckEntry(0x0025C850, ctx, ram)) return;
            // 0x0025C850: daddiu $sp, $sp, 0xff70
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + unchecked((int)0xffffff70)));
            // 0x0025C854: sq $s1, 0x70($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)112), (*ctx).GetVec(17));
            // 0x0025C858: sq $s2, 0x60($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)96), (*ctx).GetVec(18));
            // 0x0025C85C: daddu $s1, $a0, $zero
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // 0x0025C860: sq $s0, 0x80($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)128), (*ctx).GetVec(16));
            // 0x0025C864: sd $ra, 0x50($sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)80), (*ctx).GetU64(31));
            // 0x0025C868: lbu $v0, 0x1a($s1)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)26)));
            // 0x0025C86C: beq $v0, $zero, 0x25c8ac
            bool _bc_c0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // 0x0025C870: daddu $s2, $a1, $zero
            (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            if (!_bc_c0) {
              // 0x0025C874: jal $003c0480
              (*ctx).SetU64(31, 2476156);
              // 0x0025C878: lw $a0, 0x1c($s1)
              (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)28)));
              sub_003C0480(ctx, ram);
              // 0x0025C87C: sw $zero, 0x1c($s1)
              Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)28), (*ctx).GetU32(0));
              // 0x0025C880: sb $zero, 0x1a($s1)
              Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)26), unchecked((byte)(*ctx).GetU32(0)));
            }
            // 0x0025C884: sw $s2, 0x1c($s1)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)28), (*ctx).GetU32(18));
            // 0x0025C888: sltu $v0, $zero, $s2
            (*ctx).SetU64(2, ((*ctx).GetU64(0) < (*ctx).GetU64(18)) ? 1UL : 0UL);
            // 0x0025C88C: lui $s0, 0x4c
            (*ctx).SetS32(16, unchecked((int)0x4c << 16));
            // 0x0025C890: daddu $a0, $sp, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // 0x0025C894: ori $a1, $sp, 0x8
            (*ctx).SetU64(5, (*ctx).GetU64(29) | unchecked((ulong)0x8));
            // 0x0025C898: addiu $s0, $s0, -0x3080
            (*ctx).SetS32(16, ((*ctx).GetS32(16) + unchecked((int)0xffffcf80)));
            // 0x0025C89C: sb $v0, 0x1a($s1)
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)26), unchecked((byte)(*ctx).GetU32(2)));
            // 0x0025C8A0: jal $00262b80
            (*ctx).SetU64(31, 2476200);
            // 0x0025C8A4: addiu $a2, $zero, 0x40
            (*ctx).SetS32(6, unchecked((int)64));
            sub_00262B80(ctx, ram);
            // 0x0025C8A8: daddu $a0, $sp, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // 0x0025C8AC: daddu $a1, $s0, $zero
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // 0x0025C8B0: jal $00262be0
            (*ctx).SetU64(31, 2476216);
            // 0x0025C8B4: addiu $a2, $zero, -0x1
            (*ctx).SetS32(6, unchecked((int)0xffffffff));
            sub_00262BE0(ctx, ram);
            // 0x0025C8B8: daddu $a0, $s1, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // 0x0025C8BC: jal $0025cb00
            (*ctx).SetU64(31, 2476228);
            // 0x0025C8C0: daddu $a1, $sp, $zero
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            sub_0025CB00(ctx, ram);
            // 0x0025C8C4: lh $a1, 0xbc($s2)
            (*ctx).SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(18) + unchecked((uint)188)));
            // 0x0025C8C8: jal $0025cb60
            (*ctx).SetU64(31, 2476240);
            // 0x0025C8CC: daddu $a0, $s1, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_0025CB60(ctx, ram);
            // 0x0025C8D0: lq $s0, 0x80($sp)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)128)));
            // 0x0025C8D4: lq $s1, 0x70($sp)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)112)));
            // 0x0025C8D8: lq $s2, 0x60($sp)
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)96)));
            // 0x0025C8DC: ld $ra, 0x50($sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)80)));
            // 0x0025C8E0: addiu $sp, $sp, 0x90
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + unchecked((int)0x90)));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
        }

        /// <summary>
        /// When words +4 and +8 of $a0 are equal, it returns 0 in $v0 and calls nothing. Otherwise
        /// it calls sub_00262CE8 with the caller's $a1 as $a0 and the +4 word as $a1, then returns
        /// 1. A record fresh from sub_0025C640 has +4 equal to +8, so it yields 0.
        /// </summary>
        public static unsafe void sub_0025C8E8(CpuContext* ctx, byte* ram)
        {
          if (RuntimeDispatcher.CheckEntry(0x0025C8E8, ctx, ram)) return;
            // 0x0025C8E8: daddiu $sp, $sp, 0xfff0
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + unchecked((int)0xfffffff0)));
            // 0x0025C8EC: daddu $v1, $a1, $zero
            (*ctx).SetU64(3, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // 0x0025C8F0: sd $ra, 0x0($sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)0), (*ctx).GetU64(31));
            // 0x0025C8F4: lw $a1, 0x4($a0)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + unchecked((uint)4)));
            // 0x0025C8F8: lw $v0, 0x8($a0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + unchecked((uint)8)));
            // 0x0025C8FC: beq $v0, $a1, 0x25c92c
            bool _bc_c0 = (*ctx).GetU64(2) == (*ctx).GetU64(5);
            // 0x0025C900: daddu $v0, $zero, $zero
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // The zero in $v0 comes from the beq delay slot, which runs on both paths. The taken
            // path returns it unchanged.
            if (!_bc_c0) {
              // 0x0025C904: jal $00262ce8
              (*ctx).SetU64(31, 2476300);
              // 0x0025C908: daddu $a0, $v1, $zero
              (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0));
              // $a1 was overwritten by the +4 load, so the caller's $a1 survives only in $v1,
              // which is why it was copied first.
              sub_00262CE8(ctx, ram);
              // 0x0025C90C: addiu $v0, $zero, 0x1
              (*ctx).SetS32(2, unchecked((int)0x1));
            }
            // 0x0025C910: ld $ra, 0x0($sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)0)));
            // 0x0025C914: addiu $sp, $sp, 0x10
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + unchecked((int)0x10)));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
        }

        /// <summary>
        /// Returns the fixed value 0x4F424A44 in $v0, with lui setting the upper half and ori the
        /// lower half. It reads no memory and no arguments.
        /// </summary>
        public static unsafe void sub_0025C920(CpuContext* ctx, byte* ram)
        {
          if (RuntimeDispatcher.CheckEntry(0x0025C920, ctx, ram)) return;
            // 0x0025C920: lui $v0, 0x4f42
            (*ctx).SetS32(2, unchecked((int)0x4f42 << 16));
            // 0x0025C924: ori $v0, $v0, 0x4a44
            (*ctx).SetU64(2, (*ctx).GetU64(2) | unchecked((ulong)0x4a44));
            // 0x0025C928: jr $ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
        }

        /// <summary>
        /// Releases any owned handle. Then it calls sub_0021D8E8 with the word at 0x50A69C and $a1,
        /// and takes a counted array from the result. It passes that array, with the sign-extended
        /// low half of $a2, to sub_0025DC20. The word at the address that call returns goes into
        /// +0x1C. It then fills the buffer and calls sub_0025CB00 and sub_0025CB60 as sub_0025C7B8
        /// does, and returns 1.
        /// </summary>
        public static unsafe void sub_0025C930(CpuContext* ctx, byte* ram)
        {
          // sll 16 followed by sra 16 keeps only the low 16 bits of $a2, sign-extended. For
          // example, 0x0001FFFF becomes -1, while 0x00007FFF stays 32767.
          if (RuntimeDispatcher.CheckEntry(0x0025C930, ctx, ram)) return;
            // 0x0025C930: daddiu $sp, $sp, 0xff70
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + unchecked((int)0xffffff70)));
            // 0x0025C934: sll $a2, $a2, 16
            (*ctx).SetS32(6, (int)((*ctx).GetU32(6) << 16));
            // 0x0025C938: sq $s0, 0x80($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)128), (*ctx).GetVec(16));
            // 0x0025C93C: sq $s1, 0x70($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)112), (*ctx).GetVec(17));
            // 0x0025C940: daddu $s0, $a1, $zero
            (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // 0x0025C944: sq $s2, 0x60($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)96), (*ctx).GetVec(18));
            // 0x0025C948: daddu $s1, $a0, $zero
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // 0x0025C94C: sd $ra, 0x50($sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)80), (*ctx).GetU64(31));
            // 0x0025C950: lbu $v0, 0x1a($s1)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)26)));
            // 0x0025C954: beq $v0, $zero, 0x25c974
            bool _bc_c0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // 0x0025C958: sra $s2, $a2, 16
            (*ctx).SetS32(18, (int)((*ctx).GetS32(6) >> 16));
            if (!_bc_c0) {
              // 0x0025C95C: jal $003c0480
              (*ctx).SetU64(31, 2476388);
              // 0x0025C960: lw $a0, 0x1c($s1)
              (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)28)));
              sub_003C0480(ctx, ram);
              // 0x0025C964: sw $zero, 0x1c($s1)
              Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)28), (*ctx).GetU32(0));
              // 0x0025C968: sb $zero, 0x1a($s1)
              Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)26), unchecked((byte)(*ctx).GetU32(0)));
            }
            // 0x0025C96C: lui $v0, 0x51
            (*ctx).SetS32(2, unchecked((int)0x51 << 16));
            // 0x0025C970: daddu $a1, $s0, $zero
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // 0x0025C974: jal $0021d8e8
            (*ctx).SetU64(31, 2476412);
            // lw $a0, -0x5964($v0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)4294944412)));
            // The delay-slot load at $v0 + 4294944412 is $v0 - 0x5964 with 32-bit wrap, so with
            // $v0 = 0x510000 it reads 0x50A69C. It must run before the call.
            sub_0021D8E8(ctx, ram);
            // lw $v0, 0x8($v0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)8)));
            // lw $a0, 0x0($v0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
            // When the array pointer is zero, the count read at pointer-4 is skipped and taken as
            // 0, so both range ends are 0.
            bool _bc_c1 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            // daddu $a1, $zero, $zero
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // The element count is the word just before the first element.
            if (!_bc_c1) {
              // lw $a1, -0x4($a0)
              (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + unchecked((uint)4294967292)));
            }
            // lw $v0, 0x0($v0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
            // sll $a1, $a1, 2
            (*ctx).SetS32(5, (int)((*ctx).GetU32(5) << 2));
            // daddu $a2, $s2, $zero
            (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // jal $0025dc20
            (*ctx).SetU64(31, 2476452);
            // addu $a1, $v0, $a1
            (*ctx).SetS32(5, ((*ctx).GetS32(2) + (*ctx).GetS32(5)));
            // The range is passed as $a0 = first element and $a1 = first + count*4. For example, 3
            // elements at 0x1000 give $a1 = 0x100C.
            sub_0025DC20(ctx, ram);
            // 0x0025C998: lw $s2, 0x0($v0)
            (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)0)));
            // 0x0025C99C: lbu $v0, 0x1a($s1)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)26)));
            // 0x0025C9A0: beq $v0, $zero, 0x25ca24
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
              // 0x0025C9A4: sw $s2, 0x1c($s1)
              Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)28), (*ctx).GetU32(18));
            } else {
              // 0x0025C9A8: jal $003c0480
              (*ctx).SetU64(31, 2476476);
              // 0x0025C9AC: lw $a0, 0x1c($s1)
              (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)28)));
              // The flag at +0x1A is tested again after the calls. Either way +0x1A ends zero and
              // +0x1C holds the word read through sub_0025DC20's result.
              sub_003C0480(ctx, ram);
              // 0x0025C9B0: sw $zero, 0x1c($s1)
              Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)28), (*ctx).GetU32(0));
              // 0x0025C9B4: sb $zero, 0x1a($s1)
              Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)26), unchecked((byte)(*ctx).GetU32(0)));
              // 0x0025C9B8: sw $s2, 0x1c($s1)
              Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + unchecked((uint)28), (*ctx).GetU32(18));
            }
            // 0x0025C9BC: lui $s0, 0x4c
            (*ctx).SetS32(16, unchecked((int)0x4c << 16));
            // 0x0025C9C0: daddu $a0, $sp, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // 0x0025C9C4: ori $a1, $sp, 0x8
            (*ctx).SetS32(5, (*ctx).GetS32(29) + unchecked((int)8));
            // 0x0025C9C8: addiu $s0, $s0, -0x3098
            (*ctx).SetS32(16, ((*ctx).GetS32(16) + unchecked((int)0xffffcf68)));
            // 0x0025C9CC: jal $00262b80
            (*ctx).SetU64(31, 2476512);
            // 0x0025C9D0: addiu $a2, $zero, 0x40
            (*ctx).SetS32(6, unchecked((int)64));
            // The buffer fill is the same as in sub_0025C7B8: 64 bytes at $sp+8, then the string
            // at 0x4BCF68.
            sub_00262B80(ctx, ram);
            // 0x0025C9D4: daddu $a0, $sp, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // 0x0025C9D8: addiu $a2, $zero, -0x1
            (*ctx).SetS32(6, unchecked((int)0xffffffff));
            // 0x0025C9DC: jal $00262be0
            (*ctx).SetU64(31, 2476528);
            // 0x0025C9E0: daddu $a1, $s0, $zero
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_00262BE0(ctx, ram);
            // 0x0025C9E4: daddu $a1, $sp, $zero
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // 0x0025C9E8: jal $0025cb00
            (*ctx).SetU64(31, 2476540);
            // 0x0025C9EC: daddu $a0, $s1, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_0025CB00(ctx, ram);
            // 0x0025C9F0: lh $a1, 0xbc($s2)
            (*ctx).SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(18) + unchecked((uint)188)));
            // 0x0025C9F4: jal $0025cb60
            (*ctx).SetU64(31, 2476552);
            // 0x0025C9F8: daddu $a0, $s1, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_0025CB60(ctx, ram);
            // 0x0025C9FC: lq $s0, 0x80($sp)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)128)));
            // 0x0025CA00: addiu $v0, $zero, 0x1
            (*ctx).SetS32(2, unchecked((int)0x1));
            // 0x0025CA04: lq $s1, 0x70($sp)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)112)));
            // 0x0025CA08: lq $s2, 0x60($sp)
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)96)));
            // 0x0025CA0C: ld $ra, 0x50($sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + unchecked((uint)80)));
            // 0x0025CA10: addiu $sp, $sp, 0x90
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + unchecked((int)0x90)));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
        }

        /// <summary>
        /// Always returns 0 in $v0 and changes nothing else.
        /// </summary>
        public static unsafe void sub_0025CA28(CpuContext* ctx, byte* ram)
        {
          if (RuntimeDispatcher.CheckEntry(0x0025CA28, ctx, ram)) return;
            // 0x0025CA28: daddu $v0, $zero, $zero
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // 0x0025CA2C: jr $ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
        }

        /// <summary>
        /// Always returns 0 in $v0 and changes nothing else.
        /// </summary>
        public static unsafe void sub_0025CA30(CpuContext* ctx, byte* ram)
        {
          if (RuntimeDispatcher.CheckEntry(0x0025CA30, ctx, ram)) return;
            // 0x0025CA30: daddu $v0, $zero, $zero
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // 0x0025CA34: jr $ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
        }

    }
}
