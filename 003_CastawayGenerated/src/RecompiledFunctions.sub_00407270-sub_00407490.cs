using Castaway.Core;
namespace Castaway.Generated {
  public static partial class RecompiledFunctions {
    /// <summary>Source: .elf 00407270</summary>
    public static unsafe void sub_00407270(CpuContext* ctx, byte* ram) {
      if (RuntimeDispatcher.CheckEntry(0x407270u, ctx, ram)) return;
      // 144-byte frame: $ra at 0, $s7..$s0 at 16..128. The restores below must use the same
      // offsets and the final add must be 144.
      ctx->SetS32(29, (int)ctx->GetS32(29) + -144 /*0xFFFFFF70*/);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));  // sq        $s1,112($sp)
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));  // sq        $s2,96($sp)
      // $s1 = base object, $s2 = count, $s4..$s7 = $a2, $a3, $t0, $t1, and $s3 = $t2. Each pointer
      // register is later overwritten by the result of sub_00409550 for it.
      ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));  // or        $s1,$a0,$zero
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));  // sq        $s3,80($sp)
      ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));  // or        $s2,$a1,$zero
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));  // sq        $s4,64($sp)
      ctx->SetU64(19, (ctx->GetU64(10) + ctx->GetU64(0)));  // or        $s3,$t2,$zero
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));  // sq        $s5,48($sp)
      ctx->SetU64(20, (ctx->GetU64(6) + ctx->GetU64(0)));  // or        $s4,$a2,$zero
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));  // sq        $s6,32($sp)
      ctx->SetU64(21, (ctx->GetU64(7) + ctx->GetU64(0)));  // or        $s5,$a3,$zero
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));  // sq        $s7,16($sp)
      ctx->SetU64(22, (ctx->GetU64(8) + ctx->GetU64(0)));  // or        $s6,$t0,$zero
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));  // sq        $s0,128($sp)
      ctx->SetU64(23, (ctx->GetU64(9) + ctx->GetU64(0)));  // or        $s7,$t1,$zero
      // A zero count skips every call and the entry, so word 84 is not changed and only the frame
      // is built and torn down.
      bool branch1 = (ctx->GetU64(18) == ctx->GetU64(0));  // beq       $s2,$zero,0x407394
      // Stays outside the if because it is the beq delay slot. The $ra restore at the end reads
      // this slot on both paths.
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));  // sd        $ra,0($sp)
      if (!branch1) {
        ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));  // or         $a1,$s4,$zero
        // Size arguments are count × 16, count × 8, then count × 4 for the last three; count 3
        // gives 48, 24, 12, 12, 12.
        ctx->SetS32(6, (int)ctx->GetU32(18) << 4);  // sll       $a2,$s2,4
        ctx->SetU64(31, 0x4072C8u);  // jal       0x409550
        // Runs in the jal delay slot, before sub_00409550. $s0 keeps count × 4 across the calls,
        // so the last three size arguments reuse it; count 3 gives 12.
        ctx->SetS32(16, (int)ctx->GetU32(18) << 2);  // sll       $s0,$s2,2
        sub_00409550(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));  // or         $a1,$s5,$zero
        ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));  // or         $s4,$v0,$zero
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or         $a0,$s1,$zero
        ctx->SetU64(31, 0x4072DCu);  // jal       0x409550
        ctx->SetS32(6, (int)ctx->GetU32(18) << 3);  // sll       $a2,$s2,3
        sub_00409550(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));  // or         $a1,$s6,$zero
        ctx->SetU64(21, (ctx->GetU64(2) + ctx->GetU64(0)));  // or         $s5,$v0,$zero
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or         $a0,$s1,$zero
        ctx->SetU64(31, 0x4072F0u);  // jal       0x409550
        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));  // or         $a2,$s0,$zero
        sub_00409550(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0)));  // or         $a1,$s7,$zero
        ctx->SetU64(22, (ctx->GetU64(2) + ctx->GetU64(0)));  // or         $s6,$v0,$zero
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or         $a0,$s1,$zero
        ctx->SetU64(31, 0x407304u);  // jal       0x409550
        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));  // or         $a2,$s0,$zero
        sub_00409550(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));  // or         $a1,$s3,$zero
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));  // or         $a0,$s1,$zero
        ctx->SetU64(23, (ctx->GetU64(2) + ctx->GetU64(0)));  // or         $s7,$v0,$zero
        ctx->SetU64(31, 0x407318u);  // jal       0x409550
        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));  // or         $a2,$s0,$zero
        sub_00409550(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));  // lw        $v1,96($s1)
        ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));  // or         $s3,$v0,$zero
        ctx->SetS32(5, 2);  // addiu     $a1,$zero,0x2
        ctx->SetS32(6, 6);  // addiu     $a2,$zero,0x6
        // Word 96 of $s1 points at a table of pairs: a signed halfword and a function address at
        // 704/708, 712/716 and 720/724. The halfword is sign-extended and added to $s1 to form
        // $a0, so negative adjustments work.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 712u));  // lh        $a0,712($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 716u));  // lw        $v0,716($v1)
        uint address1 = ctx->GetU32(2);  // jalr      $v0
        ctx->SetU64(31, 0x407338u);
        // This runs after $ra is set but must stay before CallIndirect, or the callee receives the
        // unadjusted halfword in $a0.
        ctx->SetS32(4, (int)ctx->GetS32(17) + (int)ctx->GetS32(4));  // addu      $a0,$s1,$a0
        RuntimeDispatcher.CallIndirect(address1, ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));  // lw        $a0,0($s1)
        // $a1 = 4 is the argument to the call through 708; $a0 is set below.
        ctx->SetS32(5, 4);  // addiu     $a1,$zero,0x4
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u));  // lw        $v0,84($a0)
        // Word 84 of the object at word 0 of $s1 grows by the count with 32-bit wraparound; 40
        // plus count 3 gives 43.
        ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(18));  // addu      $v0,$v0,$s2
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 84u, ctx->GetU32(2));  // sw        $v0,84($a0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));  // lw        $v1,96($s1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 704u));  // lh        $a0,704($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 708u));  // lw        $v0,708($v1)
        uint address2 = ctx->GetU32(2);  // jalr      $v0
        ctx->SetU64(31, 0x407360u);
        ctx->SetS32(4, (int)ctx->GetS32(17) + (int)ctx->GetS32(4));  // addu      $a0,$s1,$a0
        RuntimeDispatcher.CallIndirect(address2, ctx, ram);
        // $v0 from the call through 708 is the entry. Byte 0 gets 50, word 4 the count, and words
        // 8–20 the buffers made from $a2, $a3, $t0 and $t1. Word 24 gets the buffer made from $t2.
        ctx->SetS32(3, 50 /*0x32*/);  // addiu     $v1,$zero,0x32
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(19));  // sw        $s3,24($v0)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));  // sb        $v1,0($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(18));  // sw        $s2,4($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(20));  // sw        $s4,8($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(21));  // sw        $s5,12($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(22));  // sw        $s6,16($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetU32(23));  // sw        $s7,20($v0)
        // Word 96 is read again because $v1 now holds the type code and the earlier calls may have
        // changed other temporaries.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));  // lw        $v0,96($s1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 720u));  // lh        $a0,720($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 724u));  // lw        $v1,724($v0)
        uint address3 = ctx->GetU32(3);  // jalr      $v1
        ctx->SetU64(31, 0x407394u);
        ctx->SetS32(4, (int)ctx->GetS32(17) + (int)ctx->GetS32(4));  // addu      $a0,$s1,$a0
        RuntimeDispatcher.CallIndirect(address3, ctx, ram);
      }
      // Offsets mirror the saves above, so each callee-saved register gets back its value from
      // entry.
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));  // lq        $s0,128($sp)
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));  // lq        $s1,112($sp)
      ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));  // lq        $s2,96($sp)
      ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));  // lq        $s3,80($sp)
      ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));  // lq        $s4,64($sp)
      ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));  // lq        $s5,48($sp)
      ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  // lq        $s6,32($sp)
      ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  // lq        $s7,16($sp)
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));  // ld        $ra,0($sp)
      ctx->SetS32(29, (int)ctx->GetS32(29) + 144);  // addiu     $sp,$sp,0x90
      RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));  // jr        $ra
    }
    /// <summary>Source: .elf 004073C0</summary>
    public static unsafe void sub_004073C0(CpuContext* ctx, byte* ram) {
      if (RuntimeDispatcher.CheckEntry(0x4073C0u, ctx, ram)) return;
      RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));  // jr        $ra
    }
    /// <summary>Source: .elf 004073C8</summary>
    public static unsafe void sub_004073C8(CpuContext* ctx, byte* ram) {
      if (RuntimeDispatcher.CheckEntry(0x4073C8u, ctx, ram)) return;
      // The only effect is $v0 = 0; no memory or other register changes.
      ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));  // or         $v0,$zero,$zero
      RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));  // jr        $ra
    }
    /// <summary>Source: .elf 004073D0</summary>
    public static unsafe void sub_004073D0(CpuContext* ctx, byte* ram) {
      if (RuntimeDispatcher.CheckEntry(0x4073D0u, ctx, ram)) return;
      RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));  // jr        $ra
    }
    /// <summary>Source: .elf 004073D8</summary>
    public static unsafe void sub_004073D8(CpuContext* ctx, byte* ram) {
      if (RuntimeDispatcher.CheckEntry(0x4073D8u, ctx, ram)) return;
      // 64-byte frame: $ra at 0, $s2 at 16, $s1 at 32, $s0 at 48.
      ctx->SetS32(29, (int)ctx->GetS32(29) + -64 /*0xFFFFFFC0*/);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));  // sq        $s0,48($sp)
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));  // sq        $s1,32($sp)
      ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));  // or        $s0,$a0,$zero
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));  // sq        $s2,16($sp)
      // $s1 takes $a2, the source, and $s2 takes $a1, the count; the register order does not match
      // the argument order.
      ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));  // or        $s1,$a2,$zero
      ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));  // or        $s2,$a1,$zero
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));  // sd        $ra,0($sp)
      bool branch1 = (ctx->GetU64(18) == ctx->GetU64(0));  // beq       $s2,$zero,0x407478
      if (!branch1) {
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));  // or         $a1,$s1,$zero
        ctx->SetU64(31, 0x407408u);  // jal       0x409550
        // Delay slot, so the size count × 64 is in $a2 when sub_00409550 runs; count 2 gives 128.
        // Its result replaces $s1 and becomes word 4 of the entry.
        ctx->SetS32(6, (int)ctx->GetU32(18) << 6);  // sll       $a2,$s2,6
        sub_00409550(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));  // lw        $v1,96($s0)
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));  // or         $s1,$v0,$zero
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));  // or         $a1,$zero,$zero
        ctx->SetS32(6, 12);  // addiu     $a2,$zero,0xC
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 712u));  // lh        $a0,712($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 716u));  // lw        $v0,716($v1)
        uint address4 = ctx->GetU32(2);  // jalr      $v0
        ctx->SetU64(31, 0x407428u);
        ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));  // addu      $a0,$s0,$a0
        RuntimeDispatcher.CallIndirect(address4, ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw        $a0,0($s0)
        // Here word 84 grows by twice the count; count 5 adds 10.
        ctx->SetS32(3, (int)ctx->GetU32(18) << 1);  // sll       $v1,$s2,1
        ctx->SetS32(5, 1);  // addiu     $a1,$zero,0x1
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u));  // lw        $v0,84($a0)
        ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(3));  // addu      $v0,$v0,$v1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 84u, ctx->GetU32(2));  // sw        $v0,84($a0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));  // lw        $v1,96($s0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 704u));  // lh        $a0,704($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 708u));  // lw        $v0,708($v1)
        uint address5 = ctx->GetU32(2);  // jalr      $v0
        ctx->SetU64(31, 0x407454u);
        ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));  // addu      $a0,$s0,$a0
        RuntimeDispatcher.CallIndirect(address5, ctx, ram);
        // Entry layout: byte 0 = 60, halfword 2 = count, word 4 = buffer from sub_00409550.
        ctx->SetS32(3, 60 /*0x3C*/);  // addiu     $v1,$zero,0x3C
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(17));  // sw        $s1,4($v0)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));  // sb        $v1,0($v0)
        // Only the low 16 bits of the count land in halfword 2; count 70000 is stored as 4464. The
        // size and word 84 use the full count.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 2u, (ushort)ctx->GetU32(18));  // sh        $s2,2($v0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));  // lw        $v0,96($s0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 720u));  // lh        $a0,720($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 724u));  // lw        $v1,724($v0)
        uint address6 = ctx->GetU32(3);  // jalr      $v1
        ctx->SetU64(31, 0x407478u);
        ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));  // addu      $a0,$s0,$a0
        RuntimeDispatcher.CallIndirect(address6, ctx, ram);
      }
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));  // lq        $s0,48($sp)
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  // lq        $s1,32($sp)
      ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  // lq        $s2,16($sp)
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));  // ld        $ra,0($sp)
      ctx->SetS32(29, (int)ctx->GetS32(29) + 64);  // addiu     $sp,$sp,0x40
      RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));  // jr        $ra
    }
    /// <summary>Source: .elf 00407490</summary>
    public static unsafe void sub_00407490(CpuContext* ctx, byte* ram) {
      if (RuntimeDispatcher.CheckEntry(0x407490u, ctx, ram)) return;
      // 80-byte frame: $ra at 0, $s3..$s0 at 16..64. The final add must match.
      ctx->SetS32(29, (int)ctx->GetS32(29) + -80 /*0xFFFFFFB0*/);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));  // sq        $s1,48($sp)
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));  // sq        $s0,64($sp)
      ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));  // or        $s1,$a1,$zero
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));  // sq        $s2,32($sp)
      ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));  // or        $s0,$a0,$zero
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));  // sq        $s3,16($sp)
      ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));  // or        $s2,$a2,$zero
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));  // sd        $ra,0($sp)
      ctx->SetU64(19, (ctx->GetU64(7) + ctx->GetU64(0)));  // or        $s3,$a3,$zero
      bool branch1 = (ctx->GetU64(17) == ctx->GetU64(0));  // beq       $s1,$zero,0x407578
      // Runs as the beq delay slot, so $a1 takes $t0 even when the count is zero. It is the source
      // argument for sub_00409550, whose $a0 is still the caller's $a0.
      ctx->SetU64(5, (ctx->GetU64(8) + ctx->GetU64(0)));  // or         $a1,$t0,$zero
      if (!branch1) {
        ctx->SetU64(31, 0x4074C8u);  // jal       0x409550
        // Size is count × 32; count 4 gives 128.
        ctx->SetS32(6, (int)ctx->GetU32(17) << 5);  // sll       $a2,$s1,5
        sub_00409550(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));  // lw        $v1,96($s0)
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));  // or         $a1,$zero,$zero
        ctx->SetS32(6, 13);  // addiu     $a2,$zero,0xD
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 712u));  // lh        $a0,712($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 716u));  // lw        $v0,716($v1)
        uint address7 = ctx->GetU32(2);  // jalr      $v0
        ctx->SetU64(31, 0x4074E4u);
        ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));  // addu      $a0,$s0,$a0
        RuntimeDispatcher.CallIndirect(address7, ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw        $a0,0($s0)
        // Word 84 grows by twice the count, as in sub_004073D8.
        ctx->SetS32(3, (int)ctx->GetU32(17) << 1);  // sll       $v1,$s1,1
        ctx->SetS32(5, 5);  // addiu     $a1,$zero,0x5
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u));  // lw        $v0,84($a0)
        ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(3));  // addu      $v0,$v0,$v1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 84u, ctx->GetU32(2));  // sw        $v0,84($a0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));  // lw        $v1,96($s0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 704u));  // lh        $a0,704($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 708u));  // lw        $v0,708($v1)
        uint address8 = ctx->GetU32(2);  // jalr      $v0
        ctx->SetU64(31, 0x407510u);
        ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));  // addu      $a0,$s0,$a0
        RuntimeDispatcher.CallIndirect(address8, ctx, ram);
        // Entry byte 0 = 62 and word 4 = count, followed by the two 16-byte groups below.
        ctx->SetS32(3, 62 /*0x3E*/);  // addiu     $v1,$zero,0x3E
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(17));  // sw        $s1,4($v0)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));  // sb        $v1,0($v0)
        // $a0 and $v1 address entry+8 and entry+24. The first word of each group is stored through
        // $v0, and the other three through these bases.
        ctx->SetS32(4, (int)ctx->GetS32(2) + 8 /*0x08*/);  // addiu     $a0,$v0,0x8
        ctx->SetS32(3, (int)ctx->GetS32(2) + 24 /*0x18*/);  // addiu     $v1,$v0,0x18
        // lwc1/swc1 move raw 32-bit patterns, so each group is a plain 16-byte copy with no float
        // conversion. The copy from $s2 lands at entry+8..+23 and the one from $s3 at
        // entry+24..+39.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));  // lwc1      $f0,0($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));  // swc1      $f0,8($v0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));  // lwc1      $f1,4($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(1));  // swc1      $f1,4($a0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));  // lwc1      $f0,8($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(0));  // swc1      $f0,8($a0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));  // lwc1      $f1,12($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetFpuBits(1));  // swc1      $f1,12($a0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));  // lwc1      $f0,0($s3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetFpuBits(0));  // swc1      $f0,24($v0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));  // lwc1      $f1,4($s3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(1));  // swc1      $f1,4($v1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));  // lwc1      $f0,8($s3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(0));  // swc1      $f0,8($v1)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));  // lwc1      $f1,12($s3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(1));  // swc1      $f1,12($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));  // lw        $v0,96($s0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 720u));  // lh        $a0,720($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 724u));  // lw        $v1,724($v0)
        uint address9 = ctx->GetU32(3);  // jalr      $v1
        ctx->SetU64(31, 0x407578u);
        ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));  // addu      $a0,$s0,$a0
        RuntimeDispatcher.CallIndirect(address9, ctx, ram);
      }
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));  // lq        $s0,64($sp)
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));  // lq        $s1,48($sp)
      ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  // lq        $s2,32($sp)
      ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  // lq        $s3,16($sp)
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));  // ld        $ra,0($sp)
      ctx->SetS32(29, (int)ctx->GetS32(29) + 80);  // addiu     $sp,$sp,0x50
      RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));  // jr        $ra
    }
  }
}
