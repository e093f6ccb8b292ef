using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated functions recompiled from ELF.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from ELF at 0x0018cc78.
    /// </summary>
    public static void sub_0018CC78(CpuContext* ctx, byte* ram)
    {
        // Entry hook: skip if function was hooked (returns true if hook handled the call)
        if (RuntimeDispatcher.CheckEntry(1625208, ctx, ram)) {
            // 1625208 is 0x0018CC78, this routine's own address. When the hook handles the call,
            // nothing below runs, not even the frame setup or the register saves, so $sp, $s0-$s3
            // and $ra stay as the hook leaves them.
            return;
        }

        // 0x0018cc78: addiu $sp, $sp, -0x50
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // 0x0018cc7c: lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // 0x0018cc80: sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        // 0x0018cc84: addiu $v0, $v0, 0x31d8
        ctx->SetS32(2, ctx->GetS32(2) + 12760);
        // 0x0018cc88: addu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x0018cc8c: sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        // 0x0018cc90: sq $s3, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19));
        // 0x0018cc94: addiu $s2, $s1, 0x3a8
        ctx->SetS32(18, ctx->GetS32(17) + 936);
        // 0x0018cc98: sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        // 0x0018cc9c: addu $s3, $a1, $zero
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x0018cca0: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        // 0x0018cca4: jal 0x1241a8
        ctx->SetU64(31, 1625260ul);
        // 0x0018cca8: sw $v0, 0x14($s1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 20), ctx->GetU32(2));
        // The store to 0x14($s1) sits in the jal delay slot, so it is emitted before the call and
        // sub_001241A8 already sees 0x4B31D8 there (0x4B << 16 = 4915200, plus 0x31D8 = 12760).
        // $ra is 1625260, which is 0x18CCAC: the jal address plus 8, past the delay slot.
        sub_001241A8(ctx, ram);
        // 0x0018ccac: addu $a0, $v0, $zero
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // 0x0018ccb0: jal 0x1246d0
        ctx->SetU64(31, 1625272ul);
        // 0x0018ccb4: addu $a1, $s1, $zero
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // $a0 is the value sub_001241A8 returned in $v0, and $a1 is the object. After this call
        // the word at 0x14 becomes 0x4B3318 (4915200 + 13080), and the words at 0x370 and 0x3A0
        // are zeroed.
        sub_001246D0(ctx, ram);
        // 0x0018ccb8: lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // 0x0018ccbc: sw $zero, 0x370($s1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 880), ctx->GetU32(0));
        // 0x0018ccc0: addiu $v0, $v0, 0x3318
        ctx->SetS32(2, ctx->GetS32(2) + 13080);
        // 0x0018ccc4: sw $zero, 0x3a0($s1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 928), ctx->GetU32(0));
        // 0x0018ccc8: sw $v0, 0x14($s1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 20), ctx->GetU32(2));
        // 0x0018cccc: lw $v1, 0x4($s2)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4))));
        // 0x0018ccd0: beq $v1, $zero, 0x18cd08
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
            // 0x0018ccd4: lw $v0, 0x8($s2)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))));
            // This walks a singly linked list whose head is at 0x3AC of the object, 4 past $s2,
            // which is object + 0x3A8. Each node holds an entry at +0 and the next node at +4, and
            // the walk stops on a zero next. The word at 8($s2) is read again on every pass, so a
            // change made by the callee applies from the next node on.
            while (true) {
                // 0x0018ccd8: lw $a0, 0x0($v1)
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                // 0x0018ccdc: beq $v0, $zero, 0x18ccfc
                bool noOwner = ctx->GetU64(2) == ctx->GetU64(0);
                // 0x0018cce0: lw $s0, 0x4($v1)
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4))));
                // A zero word at 8($s2) skips the call for this node, but the walk still
                // continues.
                if (!noOwner) {
                    // 0x0018cce4: beq $a0, $zero, 0x18cd00
                    bool noEntry = ctx->GetU64(4) == ctx->GetU64(0);
                    // 0x0018cce8: addu $v1, $s0, $zero
                    ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                    // A zero entry is skipped as well. $v1 already holds the next node from the
                    // delay-slot move.
                    if (!noEntry) {
                        // 0x0018ccf4: jal 0x115a88
                        ctx->SetU64(31, 1625340ul);
                        // 0x0018ccf8: addiu $a1, $zero, 0x3
                        ctx->SetS32(5, 3);
                        // The next node was read into $s0 before the call, so the walk does not
                        // depend on the current node after the call. $v1 is not preserved across
                        // calls and is rebuilt from $s0 afterwards. The callee gets the entry in
                        // $a0 and 3 in $a1.
                        sub_00115A88(ctx, ram);
                        // 0x0018ccfc: addu $v1, $s0, $zero
                        ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                } else {
                    // 0x0018ccfc: addu $v1, $s0, $zero
                    ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                }
                // 0x0018cd00: bne $v1, $zero, 0x18ccd8
                if (ctx->GetU64(3) == ctx->GetU64(0)) {
                    break;
                }
                // 0x0018cd04: lw $v0, 0x8($s2)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))));
            }
        }
        // 0x0018cd08: jal 0x3dd0c0
        ctx->SetU64(31, 1625360ul);
        // 0x0018cd0c: addu $a0, $s2, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // Both sub_003DD0C0 calls receive object + 0x3A8 (936). The first takes it from $s2, and
        // the second recomputes it from $s1.
        sub_003DD0C0(ctx, ram);
        // 0x0018cd10: jal 0x3dd0c0
        ctx->SetU64(31, 1625368ul);
        // 0x0018cd14: addiu $a0, $s1, 0x3a8
        ctx->SetS32(4, ctx->GetS32(17) + 936);
        sub_003DD0C0(ctx, ram);
        // 0x0018cd18: addiu $a0, $s1, 0x2c0
        ctx->SetS32(4, ctx->GetS32(17) + 704);
        // 0x0018cd1c: jal 0x403270
        ctx->SetU64(31, 1625380ul);
        // 0x0018cd20: addiu $a1, $zero, 0x2
        ctx->SetS32(5, 2);
        // $a0 is object + 0x2C0 (704) and $a1 is 2.
        sub_00403270(ctx, ram);
        // 0x0018cd24: andi $v0, $s3, 0x1
        ctx->SetU64(2, ctx->GetU64(19) & 1ul);
        // 0x0018cd28: beq $v0, $zero, 0x18cd48
        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x0018cd2c: lq $s0, 0x40($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        // Only bit 0 of the second argument, kept in $s3 across the calls, selects this path;
        // other bits are ignored. The lq of $s0 before the test comes from the beq delay slot and
        // runs on both paths. Inside the branch $s0 is loaded again after the calls.
        if (!flagClear) {
            // 0x0018cd30: jal 0x3bd250
            ctx->SetU64(31, 1625400ul);
            sub_003BD250(ctx, ram);
            // 0x0018cd38: addu $a0, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x0018cd3c: jal 0x3bff60
            ctx->SetU64(31, 1625412ul);
            // 0x0018cd40: addu $a1, $s1, $zero
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // The value sub_003BD250 returned is passed as $a0, with the object as $a1.
            sub_003BFF60(ctx, ram);
            // 0x0018cd44: lq $s0, 0x40($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        }
        // 0x0018cd48: lq $s1, 0x30($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        // 0x0018cd4c: lq $s2, 0x20($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        // 0x0018cd50: lq $s3, 0x10($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        // 0x0018cd54: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        // 0x0018cd5c: addiu $sp, $sp, 0x50
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // The saved registers are restored with full 128-bit loads, and $sp is back at its entry
        // value before OnReturn receives the restored $ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from ELF at 0x0018cd60.
    /// </summary>
    public static void sub_0018CD60(CpuContext* ctx, byte* ram)
    {
        // Entry hook: skip if function was hooked (returns true if hook handled the call)
        if (RuntimeDispatcher.CheckEntry(1625440, ctx, ram)) {
            // 1625440 is 0x0018CD60. $a0 is the destination for three 32-bit words and is also
            // returned in $v0. $a1 is the object.
            return;
        }

        // 0x0018cd60: addiu $sp, $sp, -0x70
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 0x0018cd64: addu $v0, $a1, $zero
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x0018cd68: sq $s0, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
        // 0x0018cd6c: sd $ra, 0x50($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetU64(31));
        // 0x0018cd70: lw $a1, 0x2ec($v0)
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 748))));
        // 0x0018cd74: beq $a1, $zero, 0x18cd84
        bool noSource = ctx->GetU64(5) == ctx->GetU64(0);
        // 0x0018cd78: addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // If the word at 0x2EC of the object is zero, it is not dereferenced and the index counts
        // as 0.
        if (!noSource) {
            // 0x0018cd80: lw $a1, 0x18($a1)
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 24))));
        } else {
            // 0x0018cd84: addu $a1, $zero, $zero
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // 0x0018cd88: beq $a1, $zero, 0x18cdc8
        bool noIndex = ctx->GetU64(5) == ctx->GetU64(0);
        // 0x0018cd8c: addiu $a0, $v0, 0x2c0
        ctx->SetS32(4, ctx->GetS32(2) + 704);
        // The stored index is one-based. A value of 0 produces three zero words, and a stored 5
        // reaches sub_003F4668 as 4. The call gets object + 0x2C0 in $a0 and the frame base as a
        // buffer in $a2. Bytes below 0x50 of the 0x70-byte frame are scratch, and $ra and $s0 are
        // saved above them.
        if (!noIndex) {
            // 0x0018cd90: addiu $a1, $a1, -0x1
            ctx->SetS32(5, ctx->GetS32(5) + -1);
            // 0x0018cd94: jal 0x3f4668
            ctx->SetU64(31, 1625500ul);
            // 0x0018cd98: addu $a2, $sp, $zero
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            // The three words are taken from offset 0x30 of that buffer. They are copied as raw
            // bit patterns through the FPU registers, so no float conversion is applied. The same
            // words also go to 0x40-0x48 of the frame.
            sub_003F4668(ctx, ram);
            // 0x0018cd9c: lwc1 $f1, 0x30($sp)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            // 0x0018cda0: addiu $v0, $sp, 0x30
            ctx->SetS32(2, ctx->GetS32(29) + 48);
            // 0x0018cda4: swc1 $f1, 0x40($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetFpuBits(1));
            // 0x0018cda8: swc1 $f1, 0x0($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetFpuBits(1));
            // 0x0018cdac: lwc1 $f0, 0x4($v0)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
            // 0x0018cdb0: swc1 $f0, 0x44($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68), ctx->GetFpuBits(0));
            // 0x0018cdb4: swc1 $f0, 0x4($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetFpuBits(0));
            // 0x0018cdb8: lwc1 $f1, 0x8($v0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
            // 0x0018cdbc: swc1 $f1, 0x8($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetFpuBits(1));
            // 0x0018cdc4: swc1 $f1, 0x48($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 72), ctx->GetFpuBits(1));
        } else {
            // 0x0018cdc8: sw $zero, 0x8($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(0));
            // 0x0018cdcc: sw $zero, 0x4($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(0));
            // 0x0018cdd0: sw $zero, 0x0($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(0));
        }
        // 0x0018cdd4: addu $v0, $s0, $zero
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // 0x0018cdd8: ld $ra, 0x50($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        // 0x0018cddc: lq $s0, 0x60($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        // 0x0018cde4: addiu $sp, $sp, 0x70
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // $v0 holds the destination address on both paths.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from ELF at 0x0018cde8.
    /// </summary>
    public static void sub_0018CDE8(CpuContext* ctx, byte* ram)
    {
        // Entry hook: skip if function was hooked (returns true if hook handled the call)
        if (RuntimeDispatcher.CheckEntry(1625576, ctx, ram)) {
            // 1625576 is 0x0018CDE8. $a0 is an object whose table pointer is at 0x18. $a1 is a
            // record whose bytes 0-3, and the count bytes behind its pointer at 4, are passed one
            // at a time through the table entry at 0x38/0x3C. The slot at offset 0 of the frame
            // serves as scratch.
            return;
        }

        // 0x0018cde8: addiu $sp, $sp, -0x50
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // 0x0018cdec: addiu $v0, $zero, 0x1
        ctx->SetS32(2, 1);
        // 0x0018cdf0: sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        // 0x0018cdf4: addiu $a2, $zero, 0x2
        ctx->SetS32(6, 2);
        // 0x0018cdf8: sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        // 0x0018cdfc: addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x0018ce00: sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        // 0x0018ce04: addu $s1, $zero, $zero
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x0018ce08: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // 0x0018ce0c: addu $s2, $a1, $zero
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x0018ce10: addu $a1, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x0018ce14: lw $v1, 0x18($s0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24))));
        // 0x0018ce18: sh $v0, 0x0($sp)
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29)), (ushort)(ctx->GetU32(2)));
        // 0x0018ce1c: lw $v0, 0x3c($v1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60))));
        // 0x0018ce20: lh $a0, 0x38($v1)
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)))));
        // 0x0018ce24: jalr $v0
        uint target = ctx->GetU32(2);
        // A table entry is a signed 16-bit offset at 0x38 and a routine address at 0x3C, and the
        // offset is added to the object address to give $a0. For example, an offset of 0xFFF8
        // sign-extends to -8 and passes object - 8. The target is latched before the delay-slot
        // instruction, as jalr does.
        ctx->SetU64(31, 1625644ul);
        // 0x0018ce28: addu $a0, $s0, $a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        // The first call passes the halfword 1 stored at the scratch slot with 2 in $a2. Each
        // later call places one byte there with 1 in $a2. $v0, $v1 and the argument registers are
        // not kept across calls, so the table is re-read from 0x18 of the object every time.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // 0x0018ce2c: lbu $a0, 0x0($s2)
        ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18)))));
        // 0x0018ce30: addu $a1, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x0018ce34: lw $v1, 0x18($s0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24))));
        // 0x0018ce38: addiu $a2, $zero, 0x1
        ctx->SetS32(6, 1);
        // 0x0018ce3c: sb $a0, 0x0($sp)
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29)), (byte)(ctx->GetU32(4)));
        // 0x0018ce40: lh $a0, 0x38($v1)
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)))));
        // 0x0018ce44: lw $v0, 0x3c($v1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60))));
        // 0x0018ce48: jalr $v0
        target = ctx->GetU32(2);
        ctx->SetU64(31, 1625680ul);
        // 0x0018ce4c: addu $a0, $s0, $a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // 0x0018ce50: lbu $a0, 0x1($s2)
        ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 1))));
        // 0x0018ce54: addu $a1, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x0018ce58: lw $v1, 0x18($s0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24))));
        // 0x0018ce5c: addiu $a2, $zero, 0x1
        ctx->SetS32(6, 1);
        // 0x0018ce60: sb $a0, 0x0($sp)
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29)), (byte)(ctx->GetU32(4)));
        // 0x0018ce64: lh $a0, 0x38($v1)
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)))));
        // 0x0018ce68: lw $v0, 0x3c($v1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60))));
        // 0x0018ce6c: jalr $v0
        target = ctx->GetU32(2);
        ctx->SetU64(31, 1625716ul);
        // 0x0018ce70: addu $a0, $s0, $a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // 0x0018ce74: lbu $a0, 0x2($s2)
        ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 2))));
        // 0x0018ce78: addu $a1, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x0018ce7c: lw $v1, 0x18($s0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24))));
        // 0x0018ce80: addiu $a2, $zero, 0x1
        ctx->SetS32(6, 1);
        // 0x0018ce84: sb $a0, 0x0($sp)
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29)), (byte)(ctx->GetU32(4)));
        // 0x0018ce88: lh $a0, 0x38($v1)
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)))));
        // 0x0018ce8c: lw $v0, 0x3c($v1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60))));
        // 0x0018ce90: jalr $v0
        target = ctx->GetU32(2);
        ctx->SetU64(31, 1625752ul);
        // 0x0018ce94: addu $a0, $s0, $a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // 0x0018ce98: lbu $a0, 0x3($s2)
        ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 3))));
        // 0x0018ce9c: addu $a1, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x0018cea0: lw $v1, 0x18($s0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24))));
        // 0x0018cea4: addiu $a2, $zero, 0x1
        ctx->SetS32(6, 1);
        // 0x0018cea8: sb $a0, 0x0($sp)
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29)), (byte)(ctx->GetU32(4)));
        // 0x0018ceac: lh $a0, 0x38($v1)
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)))));
        // 0x0018ceb0: lw $v0, 0x3c($v1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60))));
        // 0x0018ceb4: jalr $v0
        target = ctx->GetU32(2);
        ctx->SetU64(31, 1625788ul);
        // 0x0018ceb8: addu $a0, $s0, $a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // 0x0018cebc: lw $v1, 0xc($s2)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))));
        // 0x0018cec0: beq $v1, $zero, 0x18cf10
        bool isEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        // 0x0018cec4: addu $v0, $s0, $zero
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // A zero count at 12 of the record skips the loop; otherwise the body runs at least once.
        // $v0 is set to the object in the delay slot, so the object is the return value on the
        // skip path too.
        if (!isEmpty) {
            // 0x0018cec8: lw $v0, 0x4($s2)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4))));
            // $s1 is the index, starting at 0. Each pass sends the byte at data + index, then
            // re-reads the count, so a callee that changes the count changes the remaining passes.
            // The compare is unsigned: with a count of 3 the calls use indexes 0, 1 and 2 and stop
            // when $s1 reaches 3.
            while (true) {
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24))));
                ctx->SetS32(6, 1);
                // $v0 holds the data pointer and becomes data + index here. It is then overwritten
                // with the routine address, which is why the pointer is reloaded from 4 of the
                // record at the end of each pass.
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2)))));
                // The index is bumped before the call, but the byte for this pass was already
                // read.
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29)), (byte)(ctx->GetU32(3)));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 56)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 60))));
                // 0x0018cef4: jalr $v0
                target = ctx->GetU32(2);
                ctx->SetU64(31, 1625852ul);
                // 0x0018cef8: addu $a0, $s0, $a0
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // 0x0018cefc: lw $v1, 0xc($s2)
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))));
                // 0x0018cf00: sltu $v1, $s1, $v1
                ctx->SetU64(3, (ulong)(ctx->GetU64(17) < ctx->GetU64(3) ? 1 : 0));
                if (ctx->GetU64(3) == ctx->GetU64(0)) {
                    break;
                }
                // 0x0018cf08: lw $v0, 0x4($s2)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4))));
            }
            // 0x0018cf0c: addu $v0, $s0, $zero
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        // 0x0018cf10: lq $s1, 0x30($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        // 0x0018cf14: lq $s0, 0x40($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        // 0x0018cf18: lq $s2, 0x20($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        // 0x0018cf1c: ld $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        // 0x0018cf24: addiu $sp, $sp, 0x50
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // $v0 holds the object on both paths.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from ELF at 0x0018cf28.
    /// </summary>
    public static void sub_0018CF28(CpuContext* ctx, byte* ram)
    {
        // Entry hook: skip if function was hooked (returns true if hook handled the call)
        if (RuntimeDispatcher.CheckEntry(1625896, ctx, ram)) {
            // 1625896 is 0x0018CF28. $a0 is an object with its table pointer at 0x18, and $a1 is a
            // record. The table entry at 0x30/0x34 is called with a frame address in $a1 and a
            // length in $a2: 2 for offset 0, then 1 each for offsets 2, 3, 4 and 5.
            return;
        }

        // 0x0018cf28: addiu $sp, $sp, -0x70
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 0x0018cf2c: addiu $a2, $zero, 0x2
        ctx->SetS32(6, 2);
        // 0x0018cf30: sq $s0, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
        // 0x0018cf34: sq $s1, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17));
        // 0x0018cf38: sq $s2, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18));
        // 0x0018cf3c: sq $s3, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(19));
        // 0x0018cf40: addu $s2, $a0, $zero
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x0018cf44: sq $s4, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(20));
        // 0x0018cf48: addu $s3, $a1, $zero
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x0018cf4c: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // 0x0018cf50: addu $a1, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x0018cf54: addu $s4, $zero, $zero
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x0018cf58: lw $v1, 0x18($s2)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24))));
        // 0x0018cf5c: lh $a0, 0x30($v1)
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48)))));
        // 0x0018cf60: lw $v0, 0x34($v1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52))));
        // 0x0018cf64: jalr $v0
        uint target = ctx->GetU32(2);
        // This uses the same entry layout as the other table: a signed 16-bit offset at 0x30 added
        // to the object address for $a0, and the routine address at 0x34.
        ctx->SetU64(31, 1625964ul);
        // 0x0018cf68: addu $a0, $s2, $a0
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // 0x0018cf6c: lw $v1, 0x18($s2)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24))));
        // 0x0018cf70: addiu $a1, $sp, 0x2
        ctx->SetS32(5, ctx->GetS32(29) + 2);
        // 0x0018cf74: addiu $a2, $zero, 0x1
        ctx->SetS32(6, 1);
        // 0x0018cf78: lh $a0, 0x30($v1)
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48)))));
        // 0x0018cf7c: lw $v0, 0x34($v1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52))));
        // 0x0018cf80: jalr $v0
        target = ctx->GetU32(2);
        ctx->SetU64(31, 1625992ul);
        // 0x0018cf84: addu $a0, $s2, $a0
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // 0x0018cf88: lw $v1, 0x18($s2)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24))));
        // 0x0018cf8c: addiu $a1, $sp, 0x3
        ctx->SetS32(5, ctx->GetS32(29) + 3);
        // 0x0018cf90: addiu $a2, $zero, 0x1
        ctx->SetS32(6, 1);
        // 0x0018cf94: lh $a0, 0x30($v1)
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48)))));
        // 0x0018cf98: lw $v0, 0x34($v1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52))));
        // 0x0018cf9c: jalr $v0
        target = ctx->GetU32(2);
        ctx->SetU64(31, 1626020ul);
        // 0x0018cfa0: addu $a0, $s2, $a0
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        // The bytes at offsets 2 and 3 are copied to bytes 0 and 1 of the record only after both
        // calls have returned.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // 0x0018cfa4: lbu $v1, 0x2($sp)
        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 2))));
        // 0x0018cfa8: addiu $a1, $sp, 0x4
        ctx->SetS32(5, ctx->GetS32(29) + 4);
        // 0x0018cfac: lbu $v0, 0x3($sp)
        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 3))));
        // 0x0018cfb0: addiu $a2, $zero, 0x1
        ctx->SetS32(6, 1);
        // 0x0018cfb4: sb $v1, 0x0($s3)
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(19)), (byte)(ctx->GetU32(3)));
        // 0x0018cfb8: sb $v0, 0x1($s3)
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(19) + 1), (byte)(ctx->GetU32(2)));
        // 0x0018cfbc: lw $v1, 0x18($s2)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24))));
        // 0x0018cfc0: lh $a0, 0x30($v1)
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48)))));
        // 0x0018cfc4: lw $v0, 0x34($v1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52))));
        // 0x0018cfc8: jalr $v0
        target = ctx->GetU32(2);
        ctx->SetU64(31, 1626064ul);
        // 0x0018cfcc: addu $a0, $s2, $a0
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // 0x0018cfd0: lw $v1, 0x18($s2)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24))));
        // 0x0018cfd4: addiu $a1, $sp, 0x5
        ctx->SetS32(5, ctx->GetS32(29) + 5);
        // 0x0018cfd8: addiu $a2, $zero, 0x1
        ctx->SetS32(6, 1);
        // 0x0018cfdc: lh $a0, 0x30($v1)
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48)))));
        // 0x0018cfe0: lw $v0, 0x34($v1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52))));
        // 0x0018cfe4: jalr $v0
        target = ctx->GetU32(2);
        ctx->SetU64(31, 1626092ul);
        // 0x0018cfe8: addu $a0, $s2, $a0
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        // The bytes at offsets 4 and 5 are held in $s1 and $s0 so they outlast sub_00192088. The
        // load into $s0 is the jal delay slot, so it happens before that call.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // 0x0018cfec: lbu $s1, 0x4($sp)
        ctx->SetZ32(17, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 4))));
        // 0x0018cff0: addu $a0, $s3, $zero
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // 0x0018cff4: jal 0x192088
        ctx->SetU64(31, 1626108ul);
        // 0x0018cff8: lbu $s0, 0x5($sp)
        ctx->SetZ32(16, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 5))));
        sub_00192088(ctx, ram);
        // 0x0018cffc: addu $a1, $s1, $zero
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // 0x0018d000: addu $a2, $s0, $zero
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        // 0x0018d004: jal 0x192000
        ctx->SetU64(31, 1626124ul);
        // 0x0018d008: addu $a0, $s3, $zero
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // sub_00192000 receives the record and the two bytes. The count at 12 and the pointer at 4
        // of the record are read only after these two calls, so the loop uses whatever those calls
        // left there.
        sub_00192000(ctx, ram);
        // 0x0018d00c: lw $v0, 0xc($s3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12))));
        // 0x0018d010: beq $v0, $zero, 0x18d054
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x0018d014: addu $v0, $s2, $zero
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        // A zero count skips the loop, and $v0 is the object on both paths.
        if (!isEmpty) {
            // 0x0018d018: lw $v1, 0x18($s2)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24))));
            // The loop makes one call per element, with $a1 set to the record's pointer at 4 plus
            // the index and a length of 1. Both that pointer and the count are read again on every
            // pass.
            while (true) {
                ctx->SetS32(6, 1);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52))));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(20));
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                // 0x0018d038: jalr $v0
                target = ctx->GetU32(2);
                // $s4 is incremented in the delay slot, after $a1 was formed and before the call.
                // With index 0, the first call gets pointer + 0, and the compare then tests 1 <
                // count.
                ctx->SetU64(31, 1626176ul);
                // 0x0018d03c: addiu $s4, $s4, 0x1
                ctx->SetS32(20, ctx->GetS32(20) + 1);
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // 0x0018d040: lw $v1, 0xc($s3)
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12))));
                // 0x0018d044: sltu $v1, $s4, $v1
                ctx->SetU64(3, (ulong)(ctx->GetU64(20) < ctx->GetU64(3) ? 1 : 0));
                if (ctx->GetU64(3) == ctx->GetU64(0)) {
                    break;
                }
                // 0x0018d04c: lw $v1, 0x18($s2)
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24))));
            }
            // 0x0018d050: addu $v0, $s2, $zero
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        }
        // 0x0018d054: lq $s0, 0x60($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        // 0x0018d058: lq $s1, 0x50($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        // 0x0018d05c: lq $s2, 0x40($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        // 0x0018d060: lq $s3, 0x30($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        // 0x0018d064: lq $s4, 0x20($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        // 0x0018d068: ld $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        // 0x0018d070: addiu $sp, $sp, 0x70
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
