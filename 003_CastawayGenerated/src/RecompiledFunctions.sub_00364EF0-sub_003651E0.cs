using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

/// <summary>
/// Recompiled functions.
/// </summary>
public static partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_00364EF0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry address, the body is skipped before any frame or
        // register is touched.
        if (RuntimeDispatcher.CheckEntry(0x364EF0u, ctx, ram))
            return;
      ctx->SetS32(29, (int)(ctx->GetS32(29) + -16)); // addiu $sp, $sp, -16
      // $a3 must be copied from $a2 before $a2 is cleared. The call then receives the caller's
      // third argument as its fourth and zero as its third.
      ctx->SetU64(7, (ulong)(ctx->GetU64(6) + ctx->GetU64(0))); // daddu $a3, $a2, $zero
      // $ra is saved before it is overwritten for the nested call, and the reload below restores
      // the caller's value.
      Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU64(31)); // sd $ra, 0($sp)
      // 3559172 is 0x364F04, which is 0x14 past this routine's entry at 0x364EF0.
      ctx->SetU64(31, 3559172ul);
      ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $a2, $zero, $zero
      sub_003645F0(ctx, ram);
      ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, uint.CreateTruncating((uint)ctx->GetU32(29)))));
      ctx->SetS32(29, (int)(ctx->GetS32(29) + 16)); // addiu $sp, $sp, 16
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_00364F10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x364F10u, ctx, ram))
            return;
      ctx->SetS32(29, (int)(ctx->GetS32(29) + -16)); // addiu $sp, $sp, -16
      Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU64(31)); // sd $ra, 0($sp)
      ctx->SetU64(31, 3559200ul);
      // The arguments pass through unchanged. The frame exists only so that $ra survives the call.
      sub_003645F0(ctx, ram);
      ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, uint.CreateTruncating((uint)ctx->GetU32(29)))));
      ctx->SetS32(29, (int)(ctx->GetS32(29) + 16)); // addiu $sp, $sp, 16
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_00364F30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x364F30u, ctx, ram))
            return;
      ctx->SetS32(29, (int)(ctx->GetS32(29) + -176)); // addiu $sp, $sp, -176
      // These registers are 128 bits wide, so they are saved and reloaded with sq/lq at 16-byte
      // steps. The restores at the end must use the same offsets.
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(20)); // sq $s4, 96($sp)
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(22)); // sq $s6, 64($sp)
      // The arguments are moved into saved registers because the calls in the loop overwrite
      // $a0-$a3. $s4, $s7 and $s6 feed sub_00365690 on every pass.
      ctx->SetU64(20, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // daddu $s4, $a0, $zero
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(23)); // sq $s7, 48($sp)
      ctx->SetU64(22, (ulong)(ctx->GetU64(6) + ctx->GetU64(0))); // daddu $s6, $a2, $zero
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetVec(16)); // sq $s0, 160($sp)
      ctx->SetU64(23, (ulong)(ctx->GetU64(5) + ctx->GetU64(0))); // daddu $s7, $a1, $zero
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(17)); // sq $s1, 144($sp)
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(18)); // sq $s2, 128($sp)
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(19)); // sq $s3, 112($sp)
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(21)); // sq $s5, 80($sp)
      // A null fourth argument selects the function pointer at 0x530000 - 26536, called with the
      // incoming arguments. Otherwise the word at $a3 plus 8 goes to the pointer at 0x530000 -
      // 26540. Either result becomes $a0.
      bool bcond20 = ctx->GetU64(7) != ctx->GetU64(0);
      Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU64(31)); // sd $ra, 32($sp)
      if (!bcond20) {
        ctx->SetS32(3, 5439488); // lui $v1, 83
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(3) + 4294940760u)))); // lw $v0, -26536($v1)
        uint t12 = ctx->GetU32(2);
        ctx->SetU64(31, 3559288ul);
        RuntimeDispatcher.CallIndirect(t12, ctx, ram); // jalr $v0
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $a0, $v0, $zero
      } else {
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(7))))); // lw $a0, 0($a3)
        ctx->SetS32(3, 5439488); // lui $v1, 83
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(3) + 4294940756u)))); // lw $v0, -26540($v1)
        uint t13 = ctx->GetU32(2);
        ctx->SetU64(31, 3559316ul);
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 8)); // addiu $a0, $a0, 8
        RuntimeDispatcher.CallIndirect(t13, ctx, ram); // jalr $v0
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $a0, $v0, $zero
      }
      ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(4))))); // lw $v0, 0($a0)
      ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $s0, $zero, $zero
      ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $a2, $zero, $zero
      ctx->SetS32(7, (int)((ulong)(ctx->GetS64(0) + 1L))); // addiu $a3, $zero, 1
      // The top 7 bits of the header word form a tag from 0 to 127. Only tags 1 and 42 go on to
      // test bit 4.
      ctx->SetS32(5, (int)(ctx->GetU32(2) >> 25)); // srl $a1, $v0, 25
      bool bcond24 = ctx->GetU64(5) == ctx->GetU64(7);
      ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $v1, $v0, $zero
      bool bcond25 = bcond24;
      if (!bcond24) {
        ctx->SetS32(2, (int)((ulong)(ctx->GetS64(0) + 42L))); // addiu $v0, $zero, 42
        bcond25 = ctx->GetU64(5) == ctx->GetU64(2);
      }
      if (bcond25) {
        // $a2 becomes nonzero only for tag 1 or 42 with bit 4 set. For example, header 0x02000010
        // has tag 1 and bit 4 set, so $a2 takes the 1 held in $a3.
        ctx->SetS32(2, (int)(ctx->GetS32(3) >> 4)); // sra $v0, $v1, 4
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $a2, $zero, $zero
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1UL)); // andi $v0, $v0, 1
        bool bcond27 = ctx->GetU64(2) == 0UL;
        if (!bcond27) {
          ctx->SetU64(6, (ulong)(ctx->GetU64(7)));
        }
      }
      bool bcond29 = ctx->GetU64(6) == ctx->GetU64(0);
      ctx->SetS32(3, (int)(ctx->GetU32(3) >> 25)); // srl $v1, $v1, 25
      // For tag 1 the record itself is used; for any other tag, the word at offset 36 is used. $s0
      // ends 12 bytes past it.
      if (!bcond29) {
        ctx->SetS32(2, (int)((ulong)(ctx->GetS64(0) + 1L))); // addiu $v0, $zero, 1
        bool bcond30 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // daddu $a1, $a0, $zero
        if (!bcond30) {
          ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(4) + 36u)))); // lw $a1, 36($a0)
        }
        ctx->SetS32(16, (int)(ctx->GetS32(5) + 12)); // addiu $s0, $a1, 12
      } else {
        ctx->SetU64(31, 3559416ul);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $a1, $zero, $zero
        sub_003A8AC8(ctx, ram);
      }
      ctx->SetS32(2, 4849664); // lui $v0, 74
      ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(16))))); // lw $a1, 0($s0)
      // 4294964776u is -2520 as a 32-bit value, and the uint addition wraps, so this addresses
      // 0x4A0000 - 2520 = 0x49F628. The other large offsets in these routines wrap the same way.
      ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, uint.CreateTruncating(ctx->GetU32(2) + 4294964776u)))); // lhu $v1, -2520($v0)
      ctx->SetS32(4, (int)((ulong)(ctx->GetS64(2) + -2520L))); // addiu $a0, $v0, -2520
      ctx->SetS32(18, (int)(ctx->GetS32(5) + 8)); // addiu $s2, $a1, 8
      Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(4)); // sw $a0, 16($sp)
      // Two references are taken at once because the record's address is kept in two stack slots,
      // 16($sp) and 0($sp). The two decrements after the loop give both back.
      ctx->SetS32(3, (int)(ctx->GetS32(3) + 2)); // addiu $v1, $v1, 2
      Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU32(4)); // sw $a0, 0($sp)
      Ps2Memory.Write16(ctx, ram, uint.CreateTruncating(ctx->GetU32(2) + 4294964776u), (ushort)(ctx->GetU32(3))); // sh $v1, -2520($v0)
      ctx->SetU64(21, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $s5, $v0, $zero
      // The addresses of both slots go to sub_0036A788 on each pass. That is why 0($sp) and
      // 16($sp) are read back from memory instead of being held in registers.
      ctx->SetS32(19, (int)(ctx->GetS32(29) + 16)); // addiu $s3, $sp, 16
      while (true) {
        ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $a1, $s2, $zero
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0))); // daddu $a0, $s4, $zero
        ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $a2, $sp, $zero
        ctx->SetU64(31, 3559760ul);
        ctx->SetU64(7, (ulong)(ctx->GetU64(19) + ctx->GetU64(0))); // daddu $a3, $s3, $zero
        sub_0036A788(ctx, ram);
        ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $s2, $v0, $zero
        bool bcond45 = ctx->GetU64(18) != ctx->GetU64(0);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(29))))); // lw $v1, 0($sp)
        if (!bcond45)
          break;
        ctx->SetS32(2, (int)(ctx->GetS32(21) + -2520)); // addiu $v0, $s5, -2520
        // While slot 0($sp) still holds the shared record, the pass ends here and neither the
        // counts nor sub_00365690 are touched.
        bool bcond37 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(7, 4849664); // lui $a3, 74
        if (bcond37)
          continue;
        // A nonzero word at 0x4A0000 - 2496 is taken as a record and replaced by that record's
        // word at offset 16. A zero word falls to the sub_003AD6B8 path, which passes 20 as the
        // second argument.
        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(7) + 4294964800u)))); // lw $s1, -2496($a3)
        bool bcond38 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(3, 4849664); // lui $v1, 74
        if (!bcond38) {
          ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(17))))); // lw $v0, 0($s1)
          ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(17) + 16u)))); // lw $a0, 16($s1)
          // The block at 0x4A0000 - 8332 is read as a limit at 0, a count at 4 and an element base
          // at 8. The record is appended only while count < limit.
          ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(3) + 4294958964u)))); // lw $a1, -8332($v1)
          ctx->SetU64(6, (ulong)(ctx->GetU64(2) | 4UL)); // ori $a2, $v0, 4
          Ps2Memory.Write32(ctx, ram, uint.CreateTruncating(ctx->GetU32(7) + 4294964800u), ctx->GetU32(4)); // sw $a0, -2496($a3)
          Ps2Memory.Write32(ctx, ram, uint.CreateTruncating(ctx->GetU32(17)), ctx->GetU32(6)); // sw $a2, 0($s1)
          ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(5) + 4u)))); // lw $a0, 4($a1)
          ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(5))))); // lw $v0, 0($a1)
          ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0)); // slt $v0, $a0, $v0
          bool bcond39 = ctx->GetU64(2) != ctx->GetU64(0);
          if (bcond39) {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(5) + 8u)))); // lw $v0, 8($a1)
            // The element address is base + count * 4. For example, count 3 with base 0x1000
            // writes to 0x100C.
            ctx->SetS32(3, (int)(ctx->GetU32(4) << 2)); // sll $v1, $a0, 2
            ctx->SetS32(4, (int)((ulong)(ctx->GetS64(4) + 1L))); // addiu $a0, $a0, 1
            ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)ctx->GetU32(2))); // addu $v1, $v1, $v0
            Ps2Memory.Write32(ctx, ram, uint.CreateTruncating(ctx->GetU32(3)), ctx->GetU32(17)); // sw $s1, 0($v1)
            Ps2Memory.Write32(ctx, ram, uint.CreateTruncating(ctx->GetU32(5) + 4u), ctx->GetU32(4)); // sw $a0, 4($a1)
          } else {
            // -5 is 0xFFFFFFFB, so the and clears only the value-4 bit set above, and only when
            // the array is full.
            ctx->SetS32(2, (int)((ulong)(ctx->GetS64(0) + -5L))); // addiu $v0, $zero, -5
            ctx->SetU64(2, (ulong)(ctx->GetU64(6) & ctx->GetU64(2))); // and $v0, $a2, $v0
            Ps2Memory.Write32(ctx, ram, uint.CreateTruncating(ctx->GetU32(17)), ctx->GetU32(2)); // sw $v0, 0($s1)
          }
          ctx->SetS32(16, (int)(ctx->GetS32(17) + 12)); // addiu $s0, $s1, 12
          ctx->SetU64(31, 3559580ul);
          ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $a0, $s0, $zero
          sub_00364250(ctx, ram);
          // Both branches end with $s0 = $s1. The only difference is that sub_003B3B98 runs, with
          // a zero second argument, when sub_00364250 returns zero.
          bool bcond42 = ctx->GetU64(2) != ctx->GetU64(0);
          if (bcond42) {
            ctx->SetU64(16, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // daddu $s0, $s1, $zero
          } else {
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $a0, $s0, $zero
            ctx->SetU64(31, 3559600ul);
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $a1, $zero, $zero
            sub_003B3B98(ctx, ram);
            ctx->SetU64(16, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // daddu $s0, $s1, $zero
          }
        } else {
          ctx->SetS32(2, 5439488); // lui $v0, 83
          ctx->SetS32(5, (int)((ulong)(ctx->GetS64(0) + 20L))); // addiu $a1, $zero, 20
          ctx->SetU64(31, 3559624ul);
          // The same global word is the first argument here and in every call to sub_003AD7F8.
          ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(2) + 4294940952u)))); // lw $a0, -26344($v0)
          sub_003AD6B8(ctx, ram);
          ctx->SetU64(31, 3559632ul);
          ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $a0, $v0, $zero
          sub_003A4BC0(ctx, ram);
          ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $s0, $v0, $zero
        }
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(29) + 16u)))); // lw $v1, 16($sp)
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, uint.CreateTruncating(ctx->GetU32(3))))); // lhu $v0, 0($v1)
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1)); // addiu $v0, $v0, 1
        // The new record's count is raised before the old one at 12($s0) is lowered. If both are
        // the same record, its count never passes through zero, so it is not handed to
        // sub_003AD7F8 while still in use.
        Ps2Memory.Write16(ctx, ram, uint.CreateTruncating(ctx->GetU32(3)), (ushort)(ctx->GetU32(2))); // sh $v0, 0($v1)
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(16) + 12u)))); // lw $a1, 12($s0)
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, uint.CreateTruncating(ctx->GetU32(5))))); // lhu $v0, 0($a1)
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1)); // addiu $v0, $v0, -1
        // The subtraction runs on the full 32-bit value, so only the low 16 bits are tested. A
        // count of 1 gives 0 and triggers the release; a count of 0 is stored back as 0xFFFF and
        // triggers nothing.
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) & 65535UL)); // andi $v1, $v0, 65535
        bool bcond44 = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, uint.CreateTruncating(ctx->GetU32(5)), (ushort)(ctx->GetU32(2))); // sh $v0, 0($a1)
        if (!bcond44) {
          ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, uint.CreateTruncating(ctx->GetU32(5) + 4u)))); // lhu $a2, 4($a1)
          ctx->SetS32(2, 5439488); // lui $v0, 83
          ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(2) + 4294940952u)))); // lw $a0, -26344($v0)
          ctx->SetU64(31, 3559696ul);
          // The third argument is the halfword at offset 4 plus 9. For example, a stored 7 passes
          // 16.
          ctx->SetS32(6, (int)(ctx->GetS32(6) + 9)); // addiu $a2, $a2, 9
          sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(29) + 16u)))); // lw $v0, 16($sp)
        // sub_00365690 gets the original three arguments, the address of slot 0($sp), the record
        // in $t0, and the fixed values 1, 1, 0 in $t1-$t3.
        ctx->SetU64(8, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $t0, $s0, $zero
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0))); // daddu $a0, $s4, $zero
        ctx->SetU64(5, (ulong)(ctx->GetU64(23) + ctx->GetU64(0))); // daddu $a1, $s7, $zero
        Ps2Memory.Write32(ctx, ram, uint.CreateTruncating(ctx->GetU32(16) + 12u), ctx->GetU32(2)); // sw $v0, 12($s0)
        ctx->SetU64(6, (ulong)(ctx->GetU64(22) + ctx->GetU64(0))); // daddu $a2, $s6, $zero
        ctx->SetU64(7, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $a3, $sp, $zero
        ctx->SetS32(9, (int)((ulong)(ctx->GetS64(0) + 1L))); // addiu $t1, $zero, 1
        ctx->SetS32(10, (int)((ulong)(ctx->GetS64(0) + 1L))); // addiu $t2, $zero, 1
        ctx->SetU64(31, 3559740ul);
        ctx->SetU64(11, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $t3, $zero, $zero
        sub_00365690(ctx, ram);
      }
      // After the loop, the references held in 16($sp) and 0($sp) are dropped. Each slot is reread
      // because the loop's callees received its address.
      ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(29) + 16u)))); // lw $a1, 16($sp)
      ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, uint.CreateTruncating(ctx->GetU32(5))))); // lhu $v0, 0($a1)
      ctx->SetS32(2, (int)(ctx->GetS32(2) + -1)); // addiu $v0, $v0, -1
      ctx->SetU64(3, (ulong)(ctx->GetU64(2) & 65535UL)); // andi $v1, $v0, 65535
      bool bcond46 = ctx->GetU64(3) != ctx->GetU64(0);
      Ps2Memory.Write16(ctx, ram, uint.CreateTruncating(ctx->GetU32(5)), (ushort)(ctx->GetU32(2))); // sh $v0, 0($a1)
      if (!bcond46) {
        ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, uint.CreateTruncating(ctx->GetU32(5) + 4u)))); // lhu $a2, 4($a1)
        ctx->SetS32(2, 5439488); // lui $v0, 83
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(2) + 4294940952u)))); // lw $a0, -26344($v0)
        ctx->SetU64(31, 3559816ul);
        ctx->SetS32(6, (int)(ctx->GetS32(6) + 9)); // addiu $a2, $a2, 9
        sub_003AD7F8(ctx, ram);
      }
      ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(29))))); // lw $a1, 0($sp)
      ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, uint.CreateTruncating(ctx->GetU32(5))))); // lhu $v0, 0($a1)
      ctx->SetS32(2, (int)(ctx->GetS32(2) + -1)); // addiu $v0, $v0, -1
      ctx->SetU64(3, (ulong)(ctx->GetU64(2) & 65535UL)); // andi $v1, $v0, 65535
      bool bcond47 = ctx->GetU64(3) != ctx->GetU64(0);
      Ps2Memory.Write16(ctx, ram, uint.CreateTruncating(ctx->GetU32(5)), (ushort)(ctx->GetU32(2))); // sh $v0, 0($a1)
      if (!bcond47) {
        ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, uint.CreateTruncating(ctx->GetU32(5) + 4u)))); // lhu $a2, 4($a1)
        ctx->SetS32(2, 5439488); // lui $v0, 83
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(2) + 4294940952u)))); // lw $a0, -26344($v0)
        ctx->SetU64(31, 3559860ul);
        ctx->SetS32(6, (int)(ctx->GetS32(6) + 9)); // addiu $a2, $a2, 9
        sub_003AD7F8(ctx, ram);
      }
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, uint.CreateTruncating(ctx->GetU32(29) + 160u))); // lq $s0, 160($sp)
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, uint.CreateTruncating(ctx->GetU32(29) + 144u))); // lq $s1, 144($sp)
      ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, uint.CreateTruncating(ctx->GetU32(29) + 128u))); // lq $s2, 128($sp)
      ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, uint.CreateTruncating(ctx->GetU32(29) + 112u))); // lq $s3, 112($sp)
      ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, uint.CreateTruncating(ctx->GetU32(29) + 96u))); // lq $s4, 96($sp)
      ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, uint.CreateTruncating(ctx->GetU32(29) + 80u))); // lq $s5, 80($sp)
      ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, uint.CreateTruncating(ctx->GetU32(29) + 64u))); // lq $s6, 64($sp)
      ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, uint.CreateTruncating(ctx->GetU32(29) + 48u))); // lq $s7, 48($sp)
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, uint.CreateTruncating(ctx->GetU32(29) + 32u))); // ld $ra, 32($sp)
      ctx->SetS32(29, (int)(ctx->GetS32(29) + 176)); // addiu $sp, $sp, 176
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_003651E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3651E0u, ctx, ram))
            return;
      ctx->SetS32(8, 4849664); // lui $t0, 74
      ctx->SetS32(29, (int)(ctx->GetS32(29) + -80)); // addiu $sp, $sp, -80
      // One reference to the shared record at 0x4A0000 - 2520 is taken, and its address is stored
      // at 0($sp). Every exit path gives it back.
      ctx->SetZ32(7, (uint)(Ps2Memory.Read16(ctx, ram, uint.CreateTruncating(ctx->GetU32(8) + 4294964776u)))); // lhu $a3, -2520($t0)
      ctx->SetS32(9, (int)((ulong)(ctx->GetS64(8) + -2520L))); // addiu $t1, $t0, -2520
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(16)); // sq $s0, 64($sp)
      ctx->SetS32(2, (int)(ctx->GetS32(7) + 1)); // addiu $v0, $a3, 1
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(17)); // sq $s1, 48($sp)
      Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU64(31)); // sd $ra, 32($sp)
      ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // daddu $s1, $a0, $zero
      Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU32(9)); // sw $t1, 0($sp)
      Ps2Memory.Write16(ctx, ram, uint.CreateTruncating(ctx->GetU32(8) + 4294964776u), (ushort)(ctx->GetU32(2))); // sh $v0, -2520($t0)
      // A zero halfword at offset 2 of the record reached through $a2 skips the lookup. The
      // routine then returns its first argument.
      ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(6))))); // lw $v1, 0($a2)
      ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, uint.CreateTruncating(ctx->GetU32(3) + 2u)))); // lhu $v0, 2($v1)
      bool bcond20 = ctx->GetU64(2) != ctx->GetU64(0);
      ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0))); // daddu $s0, $a1, $zero
      if (!bcond20) {
        ctx->SetU64(2, (ulong)(ctx->GetU64(7) & 65535UL)); // andi $v0, $a3, 65535
        bool bcond21 = ctx->GetU64(2) != ctx->GetU64(0);
        // The pre-increment count is written back instead of decrementing, which undoes the
        // reference taken above. For example, a count of 0 goes to 1 and back to 0, and the zero
        // triggers the release.
        Ps2Memory.Write16(ctx, ram, uint.CreateTruncating(ctx->GetU32(8) + 4294964776u), (ushort)(ctx->GetU32(7))); // sh $a3, -2520($t0)
        if (!bcond21) {
          ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, uint.CreateTruncating(ctx->GetU32(9) + 4u)))); // lhu $a2, 4($t1)
          ctx->SetS32(2, 5439488); // lui $v0, 83
          ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(2) + 4294940952u)))); // lw $a0, -26344($v0)
          ctx->SetU64(5, (ulong)(ctx->GetU64(9) + ctx->GetU64(0))); // daddu $a1, $t1, $zero
          ctx->SetU64(31, 3560000ul);
          ctx->SetS32(6, (int)(ctx->GetS32(6) + 9)); // addiu $a2, $a2, 9
          sub_003AD7F8(ctx, ram);
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // daddu $v0, $s1, $zero
      } else {
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // daddu $a0, $s1, $zero
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $a1, $s0, $zero
        // sub_00365310 receives the addresses of 16($sp) and 0($sp). The word it leaves at 16($sp)
        // decides whether a lookup follows.
        ctx->SetS32(7, (int)((ulong)(ctx->GetS64(29) + 16L))); // addiu $a3, $sp, 16
        ctx->SetU64(31, 3560028ul);
        ctx->SetU64(8, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $t0, $sp, $zero
        sub_00365310(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(29) + 16u)))); // lw $a0, 16($sp)
        bool bcond26 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $a2, $s0, $zero
        // This marks that the success path already gave back the reference, so the decrement below
        // runs exactly once on every path.
        bool released = false;
        if (!bcond26) {
          ctx->SetU64(31, 3560048ul);
          ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $a1, $sp, $zero
          sub_003ABD48(ctx, ram);
          ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $s0, $v0, $zero
          bool bcond28 = ctx->GetU64(16) == ctx->GetU64(0);
          ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(29))))); // lw $a1, 0($sp)
          if (!bcond28) {
            // The word at offset 8 of the result leads to a table. The signed halfword at 40 is
            // added to the result before the call through the word at 44; for example, an offset
            // of -8 calls with the result's address minus 8.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(16) + 8u)))); // lw $v1, 8($s0)
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, uint.CreateTruncating(ctx->GetU32(3) + 40u)))); // lh $a0, 40($v1)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(3) + 44u)))); // lw $v0, 44($v1)
            uint t13 = ctx->GetU32(2);
            ctx->SetU64(31, 3560080ul);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4))); // addu $a0, $s0, $a0
            RuntimeDispatcher.CallIndirect(t13, ctx, ram); // jalr $v0
            bool bcond32 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(29))))); // lw $a1, 0($sp)
            // Only a nonzero return from that call keeps the lookup result as the return value.
            // Every other path returns zero.
            if (!bcond32) {
              ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, uint.CreateTruncating(ctx->GetU32(5))))); // lhu $v0, 0($a1)
              ctx->SetS32(2, (int)(ctx->GetS32(2) + -1)); // addiu $v0, $v0, -1
              ctx->SetU64(3, (ulong)(ctx->GetU64(2) & 65535UL)); // andi $v1, $v0, 65535
              bool bcond33 = ctx->GetU64(3) != ctx->GetU64(0);
              Ps2Memory.Write16(ctx, ram, uint.CreateTruncating(ctx->GetU32(5)), (ushort)(ctx->GetU32(2))); // sh $v0, 0($a1)
              if (!bcond33) {
                ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, uint.CreateTruncating(ctx->GetU32(5) + 4u)))); // lhu $a2, 4($a1)
                ctx->SetS32(2, 5439488); // lui $v0, 83
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(2) + 4294940952u)))); // lw $a0, -26344($v0)
                ctx->SetU64(31, 3560128ul);
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9)); // addiu $a2, $a2, 9
                sub_003AD7F8(ctx, ram);
              }
              ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $v0, $s0, $zero
              released = true;
            }
          }
        }
        if (!released) {
          // 0($sp) is reread because its address was passed to sub_00365310 and sub_003ABD48.
          ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(29))))); // lw $a1, 0($sp)
          ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, uint.CreateTruncating(ctx->GetU32(5))))); // lhu $v0, 0($a1)
          ctx->SetS32(2, (int)(ctx->GetS32(2) + -1)); // addiu $v0, $v0, -1
          ctx->SetU64(3, (ulong)(ctx->GetU64(2) & 65535UL)); // andi $v1, $v0, 65535
          bool bcond38 = ctx->GetU64(3) != ctx->GetU64(0);
          Ps2Memory.Write16(ctx, ram, uint.CreateTruncating(ctx->GetU32(5)), (ushort)(ctx->GetU32(2))); // sh $v0, 0($a1)
          if (!bcond38) {
            ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, uint.CreateTruncating(ctx->GetU32(5) + 4u)))); // lhu $a2, 4($a1)
            ctx->SetS32(2, 5439488); // lui $v0, 83
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, uint.CreateTruncating(ctx->GetU32(2) + 4294940952u)))); // lw $a0, -26344($v0)
            ctx->SetU64(31, 3560180ul);
            ctx->SetS32(6, (int)(ctx->GetS32(6) + 9)); // addiu $a2, $a2, 9
            sub_003AD7F8(ctx, ram);
          }
          ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $v0, $zero, $zero
        }
      }
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, uint.CreateTruncating(ctx->GetU32(29) + 64u))); // lq $s0, 64($sp)
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, uint.CreateTruncating(ctx->GetU32(29) + 48u))); // lq $s1, 48($sp)
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, uint.CreateTruncating(ctx->GetU32(29) + 32u))); // ld $ra, 32($sp)
      ctx->SetS32(29, (int)(ctx->GetS32(29) + 80)); // addiu $sp, $sp, 80
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }
}
