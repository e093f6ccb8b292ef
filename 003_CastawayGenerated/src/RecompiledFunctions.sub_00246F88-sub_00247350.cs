using Castaway.Core;
namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        /// <summary>
        /// Takes a record in $a0 and a float in $f12 and clears the record's word at 4. Calls
        /// sub_004315C8, then a routine from a table reached through the word at 0x4a0670. Makes a
        /// second table call only when the record's word at 8 is zero afterwards.
        /// </summary>
        public static unsafe void sub_00246F88(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x246f88, ctx, ram)) return; // -> label_0x00246f88
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xffffff80));         // addiu $sp, $sp, -0x80
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));                       // daddu $a2, $zero, $zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040, ctx->GetVec(18));// sq $s2, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030, ctx->GetVec(19));// sq $s3, 0x30($sp)
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));                      // daddu $s2, $a0, $zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050, ctx->GetVec(17));// sq $s1, 0x50($sp)
            ctx->SetS32(19, 0x004a0000);                                           // lui $s3, 0x4a
            // $f20 is saved and then loaded with $f12 so the float argument outlives the calls
            // below.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000070, ctx->GetFpuBits(20));// swc1 $f20, 0x70($sp)
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                      // daddu $a0, $sp, $zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000060, ctx->GetVec(16));// sq $s0, 0x60($sp)
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));                              // mov.s $f20, $f12
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetU64(31));// sd $ra, 0x20($sp)
            // Cleared before the first call; only the word at 8 is tested afterwards.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x00000004, ctx->GetU32(0));// sw $zero, 4($s2)
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + unchecked((uint)0x00000670)));// lw $s1, 0x670($s3)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));     // lw $s0, 0($s1)
            // The table's entry at 0x40 holds a signed 16-bit offset added to the object pointer.
            // The word at 0x44 is the routine called with that adjusted pointer; the second call
            // uses the pair at 0x70/0x74 the same way.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x00000040));// lh $v0, 0x40($s0)
            ctx->SetS32(16, ctx->GetS32(16) + 0x00000040);                         // addiu $s0, $s0, 0x40
            ctx->SetU64(31, 0x00246fd4);
            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));                     // addu $s1, $s1, $v0
            // Called with $a0 = the stack buffer at 0($sp) and $a2 = 0, set at entry; $a1 passes
            // through from the caller.
            sub_004315C8(ctx, ram);                    // jal 0x4315c8
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004));// lw $v1, 4($s0)
            // In the jalr block below, the target is read before the delay-slot instruction runs,
            // matching the hardware order. The stack buffer goes in $a1.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));                      // daddu $a0, $s1, $zero
            { uint target = ctx->GetU32(3); ctx->SetU64(31, 0x00246fe4);/* delay slot */ ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));                      // daddu $a1, $sp, $zero
                RuntimeDispatcher.CallIndirect(target, ctx, ram); }                              // jalr $v1
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000008));// lw $v0, 8($s2)
            bool taken = ctx->GetU64(2) != ctx->GetU64(0);                         // bnez $v0
            // The delay-slot load restores $s0 on both paths; the path that makes the second call
            // loads it again after that call.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060)); // dslot
            if (!taken) {
                ctx->SetS32(2, 0x00510000);                                            // lui $v0, 0x51
                // Reloaded rather than reused, since $a2 does not survive the calls.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + unchecked((uint)0x00000670)));// lw $a2, 0x670($s3)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)0x00004f28)));// lw $v1, 0x4f28($v0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));       // lw $a1, 0($a2)
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0x00000021));// lb $v0, 0x21($v1)
                // The lui/ori pair builds a 32-bit float bit pattern. It moves raw into $f0
                // without conversion, unlike $f12 below, which is converted from an integer.
                ctx->SetS32(1, 0x3dcc0000);                                            // lui $at, 0x3dcc
                ctx->SetU64(1, ctx->GetU64(1) | 0x0000cccd);                           // ori $at, $at, 0xcccd
                ctx->SetFpuBits(0, ctx->GetU32(1));                                    // mtc1 $at, $f0
                ctx->SetFpuBits(12, ctx->GetU32(2));                                   // mtc1 $v0, $f12
                ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));              // cvt.s.w $f12, $f12
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x00000070));// lh $a0, 0x70($a1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000074));// lw $v0, 0x74($a1)
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));                       // addu $a0, $a2, $a0
                // $f12 = $f20 * (float)(signed byte at 0x21 of the object read from 0x514f28) *
                // $f0. The second multiply runs in the delay slot below, before the call. Example:
                // byte 3 and $f20 = 2.0 give 6.0 * $f0.
                ctx->F[12] = Ps2Float.Mul(ctx->F[20], ctx->F[12]);// mul.s $f12, $f20, $f12
                { uint target = ctx->GetU32(2); ctx->SetU64(31, 0x00247034);/* delay slot */ ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);// mul.s $f12, $f12, $f0
                    RuntimeDispatcher.CallIndirect(target, ctx, ram); }                              // jalr $v0
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060));// lq $s0, 0x60($sp)
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050));// lq $s1, 0x50($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040));// lq $s2, 0x40($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030));// lq $s3, 0x30($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000020));// ld $ra, 0x20($sp)
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000070));// lwc1 $f20, 0x70($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 0x00000080);                         // addiu $sp, $sp, 0x80
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                                 // jr $ra
        }
        /// <summary>
        /// Fills the record in $a0 from the words at 0x49249c and 0x4924a0: [0] = first, [4] =
        /// second, [8] = second / first, [0xc] and [0x10] = 0. Returns the record in $v0.
        /// </summary>
        public static unsafe void sub_00247058(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x247058, ctx, ram)) return; // -> label_0x00247058
            ctx->SetS32(2, 0x00490000);                                            // lui $v0, 0x49
            ctx->SetS32(6, 0x00490000);                                            // lui $a2, 0x49
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)0x0000249c)));// lw $a1, 0x249c($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + unchecked((uint)0x000024a0)));// lw $v1, 0x24a0($a2)
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));                       // daddu $v0, $a0, $zero
            // The division below is signed and truncates toward zero: 10 / 4 stores 2 and -10 / 4
            // stores -2.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));           // sw $a1, 0($a0)
            { int num = ctx->GetS32(3); int den = ctx->GetS32(5); if (den == 0) { ctx->LO = (ulong)((ulong)(ulong)(long)(num < 0 ? 1L : -1L)); ctx->HI = (ulong)((ulong)(ulong)(long)num); } else if (num == int.MinValue && den == -1) { ctx->LO = (ulong)((ulong)(ulong)0xFFFFFFFF80000000ul); ctx->HI = 0UL; } else { ctx->LO = (ulong)((ulong)(ulong)(long)(num / den)); ctx->HI = (ulong)((ulong)(ulong)(long)(num % den)); } } // div
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000004, ctx->GetU32(3));// sw $v1, 4($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000008, ctx->GetU32(0));// sw $zero, 8($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0000000c, ctx->GetU32(0));// sw $zero, 0xc($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000010, ctx->GetU32(0));// sw $zero, 0x10($a0)
            // The zero-divisor trap fires only after [0] through [0x10] are written, with [8]
            // still zero.
            if (ctx->GetU64(5) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);  // teq $a1, $zero, 7
            ctx->SetU64(6, ctx->LO);                                               // mflo $a2
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000008, ctx->GetU32(6));// sw $a2, 8($a0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                                 // jr $ra
        }
        /// <summary>
        /// Takes an object in $a0 and flags in $a1. Releases the element array whose pointer sits
        /// at [0xc] and clears that pointer. It then passes the object itself to sub_003C0480 when
        /// flag bit 0 is set.
        /// </summary>
        public static unsafe void sub_00247098(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x247098, ctx, ram)) return; // -> label_0x00247098
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xffffffc0));         // addiu $sp, $sp, -0x40
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetVec(17));// sq $s1, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetVec(18));// sq $s2, 0x10($sp)
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));                      // daddu $s1, $a0, $zero
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030, ctx->GetVec(16));// sq $s0, 0x30($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU64(31));// sd $ra, 0($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000000c));// lw $v1, 0xc($s1)
            bool isEmpty = ctx->GetU64(3) == ctx->GetU64(0);                       // beqz $v1
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));                      // dslot, daddu $s2, $a1, $zero
            if (!isEmpty) {
                // The element count is the word 16 bytes before the first element, and elements
                // are 16 bytes. Example: an array at 0x1000 with count 3 ends at 0x1030. The walk
                // visits 0x1020, 0x1010 and 0x1000, then 0xff0 goes to sub_003C0540.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)0xfffffff0)));// lw $v0, -0x10($v1)
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 4));                            // sll $v0, $v0, 4
                ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));                      // addu $s0, $v1, $v0
                // A zero count skips the walk, but the block and its header are still passed on
                // below.
                if (ctx->GetU64(3) == ctx->GetU64(16)) {                               // beq $v1, $s0
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000000c));// lw $a0, 0xc($s1)
                } else {
                    // Walks from the last element back to the first.
                    ctx->SetS32(16, ctx->GetS32(16) + unchecked((int)0xfffffff0));         // addiu $s0, $s0, -0x10
                    bool more;
                    do {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004));// lw $a0, 4($s0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $v1, 0($s0)
                        // Unsigned compare of the element's words at 0 and 4. When the start is
                        // below the end, $v1 steps in 4-byte units until it reaches the end, with
                        // no other effect.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu $v0, $v1, $a0
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $a0, 0($s0)
                        } else {
                            ctx->SetS32(3, ctx->GetS32(3) + 0x00000004); // addiu $v1, $v1, 4
                            while (true) {
                                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu $v0, $v1, $a0
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetS32(3, ctx->GetS32(3) + 0x00000004); // addiu $v1, $v1, 4
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $a0, 0($s0)
                        }
                        // A zero word at 0 is not passed to sub_003C0540.
                        if (ctx->GetU64(4) == ctx->GetU64(0)) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000000c)); // lw $v0, 0xc($s1)
                        } else {
                            ctx->SetU64(31, 0x0024711c);
                            sub_003C0540(ctx, ram);                // jal 0x3c0540
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000000c)); // lw $v0, 0xc($s1)
                        }
                        // Compares against the element just handled, before the delay-slot
                        // decrement, so the element at [0xc] is handled last. [0xc] is reread
                        // because $v0 does not survive the call.
                        more = ctx->GetU64(2) != ctx->GetU64(16);                      // bne $v0, $s0
                        ctx->SetS32(16, ctx->GetS32(16) + unchecked((int)0xfffffff0)); // dslot, addiu $s0, $s0, -0x10
                    } while (more);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000000c));// lw $a0, 0xc($s1)
                }
                ctx->SetU64(31, 0x00247134);
                // The block starts 16 bytes before the first element, at the count word, so that
                // address is what sub_003C0540 receives.
                ctx->SetS32(4, ctx->GetS32(4) + unchecked((int)0xfffffff0));           // addiu $a0, $a0, -0x10
                sub_003C0540(ctx, ram);                    // jal 0x3c0540
                // Cleared after release, so a later call finds [0xc] zero and skips the array.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0000000c, ctx->GetU32(0));// sw $zero, 0xc($s1)
            }
            // $a1 was kept in $s2 because it must survive the calls above.
            ctx->SetU64(2, ctx->GetU64(18) & 0x00000001);                          // andi $v0, $s2, 1
            bool keep = ctx->GetU64(2) == ctx->GetU64(0);                          // beqz $v0
            // The delay-slot load restores $s0 on both paths; the path that makes the call loads
            // it again afterwards.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030));// lq $s0, 0x30($sp)
            if (!keep) {
                ctx->SetU64(31, 0x0024714c);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));                      // daddu $a0, $s1, $zero
                sub_003C0480(ctx, ram);                    // jal 0x3c0480
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030));// lq $s0, 0x30($sp)
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020));// lq $s1, 0x20($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010));// lq $s2, 0x10($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000));// ld $ra, 0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 0x00000040);                         // addiu $sp, $sp, 0x40
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                                 // jr $ra
        }
        /// <summary>
        /// Tests the point whose x and y are the words at 0 and 4 of $a1 against the grid in $a0.
        /// Returns 1 in $v0 for a negative coordinate, for a cell index not below [8]*[8], or for a
        /// rectangle hit. Returns 0 for an empty cell or no hit.
        /// </summary>
        public static unsafe void sub_00247168(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x247168, ctx, ram)) return; // -> label_0x00247168
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));       // lw $a3, 0($a1)
            ctx->SetU64(11, ctx->GetU64(4) + ctx->GetU64(0));                      // daddu $t3, $a0, $zero
            bool negativeX = ctx->GetS64(7) < 0L;
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000004));// lw $t1, 4($a1)
            // Negative coordinates return 1 before any division, so the divisions below see
            // non-negative dividends and truncation equals flooring.
            if (!negativeX && !(ctx->GetS64(9) < 0L)) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));      // lw $v1, 0($t3)
                { int num = ctx->GetS32(7); int den = ctx->GetS32(3); if (den == 0) { ctx->LO = (ulong)((ulong)(ulong)(long)(num < 0 ? 1L : -1L)); ctx->HI = (ulong)((ulong)(ulong)(long)num); } else if (num == int.MinValue && den == -1) { ctx->LO = (ulong)((ulong)(ulong)0xFFFFFFFF80000000ul); ctx->HI = 0UL; } else { ctx->LO = (ulong)((ulong)(ulong)(long)(num / den)); ctx->HI = (ulong)((ulong)(ulong)(long)(num % den)); } } // div
                // The trap check follows the division, as on the hardware. The emulated div does
                // not throw on a zero divisor, so a zero cell size is reported here.
                if (ctx->GetU64(3) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);  // teq $v1, $zero, 7
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 0x00000008));// lw $v0, 8($t3)
                ctx->SetU64(4, ctx->LO);                                               // mflo $a0
                { int num = ctx->GetS32(9); int den = ctx->GetS32(3); if (den == 0) { ctx->LO = (ulong)((ulong)(ulong)(long)(num < 0 ? 1L : -1L)); ctx->HI = (ulong)((ulong)(ulong)(long)num); } else if (num == int.MinValue && den == -1) { ctx->LO = (ulong)((ulong)(ulong)0xFFFFFFFF80000000ul); ctx->HI = 0UL; } else { ctx->LO = (ulong)((ulong)(ulong)(long)(num / den)); ctx->HI = (ulong)((ulong)(ulong)(long)(num % den)); } } // div
                ctx->SetU64(5, ctx->LO);                                               // mflo $a1
                { long r = (long)ctx->GetS32(4) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)r; ctx->HI = (ulong)(int)(r >> 32); ctx->SetS32(4, (int)r); } // mult
                { long r = (long)ctx->GetS32(2) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)r; ctx->HI = (ulong)(int)(r >> 32); ctx->SetS32(2, (int)r); } // mult
                // Above, the R5900 three-operand mult puts each product in its destination as well
                // as in LO/HI, so $a0 = (x/[0]) * [8] and $v0 = [8] * [8]. Example: [0] = 16, [8]
                // = 8 and point (40, 20) give 2*8 + 1 = 17, checked against 64.
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(5));                       // addu $v1, $a0, $a1
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0)); // slt $v0, $v1, $v0
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 0x0000000c));// lw $v0, 0xc($t3)
                    // Cells are 16 bytes each, at [0xc] + index*16, so index 17 sits at offset
                    // 0x110. A cell's words at 0 and 4 bound an array of 4-byte rectangle
                    // pointers.
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 4));                            // sll $v1, $v1, 4
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));                       // addu $v0, $v0, $v1
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004));// lw $a0, 4($v0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));      // lw $v1, 0($v0)
                    bool isEmpty = ctx->GetU64(3) == ctx->GetU64(4);                       // beq $v1, $a0
                    // The upper half is set ahead of the empty test, as the branch's delay slot.
                    // The full 0x7fffffff is needed only on the walk, where a rectangle hits only
                    // if its word at 0x10 equals it.
                    ctx->SetS32(6, 0x7fff0000);                                            // lui $a2, 0x7fff
                    if (!isEmpty) {
                        ctx->SetU64(6, ctx->GetU64(6) | 0x0000ffff);                           // ori $a2, $a2, 0xffff
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));       // lw $a1, 0($v1)
                        while (true) {
                            // A rectangle hits when [0] <= y < [8] and [4] <= x < [0xc], all
                            // signed and half-open, so y equal to [8] or x equal to [0xc] misses.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000008));// lw $v0, 8($a1)
                            ctx->SetU64(2, (ulong)(ctx->GetS64(9) < ctx->GetS64(2) ? 1 : 0)); // slt $v0, $t1, $v0
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                ctx->SetS32(3, ctx->GetS32(3) + 0x00000004); // addiu $v1, $v1, 4
                            } else {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));   // lw $v0, 0($a1)
                                ctx->SetU64(2, (ulong)(ctx->GetS64(9) < ctx->GetS64(2) ? 1 : 0)); // slt $v0, $t1, $v0
                                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                    ctx->SetS32(3, ctx->GetS32(3) + 0x00000004); // addiu $v1, $v1, 4
                                } else {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000004));// lw $v0, 4($a1)
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(7) < ctx->GetS64(2) ? 1 : 0)); // slt $v0, $a3, $v0
                                    bool outside = ctx->GetU64(2) != ctx->GetU64(0);
                                    // $v1 advances before the x test, so every miss path reaches
                                    // the end check with the next pointer; the hit return never
                                    // uses it.
                                    ctx->SetS32(3, ctx->GetS32(3) + 0x00000004); // dslot, addiu $v1, $v1, 4
                                    if (!outside) {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x0000000c));// lw $v0, 0xc($a1)
                                        ctx->SetU64(2, (ulong)(ctx->GetS64(7) < ctx->GetS64(2) ? 1 : 0)); // slt $v0, $a3, $v0
                                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000010));// lw $v0, 0x10($a1)
                                            if (ctx->GetU64(2) == ctx->GetU64(6)) {
                                                ctx->SetS32(2, 0x00000001);                                            // addiu $v0, $zero, 1
                                                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                                 // jr $ra
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            // The cursor is compared for equality with the end, so begin and end
                            // must differ by a multiple of 4.
                            if (ctx->GetU64(3) == ctx->GetU64(4)) break; // beq $v1, $a0
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));   // lw $a1, 0($v1)
                        }
                    }
                    // Reached for an empty cell, or when no rectangle passes all five tests.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                       // daddu $v0, $zero, $zero
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                                 // jr $ra
                    return;
                }
            }
            // A point outside the grid, from a negative coordinate or an index at or past [8]*[8],
            // reports 1, the same as a hit.
            ctx->SetS32(2, 0x00000001);                                            // addiu $v0, $zero, 1
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                                 // jr $ra
        }
        /// <summary>
        /// Stores an address in the object's first word. When bit 0 of $a1 is set, it also passes
        /// the object to sub_003C0480, the same flag test sub_00247098 uses.
        /// </summary>
        public static unsafe void sub_00247240(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x247240, ctx, ram)) return; // -> label_0x00247240
            ctx->SetS32(2, 0x004c0000);                                            // lui $v0, 0x4c
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xfffffff0));         // addiu $sp, $sp, -0x10
            // addiu sign-extends, so 0x4c0000 - 0x3238 = 0x4bcdc8.
            ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xffffcdc8));           // addiu $v0, $v0, -0x3238
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU64(31));// sd $ra, 0($sp)
            ctx->SetU64(5, ctx->GetU64(5) & 0x00000001);                           // andi $a1, $a1, 1
            bool keep = ctx->GetU64(5) == ctx->GetU64(0);                          // beqz $a1
            // Stored in the branch delay slot, so the word is written whether or not the call
            // follows.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));           // sw $v0, 0($a0)
            if (!keep) {
                ctx->SetU64(31, 0x00247264);
                sub_003C0480(ctx, ram);                    // jal 0x3c0480
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000));// ld $ra, 0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 0x00000010);                         // addiu $sp, $sp, 0x10
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                                 // jr $ra
        }
        public static unsafe void sub_00247270(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x247270, ctx, ram)) return; // -> label_0x00247270
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000004));// lw $v0, 4($a0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                                 // jr $ra
        }
        public static unsafe void sub_00247278(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x247278, ctx, ram)) return; // -> label_0x00247278
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000008));// lw $v0, 8($a0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                                 // jr $ra
        }
        public static unsafe void sub_00247280(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x247280, ctx, ram)) return; // -> label_0x00247280
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0000000c));// lw $v0, 0xc($a0)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                                 // jr $ra
        }
        /// <summary>
        /// Gets a 16-byte block from sub_003C03B0 and fills it: [0] = 0x4bbf28, and [4], [8] and
        /// [0xc] = 0x4924a4. Returns the block in $v0.
        /// </summary>
        public static unsafe void sub_00247288(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x247288, ctx, ram)) return; // -> label_0x00247288
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xfffffff0));         // addiu $sp, $sp, -0x10
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU64(31));// sd $ra, 0($sp)
            ctx->SetU64(31, 0x00247298);
            ctx->SetS32(4, 0x00000010);                                            // addiu $a0, $zero, 0x10
            sub_003C03B0(ctx, ram);                    // jal 0x3c03b0
            ctx->SetS32(5, 0x004c0000);                                            // lui $a1, 0x4c
            ctx->SetS32(4, 0x00490000);                                            // lui $a0, 0x49
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));                       // daddu $v1, $v0, $zero
            ctx->SetS32(4, ctx->GetS32(4) + 0x000024a4);                           // addiu $a0, $a0, 0x24a4
            // addiu sign-extends: 0x4c0000 - 0x40d8 = 0x4bbf28.
            ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xffffbf28));           // addiu $a1, $a1, -0x40d8
            // $ra is reloaded before the stores, which do not use it.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000));// ld $ra, 0($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0000000c, ctx->GetU32(4));// sw $a0, 0xc($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));           // sw $a1, 0($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000004, ctx->GetU32(4));// sw $a0, 4($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000008, ctx->GetU32(4));// sw $a0, 8($v1)
            ctx->SetS32(29, ctx->GetS32(29) + 0x00000010);                         // addiu $sp, $sp, 0x10
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                                 // jr $ra
        }
        /// <summary>
        /// Releases 0x10 bytes of stack and runs straight into sub_002472D0 without setting $ra.
        /// That routine then returns to this entry's caller with $sp 0x10 higher than on entry
        /// here.
        /// </summary>
        public static unsafe void sub_002472C8(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x2472c8, ctx, ram)) return; // -> label_0x002472c8
            ctx->SetS32(29, ctx->GetS32(29) + 0x00000010);                         // addiu $sp, $sp, 0x10
            sub_002472D0(ctx, ram);
        }
        /// <summary>
        /// Looks up the key in $a2 with sub_00257FA0, in the 16-byte entry array reached through
        /// [[$a1+0x84]+0x1c]. On a find, copies the words at 4, 8 and 0xc into the record in $a0
        /// and returns 0. Otherwise returns -1 and leaves the record unchanged; word 0 of the
        /// record is never written.
        /// </summary>
        public static unsafe void sub_002472D0(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x2472d0, ctx, ram)) return; // -> label_0x002472d0
            // With the sll/sra pair around the next store, $a2 keeps only its low 16 bits,
            // sign-extended: 0x18005 becomes -32763.
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xffffffe0));         // addiu $sp, $sp, -0x20
            { int b = ctx->GetS32(6); b <<= 16; ctx->SetS32(6, b); } // sll $a2, $a2, 0x10
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetVec(16));// sq $s0, 0x10($sp)
            { int b = ctx->GetS32(6); b >>= 16; ctx->SetS32(6, b); } // sra $a2, $a2, 0x10
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU64(31));// sd $ra, 0($sp)
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));                      // daddu $s0, $a0, $zero
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000084));// lw $v0, 0x84($a1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0000001c));// lw $a0, 0x1c($v0)
            ctx->SetS32(2, ctx->GetS32(2) + 0x0000001c);                           // addiu $v0, $v0, 0x1c
            // Here the count is the word 4 bytes before the array. A null array counts as zero
            // entries, so sub_00257FA0 gets begin equal to end.
            bool isNull = ctx->GetU64(4) == ctx->GetU64(0);                        // beqz $a0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));                       // daddu $a1, $zero, $zero
            if (!isNull) {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + unchecked((uint)0xfffffffc)));// lw $a1, -4($a0)
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));       // lw $v0, 0($v0)
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 4));                            // sll $a1, $a1, 4
            ctx->SetU64(31, 0x00247310);
            // sub_00257FA0 receives $a0 = first entry and $a1 = one past the last; a count of 5
            // puts the end 0x50 past the start.
            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));                       // addu $a1, $v0, $a1
            sub_00257FA0(ctx, ram);                    // jal 0x257fa0
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));                       // daddu $a1, $v0, $zero
            // A zero result means no entry was found.
            if (ctx->GetU64(5) != ctx->GetU64(0)) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000004));// lw $v1, 4($a1)
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                       // daddu $v0, $zero, $zero
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004, ctx->GetU32(3));// sw $v1, 4($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000008));// lw $a0, 8($a1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000008, ctx->GetU32(4));// sw $a0, 8($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x0000000c));// lw $v1, 0xc($a1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000000c, ctx->GetU32(3));// sw $v1, 0xc($s0)
            } else {
                ctx->SetS32(2, -1);                                                    // addiu $v0, $zero, -1
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010));// lq $s0, 0x10($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000));// ld $ra, 0($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 0x00000020);                         // addiu $sp, $sp, 0x20
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                                 // jr $ra
        }
        /// <summary>
        /// Releases 0x30 bytes of stack and runs straight into sub_00247358 without setting $ra, so
        /// that routine returns to this entry's caller.
        /// </summary>
        public static unsafe void sub_00247350(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x247350, ctx, ram)) return; // -> label_0x00247350
            ctx->SetS32(29, ctx->GetS32(29) + 0x00000030);                         // addiu $sp, $sp, 0x30
            sub_00247358(ctx, ram);
        }
    }
}
