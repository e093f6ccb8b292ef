/*
 * Two routines move one record layout through a stream-like object passed in $a1. Its table
 * pointer sits at +0x18, and each transfer is an indirect call with $a0 = object plus a signed
 * halfword adjustment, $a1 = buffer address and $a2 = byte count. sub_003C94F0 sends a zero word,
 * the record's first 64 bytes, its words at +0x40 and +0x44, and then, for each of the +0x44 count
 * entries (80 bytes each, array pointer at +0x48), a leading word, a helper call on entry+4, and
 * sixteen 4-byte values from bytes 16..79. sub_003C96A0 walks the same layout in the same order
 * but passes field addresses so the callee fills them, and stops after its first 4-byte call
 * unless the stack word it passed is zero. Both spill the callee-saved registers as 128-bit values
 * in their frame and return through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Streams the record at $a0 out through the method at table+0x3C of the $a1 object, one
        /// field per call, copying scalar fields into stack slots first. Frame of 0xC0 bytes:
        /// sp+0..0x13 are transfer slots (zero word, the +0x40 and +0x44 copies, entry word, one
        /// float), sp+0x20 holds $ra, and sp+0x30..0xBF hold $fp and $s0..$s7. $s5 keeps the
        /// record, $s2 the stream object, $s1 the entry index and $fp the entry size of 80.
        /// </summary>
        public static unsafe void sub_003C94F0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher returns true for this address, the body is skipped before $sp or
            // any register is changed.
            if (RuntimeDispatcher.CheckEntry(0x3C94F0u, ctx, ram)) return;
            // ?? daddiu $sp, $sp, -0xC0
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            // ?? addiu $a2, $zero, 4
            ctx->SetS32(6, 0 + 4);
            // ?? sq $s1, 0xA0($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)160, ctx->GetVec(17));
            // ?? sq $s2, 0x90($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)144, ctx->GetVec(18));
            // ?? daddu $s1, $zero, $zero
            ctx->SetU64(17, ctx->GetU64(0) + 0);
            // ?? sq $s5, 0x60($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(21));
            // ?? daddu $s2, $a1, $zero
            ctx->SetU64(18, ctx->GetU64(5) + 0);
            // ?? sq $s0, 0xB0($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)176, ctx->GetVec(16));
            // ?? daddu $s5, $a0, $zero
            ctx->SetU64(21, ctx->GetU64(4) + 0);
            // ?? sq $s3, 0x80($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetVec(19));
            // ?? daddu $a1, $sp, $zero
            ctx->SetU64(5, ctx->GetU64(29) + 0);
            // ?? sq $s4, 0x70($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetVec(20));
            // ?? sq $s6, 0x50($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(22));
            // ?? sq $s7, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(23));
            // ?? sq $fp, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(30));
            // ?? sd $ra, 0x20($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetU64(31));
            // ?? lw $v1, 0x18($s2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)24));
            // Zeroes sp+0, the 4-byte buffer of the first call; this leading zero word is the
            // value sub_003C96A0 tests after its own first call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), 0);
            // ?? lh $a0, 0x38($v1)
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)56));
            // ?? lw $v0, 0x3C($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)60));
            // The target is taken from table+0x3C before $a0 is rewritten. $a0 then becomes $s2
            // plus the sign-extended halfword at table+0x38, so the callee receives the adjusted
            // object pointer.
            uint call_target1 = ctx->GetU32(2);
            // $ra is set to the address after the call site, as jalr would link it, before
            // dispatching.
            ctx->SetU64(31, 0x3C9548ul);
            // ?? addu $a0, $s2, $a0
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            // First transfer: 4 bytes from sp+0. $v1 is reloaded from $s2+0x18 before every later
            // call, because the callee may change it.
            RuntimeDispatcher.CallIndirect(call_target1, ctx, ram);
            // ?? lw $v1, 0x18($s2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)24));
            // ?? daddu $a1, $s5, $zero
            ctx->SetU64(5, ctx->GetU64(21) + 0);
            // ?? addiu $a2, $zero, 0x40
            ctx->SetS32(6, 0 + 64);
            // ?? lh $a0, 0x38($v1)
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)56));
            // ?? lw $v0, 0x3C($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)60));
            // The record itself is the buffer here, with length 0x40, so bytes 0..63 are passed in
            // place rather than through a stack copy.
            uint call_target2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x3C9564ul);
            // ?? addu $a0, $s2, $a0
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(call_target2, ctx, ram);
            // ?? lw $v1, 0x18($s2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)24));
            // ?? ori $a1, $sp, 4
            ctx->SetU64(5, ctx->GetU64(29) | 4);
            // The word at record+0x40 is copied into $a3 and then stored at sp+4 just before the
            // call, and $a1 points at that slot.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)64));
            // ?? ori $a2, $zero, 4
            ctx->SetS32(6, 0 + 4);
            // ?? lh $a0, 0x38($v1)
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)56));
            // ?? lw $v0, 0x3C($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)60));
            // ?? sw $a3, 0x4($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(7));
            uint call_target3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x3C9588ul);
            // ?? addu $a0, $s2, $a0
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            // Third transfer: the 4-byte copy of record+0x40.
            RuntimeDispatcher.CallIndirect(call_target3, ctx, ram);
            // ?? lw $v1, 0x18($s2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)24));
            // ?? ori $a1, $sp, 8
            ctx->SetU64(5, ctx->GetU64(29) | 8);
            // ?? lw $a3, 0x44($s5)
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)68));
            // ?? ori $a2, $zero, 4
            ctx->SetS32(6, 0 + 4);
            // ?? lh $a0, 0x38($v1)
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)56));
            // ?? lw $v0, 0x3C($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)60));
            // ?? sw $a3, 0x8($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(7));
            // Same pattern for record+0x44, staged at sp+8; the loop below uses this word as its
            // entry count.
            uint call_target4 = ctx->GetU32(2);
            ctx->SetU64(31, 0x3C95ACul);
            // ?? addu $a0, $s2, $a0
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            // Fourth transfer: the 4-byte copy of record+0x44.
            RuntimeDispatcher.CallIndirect(call_target4, ctx, ram);
            // ?? lw $v1, 0x44($s5)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)68));
            // A count of zero or below skips the entry loop; $fp is set to 80 regardless of the
            // test.
            bool branch_taken1 = ctx->GetS64(3) <= 0L;
            ctx->SetS32(30, 0 + 80);
            if (!branch_taken1) {
                // $s6 points at sp+0x10, the single-float staging slot that every inner call
                // reuses.
                ctx->SetS32(22, ctx->GetS32(29) + 16);
                // Entry byte offset = index * 80. LO and HI mirror the full mult result, and $v0
                // takes the low word. Example: index 2 gives 160, so the entry is at [record+0x48]
                // + 160.
                long product1 = (long)ctx->GetS32(17) * (long)ctx->GetS32(30);
                ctx->LO = (ulong)(int)product1;
                ctx->HI = (ulong)(int)(product1 >> 32);
                ctx->SetS32(2, (int)product1);
                bool branch_taken2;
                do {
                    // The array pointer at record+0x48 is reread on every pass and then offset by
                    // $v0.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)72));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)24));
                    ctx->SetS32(5, ctx->GetS32(29) + 12);
                    ctx->SetS32(6, 0 + 4);
                    // $s7 holds the next index, because $s1 is reused as the column counter below
                    // and is only restored from $s7 after the row loop.
                    ctx->SetS32(23, ctx->GetS32(17) + 1);
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)56));
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)60));
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    // The entry's first word is copied to sp+0xC and sent with length 4; $s4 keeps
                    // entry+16, the start of the 16-value block.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(20, ctx->GetS32(16) + 16);
                    uint call_target5 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x3C95F4ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)12, ctx->GetU32(3));
                    RuntimeDispatcher.CallIndirect(call_target5, ctx, ram);
                    // sub_003DE298 receives the stream object in $a0 and entry+4 in $a1; this
                    // routine itself never reads bytes 4..15 of an entry.
                    ctx->SetU64(4, ctx->GetU64(18) + 0);
                    ctx->SetU64(31, 0x3C9600ul);
                    ctx->SetS32(5, ctx->GetS32(16) + 4);
                    sub_003DE298(ctx, ram);
                    // Row index $v1 starts at 0, and $v0 = row * 16 is that row's byte offset
                    // inside the block.
                    ctx->SetU64(3, ctx->GetU64(0) + 0);
                    ctx->SetS32(2, (int)ctx->GetU32(3) << 4);
                    bool branch_taken3;
                    do {
                        ctx->SetS32(19, ctx->GetS32(3) + 1);
                        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(20));
                        // Column counter runs 3, 2, 1, 0, -1, and the break fires after the
                        // decrement to -1, so each row makes 4 calls and each entry makes 16.
                        ctx->SetS32(17, 0 + 3);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)24));
                        while (true) {
                            ctx->SetU64(5, ctx->GetU64(22) + (ulong)(0));
                            // Each value is loaded into $f0 and stored at sp+0x10 so that the
                            // callee reads it from the staging slot; $s0 advances 4 bytes per
                            // column.
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(6, 0 + 4);
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)56));
                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)60));
                            ctx->SetS32(17, ctx->GetS32(17) + -1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetFpuBits(0));
                            uint call_target6 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x3C9640ul);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(call_target6, ctx, ram);
                            // Break once the counter has gone negative, after the call for that
                            // column has already been made.
                            if (((ctx->GetS64(17) < 0L) ? 1UL : 0UL) != 0UL) break;
                            // The table pointer is refreshed only when another column follows.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)24));
                        }
                        // Move to the next row. Rows 0..3 run, and $v0 is recomputed as row * 16;
                        // for example, row 2 starts at entry+16+32.
                        ctx->SetU64(3, ctx->GetU64(19) + 0);
                        // ?? sltiu $v0, $v1, 4
                        ctx->SetU64(2, ((ctx->GetS64(3) < 4L ? 1UL : 0UL)));
                        branch_taken3 = (((ctx->GetU64(2) != 0UL ? 1UL : 0UL)) != ((0UL + 0UL)));
                        ctx->SetS32(2, (int)ctx->GetU32(3) << 4);
                    } while (branch_taken3);
                    // The outer loop continues while the next index in $s7 is below the count
                    // reread from record+0x44, and the offset for that index is recomputed into
                    // $v0.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)68));
                    ctx->SetU64(17, ctx->GetU64(23) + (ulong)(0));
                    ctx->SetU64(2, ((ctx->GetS64(17) < (long)ctx->GetS64(2) ? 1UL : 0UL)));
                    branch_taken2 = !((ctx->GetU64(2) == 0UL));
                    long product2 = (long)ctx->GetS32(17) * (long)ctx->GetS32(30);
                    ctx->LO = (ulong)(int)product2;
                    ctx->HI = (ulong)(int)(product2 >> 32);
                    ctx->SetS32(2, (int)product2);
                } while (branch_taken2);
            }
            // ?? lq $s0, 0xB0($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)176));
            // ?? lq $s1, 0xA0($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)160));
            // ?? lq $s2, 0x90($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144));
            // ?? lq $s3, 0x80($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)128));
            // ?? lq $s4, 0x70($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
            // ?? lq $s5, 0x60($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
            // ?? lq $s6, 0x50($sp)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
            // ?? lq $s7, 0x40($sp)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
            // ?? lq $fp, 0x30($sp)
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
            // ?? ld $ra, 0x20($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)32));
            // ?? daddiu $sp, $sp, 0xC0
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            // ?? jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Fills the record at $a0 through the method at table+0x34 of the $a1 object, passing
        /// field addresses so that the callee writes into them. Frame of 0xA0 bytes: sp+0 is the
        /// 4-byte marker slot, sp+0x10 holds $ra, and sp+0x20..0x9F hold $s0..$s7. $s4 keeps the
        /// record, $s2 the stream object, $s1 the entry index and $s7 the entry size of 80.
        /// </summary>
        public static unsafe void sub_003C96A0(CpuContext* ctx, byte* ram)
        {
            // A true result from the dispatcher for this address skips the whole body.
            if (RuntimeDispatcher.CheckEntry(0x3C96A0u, ctx, ram)) return;
            // ?? daddiu $sp, $sp, -0xA0
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            // ?? addiu $a2, $zero, 4
            ctx->SetS32(6, 0 + 4);
            // ?? sq $s2, 0x70($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetVec(18));
            // ?? sq $s4, 0x50($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(20));
            // ?? daddu $s2, $a1, $zero
            ctx->SetU64(18, ctx->GetU64(5) + 0);
            // ?? sq $s0, 0x90($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)144, ctx->GetVec(16));
            // ?? daddu $s4, $a0, $zero
            ctx->SetU64(20, ctx->GetU64(4) + 0);
            // ?? sq $s1, 0x80($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetVec(17));
            // ?? daddu $a1, $sp, $zero
            ctx->SetU64(5, ctx->GetU64(29) + 0);
            // ?? sq $s3, 0x60($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(19));
            // ?? sq $s5, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(21));
            // ?? sq $s6, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(22));
            // ?? sq $s7, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(23));
            // ?? sd $ra, 0x10($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));
            // ?? lw $v1, 0x18($s2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)24));
            // ?? lh $a0, 0x30($v1)
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)48));
            // ?? lw $v0, 0x34($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)52));
            // This routine uses the halfword at table+0x30 and the pointer at table+0x34, not the
            // 0x38/0x3C pair used by sub_003C94F0. The first call gets sp+0 with length 4, and
            // nothing here stores to that slot beforehand.
            uint call_target1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x3C96ECul);
            // ?? addu $a0, $s2, $a0
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(call_target1, ctx, ram);
            // ?? lw $v1, 0x0($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // A nonzero marker word skips all further work. $s0 is restored ahead of the test and
            // again inside the branch, because the loop overwrites it.
            bool branch_taken1 = !((ctx->GetU64(3) == 0UL));
            // ?? lq $s0, 0x90($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144));
            // Only a zero marker continues: the record then receives 64 bytes at its start, a word
            // at +0x40 and its count at +0x44, each filled in place.
            if (!branch_taken1) {
                // ?? lw $v1, 0x18($s2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)24));
                // ?? daddu $a1, $s4, $zero
                ctx->SetU64(5, ctx->GetU64(20) + (ulong)(0));
                // ?? addiu $a2, $zero, 0x40
                ctx->SetS32(6, 0 + 64);
                // ?? daddu $s1, $zero, $zero
                ctx->SetU64(17, ctx->GetU64(0) + 0);
                // ?? lh $a0, 0x30($v1)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)48));
                // ?? lw $v0, 0x34($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)52));
                // Transfer of 0x40 bytes straight into the record start.
                uint call_target2 = ctx->GetU32(2);
                ctx->SetU64(31, 0x3C9718ul);
                // ?? addu $a0, $s2, $a0
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(call_target2, ctx, ram);
                // ?? lw $v1, 0x18($s2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)24));
                // The buffer is the record field at +0x40 itself, not a stack copy.
                ctx->SetS32(5, ctx->GetS32(20) + 64);
                ctx->SetS32(6, 0 + 4);
                // ?? lh $a0, 0x30($v1)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)48));
                // ?? lw $v0, 0x34($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)52));
                uint call_target3 = ctx->GetU32(2);
                ctx->SetU64(31, 0x3C9734ul);
                // ?? addu $a0, $s2, $a0
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(call_target3, ctx, ram);
                // ?? lw $v1, 0x18($s2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)24));
                // The next call targets record+0x44, whose value becomes the loop count.
                ctx->SetS32(5, ctx->GetS32(20) + 68);
                // ?? ori $a2, $zero, 4
                ctx->SetS32(6, 0 + 4);
                // ?? lh $a0, 0x30($v1)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)48));
                // ?? lw $v0, 0x34($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)52));
                uint call_target4 = ctx->GetU32(2);
                ctx->SetU64(31, 0x3C9750ul);
                // ?? addu $a0, $s2, $a0
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(call_target4, ctx, ram);
                // sub_00101AA8 is called with $a0 = record+0x48, $a1 = the count just filled and
                // $a2 = 0. It runs before the loop reads the pointer at +0x48, so that pointer is
                // only taken afterwards.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)68));
                ctx->SetS32(4, ctx->GetS32(20) + 72);
                ctx->SetU64(31, 0x3C9760ul);
                ctx->SetU64(6, ctx->GetU64(0) + 0);
                sub_00101AA8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)68));
                // The count is read again after that call; zero or below skips the loop. $s7 = 80
                // is the entry size in either case.
                bool branch_taken2 = ctx->GetS64(2) <= 0L;
                ctx->SetS32(23, 0 + 80);
                if (!branch_taken2) {
                    // Offset = index * 80 as in sub_003C94F0, held in $a1 here instead of $v0.
                    long product1 = (long)ctx->GetS32(17) * (long)ctx->GetS32(23);
                    ctx->LO = (ulong)(int)product1;
                    ctx->HI = (ulong)(int)(product1 >> 32);
                    ctx->SetS32(5, (int)product1);
                    bool branch_taken3;
                    do {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)24));
                        // Entry = [record+0x48] + offset, reread each pass. $s6 keeps the next
                        // index, $s5 = entry+16 marks the value block, and the entry's first word
                        // is filled in place by the call.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)72));
                        ctx->SetS32(6, 0 + 4);
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)48));
                        ctx->SetS32(22, ctx->GetS32(17) + 1);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)52));
                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(5));
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        uint call_target5 = ctx->GetU32(2);
                        ctx->SetU64(5, ctx->GetU64(16) + (ulong)(0));
                        ctx->SetU64(31, 0x3C979Cul);
                        ctx->SetS32(21, ctx->GetS32(16) + 16);
                        RuntimeDispatcher.CallIndirect(call_target5, ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(18) + 0);
                        ctx->SetU64(31, 0x3C97A8ul);
                        ctx->SetS32(5, ctx->GetS32(16) + 4);
                        // sub_003DE338 receives the stream object and entry+4, at the same point
                        // where sub_003C94F0 calls sub_003DE298.
                        sub_003DE338(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(0) + 0);
                        ctx->SetS32(2, (int)ctx->GetU32(3) << 4);
                        bool branch_taken4;
                        do {
                            ctx->SetS32(19, ctx->GetS32(3) + 1);
                            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(21));
                            ctx->SetS32(17, 0 + 3);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)24));
                            while (true) {
                                // Each call passes the value's own address with length 4, so no
                                // FPU staging is needed. As in sub_003C94F0, the counter runs from
                                // 3 to -1, giving 4 columns per row.
                                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(0));
                                ctx->SetS32(6, 0 + 4);
                                ctx->SetS32(16, ctx->GetS32(16) + 4);
                                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)48));
                                ctx->SetS32(17, ctx->GetS32(17) + -1);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)52));
                                uint call_target6 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x3C97E0ul);
                                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(call_target6, ctx, ram);
                                if (((ctx->GetS64(17) < 0L) ? 1UL : 0UL) != 0UL) break;
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)24));
                            }
                            // Rows 0..3 run; $v0 = row * 16 gives the next row's offset within the
                            // block.
                            ctx->SetU64(3, ctx->GetU64(19) + 0);
                            ctx->SetU64(2, ((ctx->GetS64(3) < 4L ? 1UL : 0UL)));
                            branch_taken4 = (((ctx->GetU64(2) != 0UL ? 1UL : 0UL)) != ((0UL + 0UL)));
                            ctx->SetS32(2, (int)ctx->GetU32(3) << 4);
                        } while (branch_taken4);
                        // The loop continues while the next index from $s6 is below the count at
                        // record+0x44, and $a1 gets that index's offset.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)68));
                        ctx->SetU64(17, ctx->GetU64(22) + (ulong)(0));
                        ctx->SetU64(2, ((ctx->GetS64(17) < (long)ctx->GetS64(2) ? 1UL : 0UL)));
                        branch_taken3 = !((ctx->GetU64(2) == 0UL));
                        long product2 = (long)ctx->GetS32(17) * (long)ctx->GetS32(23);
                        ctx->LO = (ulong)(int)product2;
                        ctx->HI = (ulong)(int)(product2 >> 32);
                        ctx->SetS32(5, (int)product2);
                    } while (branch_taken3);
                }
                // ?? lq $s0, 0x90($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144));
            }
            // ?? lq $s1, 0x80($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)128));
            // ?? lq $s2, 0x70($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
            // ?? lq $s3, 0x60($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
            // ?? lq $s4, 0x50($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
            // ?? lq $s5, 0x40($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
            // ?? lq $s6, 0x30($sp)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
            // ?? lq $s7, 0x20($sp)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
            // ?? ld $ra, 0x10($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));
            // ?? daddiu $sp, $sp, 0xA0
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            // ?? jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
