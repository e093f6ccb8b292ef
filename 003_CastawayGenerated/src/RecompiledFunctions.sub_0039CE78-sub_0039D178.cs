using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Pushes a 48-byte frame: $ra at sp+0, all 128 bits of $s0 at sp+16, and $f20 at sp+32. It
    /// reads a 1-based entry from the table whose index is at 0x529958 and whose base pointer is at
    /// 0x529960, passes that entry to sub_003A8808, and converts the float result with
    /// sub_0035D8E0. It returns a record in $v0 that holds the converted value at +12. When $a1 is
    /// zero or negative it skips all of this and returns the word at 0x52ABEC in $v0.
    /// </summary>
    public static unsafe void sub_0039CE78(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes the entry, the routine returns before anything is pushed, so
        // no stack or register restore is owed.
        if (RuntimeDispatcher.CheckEntry(0x0039CE78U, ctx, ram)) return; // sub_0039CE78

        // 0x0039CE78: addiu $sp, $sp, -0x30
        ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + -48)));
        // 0x0039CE7C: sq $s0, 0x10 ($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(16));
        // 0x0039CE80: sd $ra, 0x0 ($sp)
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 0x0039CE84: bgtz $a1, 0x39ce98
        bool positive = ctx->GetS64(5) > 0L;
        // 0x0039CE88: swc1 $f20, 0x20 ($sp)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetFpuBits(20));
        // bgtz tests the whole 64-bit $a1 as signed, so zero and negative both take the short
        // path. The $f20 save sits in the branch delay slot, so it runs on both paths; that is why
        // it is placed before the if.
        if (!positive)
        {
            // 0x0039CE8C: lui $v1, 0x53
            ctx->SetS32(3, unchecked((int)(5439488U)));
            // 0x0039CE90: b 0x39cf64
            // 0x0039CE94: lw $v0, -0x5414 ($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + -21524)));
        }
        else
        {
            // 0x0039CE98: lui $v0, 0x53
            ctx->SetS32(2, unchecked((int)(5439488U)));
            // 0x0039CE9C: lw $v1, -0x66a8 ($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -26280)));
            // 0x0039CEA0: addiu $v0, $v0, -0x66a8
            ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(2) + -26280)));
            // 0x0039CEA4: lw $a0, 0x8 ($v0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 8)));
            // 0x0039CEA8: sll $v1, $v1, 2
            ctx->SetS32(3, unchecked((int)((long)(ctx->GetU32(3)) << 2)));
            // 0x0039CEAC: addu $v1, $v1, $a0
            ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + (int)ctx->GetS32(4))));
            // 0x0039CEB0: jal 0x3a8808
            ctx->SetU64(31, 0x0039CEB8U);
            // 0x0039CEB4: lw $a0, -0x4 ($v1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 4294967292)));
            // The delay-slot load just above sets $a0 before the call. Adding 4294967292 and
            // casting back to uint wraps to -4, so an index of n reads entry n-1. For example,
            // index 3 with a table base of 0x1000 gives 0x1000 + 12 - 4 = 0x1008. The shift by 2
            // and the add both wrap at 32 bits.
            sub_003A8808(ctx, ram);
            // 0x0039CEB8: jal 0x35d8e0
            ctx->SetU64(31, 0x0039CEC0U);
            // 0x0039CEBC: mov.s $f12, $f0
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            // $f0 from sub_003A8808 becomes the argument in $f12. The converted result comes back
            // in $f0 and is copied to $f20 right after. $f20 is saved in the frame, so the value
            // survives the allocation calls below and is still there to store at +12 on either
            // path.
            sub_0035D8E0(ctx, ram);
            // 0x0039CEC0: lui $a3, 0x4a
            ctx->SetS32(7, unchecked((int)(4849664U)));
            // 0x0039CEC4: lw $s0, -0x9e0 ($a3)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(7) + -2528)));
            // 0x0039CEC8: beq $s0, $zero, 0x39cf30
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            // 0x0039CECC: mov.s $f20, $f0
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            // 0x49F620 holds the head of a free list of records, and zero means the list is empty.
            // A record is linked through its word at +12. That link is read and written back as
            // the new head before +12 is overwritten with the converted value. Swapping those two
            // steps would lose the rest of the list. Bit 0x4 is set in the word at +0 before the
            // record is offered to the array below.
            if (!isNull)
            {
                // 0x0039CED0: lw $v0, 0x0 ($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0)));
                // 0x0039CED4: lui $v1, 0x4a
                ctx->SetS32(3, unchecked((int)(4849664U)));
                // 0x0039CED8: lw $a0, 0xc ($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12)));
                // 0x0039CEDC: lw $a1, -0x208c ($v1)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + -8332)));
                // 0x0039CEE0: ori $a2, $v0, 0x4
                ctx->SetU64(6, (ulong)((ctx->GetU64(2) | 4UL)));
                // 0x0039CEE4: sw $a0, -0x9e0 ($a3)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(7) + -2528), ctx->GetU32(4));
                // 0x0039CEE8: sw $a2, 0x0 ($s0)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0), ctx->GetU32(6));
                // 0x0039CEEC: lw $a0, 0x4 ($a1)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4)));
                // 0x0039CEF0: lw $v0, 0x0 ($a1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 0)));
                // 0x0039CEF4: slt $v0, $a0, $v0
                {
                    // The array descriptor is read from 0x49DF74. Its word at +4 indexes a pointer
                    // array whose base is at +8, and the word at +0 bounds it. Both words are
                    // sign-extended 32-bit loads, so the compare is signed. An index equal to the
                    // bound counts as full.
                    ulong __tmp2 = (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0);
                    // bnel runs its delay-slot load of the array base only when the branch is
                    // taken, which is why that load sits inside the if. When there is room, the
                    // record goes into slot index and the index grows by one. For example, index 5
                    // stores at base + 20 and leaves 6. When the array is full, bit 0x4 is cleared
                    // again with the mask 0xFFFFFFFB, and the record is not added.
                    ctx->SetU64(2, __tmp2); // slt
                }
                // 0x0039CEF8: bnel $v0, $zero, 0x39cf10
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // 0x0039CEFC: lw $v0, 0x8 ($a1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 8)));
                    // 0x0039CF10: sll $v1, $a0, 2
                    ctx->SetS32(3, unchecked((int)((long)(ctx->GetU32(4)) << 2)));
                    // 0x0039CF14: addiu $a0, $a0, 0x1
                    ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(4) + 1 /* 0x1 */)));
                    // 0x0039CF18: addu $v1, $v1, $v0
                    ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2))));
                    // 0x0039CF1C: sw $s0, 0x0 ($v1)
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 0), ctx->GetU32(16));
                    // 0x0039CF20: sw $a0, 0x4 ($a1)
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4), ctx->GetU32(4));
                }
                else
                {
                    // 0x0039CF00: addiu $v0, $zero, -0x5
                    ctx->SetS32(2, unchecked((int)(0xFFFFFFFB)));
                    // 0x0039CF04: and $v0, $a2, $v0
                    ctx->SetU64(2, ctx->GetU64(6) & (ulong)(ctx->GetS64(2))); // and
                    // 0x0039CF08: b 0x39cf24
                    // 0x0039CF0C: sw $v0, 0x0 ($s0)
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0), ctx->GetU32(2));
                }
                // 0x0039CF24: swc1 $f20, 0xc ($s0)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12), ctx->GetFpuBits(20));
                // 0x0039CF28: b 0x39cf64
                // 0x0039CF2C: move $v0, $s0
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // 0x0039CF30: lui $v0, 0x53
                ctx->SetS32(2, unchecked((int)(5439488U)));
                // 0x0039CF34: addiu $a1, $zero, 0x10
                ctx->SetS32(5, 16);
                // 0x0039CF38: jal 0x3ad6b8
                ctx->SetU64(31, 0x0039CF40U);
                // 0x0039CF3C: lw $a0, -0x66e8 ($v0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 4294940952)));
                // When the free list is empty a new record is built. $a0 is the word at 0x529918
                // (0x530000 plus 4294940952 wraps to minus 0x66E8) and $a1 is 16. The record's
                // address comes back in $v0. This path reads and writes only offsets 8 and 12,
                // which fall inside the 16 passed.
                sub_003AD6B8(ctx, ram);
                // 0x0039CF40: move $s0, $v0
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // 0x0039CF44: addiu $a1, $zero, 0x6
                ctx->SetS32(5, 6);
                // 0x0039CF48: jal 0x3acb48
                ctx->SetU64(31, 0x0039CF50U);
                // 0x0039CF4C: move $a0, $s0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_003ACB48 gets the new record in $a0 and 6 in $a1. Unlike the pooled path,
                // this path writes 0x4F8B98 (0x500000 minus 0x7468) into +8. It never sets bit 0x4
                // and never adds the record to the pointer array.
                sub_003ACB48(ctx, ram);
                // 0x0039CF50: lui $v1, 0x50
                ctx->SetS32(3, unchecked((int)(5242880U)));
                // 0x0039CF54: swc1 $f20, 0xc ($s0)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12), ctx->GetFpuBits(20));
                // 0x0039CF58: addiu $v1, $v1, -0x7468
                ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + -29800)));
                // 0x0039CF5C: move $v0, $s0
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                // 0x0039CF60: sw $v1, 0x8 ($s0)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 8), ctx->GetU32(3));
            }
        }
        // 0x0039CF64: lq $s0, 0x10 ($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        // 0x0039CF68: ld $ra, 0x0 ($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0)));
        // 0x0039CF6C: lwc1 $f20, 0x20 ($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        // 0x0039CF70: jr $ra
        // 0x0039CF74: addiu $sp, $sp, 0x30
        ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + 48)));
        // $sp is popped in the jr delay slot, so the frame is already released when the dispatcher
        // sees the restored $ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works like sub_0039CE78 with the same frame, table, free list, pointer array and fallback
    /// word at 0x52ABEC. The only difference is that the value is converted by sub_0035D9E0.
    /// </summary>
    public static unsafe void sub_0039CF78(CpuContext* ctx, byte* ram)
    {
        // An entry taken by the dispatcher returns before the frame is pushed, so nothing is
        // restored.
        if (RuntimeDispatcher.CheckEntry(0x0039CF78U, ctx, ram)) return; // sub_0039CF78

        // 0x0039CF78: addiu $sp, $sp, -0x30
        ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + -48)));
        // 0x0039CF7C: sq $s0, 0x10 ($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(16));
        // 0x0039CF80: sd $ra, 0x0 ($sp)
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 0x0039CF84: bgtz $a1, 0x39cf98
        bool positive = ctx->GetS64(5) > 0L;
        // 0x0039CF88: swc1 $f20, 0x20 ($sp)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetFpuBits(20));
        // Zero or negative $a1 returns the word at 0x52ABEC. The $f20 save in the delay slot runs
        // on both paths.
        if (!positive)
        {
            // 0x0039CF8C: lui $v1, 0x53
            ctx->SetS32(3, unchecked((int)(5439488U)));
            // 0x0039CF90: b 0x39d064
            // 0x0039CF94: lw $v0, -0x5414 ($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + -21524)));
        }
        else
        {
            // 0x0039CF98: lui $v0, 0x53
            ctx->SetS32(2, unchecked((int)(5439488U)));
            // 0x0039CF9C: lw $v1, -0x66a8 ($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -26280)));
            // 0x0039CFA0: addiu $v0, $v0, -0x66a8
            ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(2) + -26280)));
            // 0x0039CFA4: lw $a0, 0x8 ($v0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 8)));
            // 0x0039CFA8: sll $v1, $v1, 2
            ctx->SetS32(3, unchecked((int)((long)(ctx->GetU32(3)) << 2)));
            // 0x0039CFAC: addu $v1, $v1, $a0
            ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + (int)ctx->GetS32(4))));
            // 0x0039CFB0: jal 0x3a8808
            ctx->SetU64(31, 0x0039CFB8U);
            // 0x0039CFB4: lw $a0, -0x4 ($v1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 4294967292)));
            // The delay-slot load reads entry index-1, because the uint wrap of 4294967292 turns
            // into -4.
            sub_003A8808(ctx, ram);
            // 0x0039CFB8: jal 0x35d9e0
            ctx->SetU64(31, 0x0039CFC0U);
            // 0x0039CFBC: mov.s $f12, $f0
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            // Only this conversion call differs from the routines next to it. Its $f0 result is
            // kept in $f20 across the allocation calls.
            sub_0035D9E0(ctx, ram);
            // 0x0039CFC0: lui $a3, 0x4a
            ctx->SetS32(7, unchecked((int)(4849664U)));
            // 0x0039CFC4: lw $s0, -0x9e0 ($a3)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(7) + -2528)));
            // 0x0039CFC8: beq $s0, $zero, 0x39d030
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            // 0x0039CFCC: mov.s $f20, $f0
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            // The free-list link at +12 is taken before +12 is overwritten with the converted
            // value.
            if (!isNull)
            {
                // 0x0039CFD0: lw $v0, 0x0 ($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0)));
                // 0x0039CFD4: lui $v1, 0x4a
                ctx->SetS32(3, unchecked((int)(4849664U)));
                // 0x0039CFD8: lw $a0, 0xc ($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12)));
                // 0x0039CFDC: lw $a1, -0x208c ($v1)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + -8332)));
                // 0x0039CFE0: ori $a2, $v0, 0x4
                ctx->SetU64(6, (ulong)((ctx->GetU64(2) | 4UL)));
                // 0x0039CFE4: sw $a0, -0x9e0 ($a3)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(7) + -2528), ctx->GetU32(4));
                // 0x0039CFE8: sw $a2, 0x0 ($s0)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0), ctx->GetU32(6));
                // 0x0039CFEC: lw $a0, 0x4 ($a1)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4)));
                // 0x0039CFF0: lw $v0, 0x0 ($a1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 0)));
                // 0x0039CFF4: slt $v0, $a0, $v0
                {
                    // This is a signed bound check on the pointer array. A full array clears bit
                    // 0x4 again and leaves the record out of the array.
                    ulong __tmp4 = (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0);
                    ctx->SetU64(2, __tmp4); // slt
                }
                // 0x0039CFF8: bnel $v0, $zero, 0x39d010
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // 0x0039CFFC: lw $v0, 0x8 ($a1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 8)));
                    // 0x0039D010: sll $v1, $a0, 2
                    ctx->SetS32(3, unchecked((int)((long)(ctx->GetU32(4)) << 2)));
                    // 0x0039D014: addiu $a0, $a0, 0x1
                    ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(4) + 1 /* 0x1 */)));
                    // 0x0039D018: addu $v1, $v1, $v0
                    ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2))));
                    // 0x0039D01C: sw $s0, 0x0 ($v1)
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 0), ctx->GetU32(16));
                    // 0x0039D020: sw $a0, 0x4 ($a1)
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4), ctx->GetU32(4));
                }
                else
                {
                    // 0x0039D000: addiu $v0, $zero, -0x5
                    ctx->SetS32(2, unchecked((int)(0xFFFFFFFB)));
                    // 0x0039D004: and $v0, $a2, $v0
                    ctx->SetU64(2, ctx->GetU64(6) & (ulong)(ctx->GetS64(2))); // and
                    // 0x0039D008: b 0x39d024
                    // 0x0039D00C: sw $v0, 0x0 ($s0)
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0), ctx->GetU32(2));
                }
                // 0x0039D024: swc1 $f20, 0xc ($s0)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12), ctx->GetFpuBits(20));
                // 0x0039D028: b 0x39d064
                // 0x0039D02C: move $v0, $s0
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // 0x0039D030: lui $v0, 0x53
                ctx->SetS32(2, unchecked((int)(5439488U)));
                // 0x0039D034: addiu $a1, $zero, 0x10
                ctx->SetS32(5, 16);
                // 0x0039D038: jal 0x3ad6b8
                ctx->SetU64(31, 0x0039D040U);
                // 0x0039D03C: lw $a0, -0x66e8 ($v0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 4294940952)));
                // With an empty free list a new record is allocated with 16 in $a1, set up by
                // sub_003ACB48 with 6, and given 0x4F8B98 at +8.
                sub_003AD6B8(ctx, ram);
                // 0x0039D040: move $s0, $v0
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // 0x0039D044: addiu $a1, $zero, 0x6
                ctx->SetS32(5, 6);
                // 0x0039D048: jal 0x3acb48
                ctx->SetU64(31, 0x0039D050U);
                // 0x0039D04C: move $a0, $s0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                // 0x0039D050: lui $v1, 0x50
                ctx->SetS32(3, unchecked((int)(5242880U)));
                // 0x0039D054: swc1 $f20, 0xc ($s0)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12), ctx->GetFpuBits(20));
                // 0x0039D058: addiu $v1, $v1, -0x7468
                ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + -29800)));
                // 0x0039D05C: move $v0, $s0
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                // 0x0039D060: sw $v1, 0x8 ($s0)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 8), ctx->GetU32(3));
            }
        }
        // 0x0039D064: lq $s0, 0x10 ($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        // 0x0039D068: ld $ra, 0x0 ($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0)));
        // 0x0039D06C: lwc1 $f20, 0x20 ($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        // 0x0039D070: jr $ra
        // 0x0039D074: addiu $sp, $sp, 0x30
        ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + 48)));
        // The frame is already popped when the dispatcher gets $ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works like sub_0039CE78 except that the conversion is done by sub_0035D280. The result is
    /// still a record in $v0, or the word at 0x52ABEC when $a1 is not positive.
    /// </summary>
    public static unsafe void sub_0039D078(CpuContext* ctx, byte* ram)
    {
        // An entry taken by the dispatcher returns with nothing pushed.
        if (RuntimeDispatcher.CheckEntry(0x0039D078U, ctx, ram)) return; // sub_0039D078

        // 0x0039D078: addiu $sp, $sp, -0x30
        ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + -48)));
        // 0x0039D07C: sq $s0, 0x10 ($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(16));
        // 0x0039D080: sd $ra, 0x0 ($sp)
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 0x0039D084: bgtz $a1, 0x39d098
        bool positive = ctx->GetS64(5) > 0L;
        // 0x0039D088: swc1 $f20, 0x20 ($sp)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetFpuBits(20));
        if (!positive)
        {
            // 0x0039D08C: lui $v1, 0x53
            ctx->SetS32(3, unchecked((int)(5439488U)));
            // 0x0039D090: b 0x39d164
            // 0x0039D094: lw $v0, -0x5414 ($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + -21524)));
        }
        else
        {
            // 0x0039D098: lui $v0, 0x53
            ctx->SetS32(2, unchecked((int)(5439488U)));
            // 0x0039D09C: lw $v1, -0x66a8 ($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -26280)));
            // 0x0039D0A0: addiu $v0, $v0, -0x66a8
            ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(2) + -26280)));
            // 0x0039D0A4: lw $a0, 0x8 ($v0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 8)));
            // 0x0039D0A8: sll $v1, $v1, 2
            ctx->SetS32(3, unchecked((int)((long)(ctx->GetU32(3)) << 2)));
            // 0x0039D0AC: addu $v1, $v1, $a0
            ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + (int)ctx->GetS32(4))));
            // 0x0039D0B0: jal 0x3a8808
            ctx->SetU64(31, 0x0039D0B8U);
            // 0x0039D0B4: lw $a0, -0x4 ($v1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 4294967292)));
            // The entry index is 1-based, and the wrapped offset of 4294967292 acts as -4.
            sub_003A8808(ctx, ram);
            // 0x0039D0B8: jal 0x35d280
            ctx->SetU64(31, 0x0039D0C0U);
            // 0x0039D0BC: mov.s $f12, $f0
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            // Only this conversion call differs. Its result survives in $f20 until it is stored at
            // +12.
            sub_0035D280(ctx, ram);
            // 0x0039D0C0: lui $a3, 0x4a
            ctx->SetS32(7, unchecked((int)(4849664U)));
            // 0x0039D0C4: lw $s0, -0x9e0 ($a3)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(7) + -2528)));
            // 0x0039D0C8: beq $s0, $zero, 0x39d130
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            // 0x0039D0CC: mov.s $f20, $f0
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            // The link is read from +12 before the value replaces it, and bit 0x4 marks a record
            // that is offered to the pointer array.
            if (!isNull)
            {
                // 0x0039D0D0: lw $v0, 0x0 ($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0)));
                // 0x0039D0D4: lui $v1, 0x4a
                ctx->SetS32(3, unchecked((int)(4849664U)));
                // 0x0039D0D8: lw $a0, 0xc ($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12)));
                // 0x0039D0DC: lw $a1, -0x208c ($v1)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + -8332)));
                // 0x0039D0E0: ori $a2, $v0, 0x4
                ctx->SetU64(6, (ulong)((ctx->GetU64(2) | 4UL)));
                // 0x0039D0E4: sw $a0, -0x9e0 ($a3)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(7) + -2528), ctx->GetU32(4));
                // 0x0039D0E8: sw $a2, 0x0 ($s0)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0), ctx->GetU32(6));
                // 0x0039D0EC: lw $a0, 0x4 ($a1)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4)));
                // 0x0039D0F0: lw $v0, 0x0 ($a1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 0)));
                // 0x0039D0F4: slt $v0, $a0, $v0
                {
                    // Signed compare, so an index equal to the bound is full and bit 0x4 is
                    // cleared.
                    ulong __tmp6 = (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0);
                    ctx->SetU64(2, __tmp6); // slt
                }
                // 0x0039D0F8: bnel $v0, $zero, 0x39d110
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // 0x0039D0FC: lw $v0, 0x8 ($a1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 8)));
                    // 0x0039D110: sll $v1, $a0, 2
                    ctx->SetS32(3, unchecked((int)((long)(ctx->GetU32(4)) << 2)));
                    // 0x0039D114: addiu $a0, $a0, 0x1
                    ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(4) + 1 /* 0x1 */)));
                    // 0x0039D118: addu $v1, $v1, $v0
                    ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2))));
                    // 0x0039D11C: sw $s0, 0x0 ($v1)
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 0), ctx->GetU32(16));
                    // 0x0039D120: sw $a0, 0x4 ($a1)
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4), ctx->GetU32(4));
                }
                else
                {
                    // 0x0039D100: addiu $v0, $zero, -0x5
                    ctx->SetS32(2, unchecked((int)(0xFFFFFFFB)));
                    // 0x0039D104: and $v0, $a2, $v0
                    ctx->SetU64(2, ctx->GetU64(6) & (ulong)(ctx->GetS64(2))); // and
                    // 0x0039D108: b 0x39d124
                    // 0x0039D10C: sw $v0, 0x0 ($s0)
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0), ctx->GetU32(2));
                }
                // 0x0039D124: swc1 $f20, 0xc ($s0)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12), ctx->GetFpuBits(20));
                // 0x0039D128: b 0x39d164
                // 0x0039D12C: move $v0, $s0
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // 0x0039D130: lui $v0, 0x53
                ctx->SetS32(2, unchecked((int)(5439488U)));
                // 0x0039D134: addiu $a1, $zero, 0x10
                ctx->SetS32(5, 16);
                // 0x0039D138: jal 0x3ad6b8
                ctx->SetU64(31, 0x0039D140U);
                // 0x0039D13C: lw $a0, -0x66e8 ($v0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 4294940952)));
                // The fallback allocation path writes +8 but never sets bit 0x4 or adds the record
                // to the array.
                sub_003AD6B8(ctx, ram);
                // 0x0039D140: move $s0, $v0
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // 0x0039D144: addiu $a1, $zero, 0x6
                ctx->SetS32(5, 6);
                // 0x0039D148: jal 0x3acb48
                ctx->SetU64(31, 0x0039D150U);
                // 0x0039D14C: move $a0, $s0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                // 0x0039D150: lui $v1, 0x50
                ctx->SetS32(3, unchecked((int)(5242880U)));
                // 0x0039D154: swc1 $f20, 0xc ($s0)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12), ctx->GetFpuBits(20));
                // 0x0039D158: addiu $v1, $v1, -0x7468
                ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + -29800)));
                // 0x0039D15C: move $v0, $s0
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                // 0x0039D160: sw $v1, 0x8 ($s0)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 8), ctx->GetU32(3));
            }
        }
        // 0x0039D164: lq $s0, 0x10 ($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        // 0x0039D168: ld $ra, 0x0 ($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0)));
        // 0x0039D16C: lwc1 $f20, 0x20 ($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        // 0x0039D170: jr $ra
        // 0x0039D174: addiu $sp, $sp, 0x30
        ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + 48)));
        // $sp is popped in the jr delay slot, before the dispatcher is called.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works like sub_0039CE78 except that the conversion is done by sub_0035D528. The frame layout
    /// and both record paths are the same.
    /// </summary>
    public static unsafe void sub_0039D178(CpuContext* ctx, byte* ram)
    {
        // An entry taken by the dispatcher returns before the frame exists.
        if (RuntimeDispatcher.CheckEntry(0x0039D178U, ctx, ram)) return; // sub_0039D178

        // 0x0039D178: addiu $sp, $sp, -0x30
        ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + -48)));
        // 0x0039D17C: sq $s0, 0x10 ($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(16));
        // 0x0039D180: sd $ra, 0x0 ($sp)
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 0x0039D184: bgtz $a1, 0x39d198
        bool positive = ctx->GetS64(5) > 0L;
        // 0x0039D188: swc1 $f20, 0x20 ($sp)
        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetFpuBits(20));
        if (!positive)
        {
            // 0x0039D18C: lui $v1, 0x53
            ctx->SetS32(3, unchecked((int)(5439488U)));
            // 0x0039D190: b 0x39d264
            // 0x0039D194: lw $v0, -0x5414 ($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + -21524)));
        }
        else
        {
            // 0x0039D198: lui $v0, 0x53
            ctx->SetS32(2, unchecked((int)(5439488U)));
            // 0x0039D19C: lw $v1, -0x66a8 ($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -26280)));
            // 0x0039D1A0: addiu $v0, $v0, -0x66a8
            ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(2) + -26280)));
            // 0x0039D1A4: lw $a0, 0x8 ($v0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 8)));
            // 0x0039D1A8: sll $v1, $v1, 2
            ctx->SetS32(3, unchecked((int)((long)(ctx->GetU32(3)) << 2)));
            // 0x0039D1AC: addu $v1, $v1, $a0
            ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + (int)ctx->GetS32(4))));
            // 0x0039D1B0: jal 0x3a8808
            ctx->SetU64(31, 0x0039D1B8U);
            // 0x0039D1B4: lw $a0, -0x4 ($v1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 4294967292)));
            // The delay-slot load reads entry index-1 of the table through the wrapped offset of
            // -4.
            sub_003A8808(ctx, ram);
            // 0x0039D1B8: jal 0x35d528
            ctx->SetU64(31, 0x0039D1C0U);
            // 0x0039D1BC: mov.s $f12, $f0
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            // Only this conversion call differs. $f20 carries its result to the +12 store on both
            // record paths.
            sub_0035D528(ctx, ram);
            // 0x0039D1C0: lui $a3, 0x4a
            ctx->SetS32(7, unchecked((int)(4849664U)));
            // 0x0039D1C4: lw $s0, -0x9e0 ($a3)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(7) + -2528)));
            // 0x0039D1C8: beq $s0, $zero, 0x39d230
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            // 0x0039D1CC: mov.s $f20, $f0
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            // The next-link at +12 is saved as the list head before the converted value overwrites
            // it.
            if (!isNull)
            {
                // 0x0039D1D0: lw $v0, 0x0 ($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0)));
                // 0x0039D1D4: lui $v1, 0x4a
                ctx->SetS32(3, unchecked((int)(4849664U)));
                // 0x0039D1D8: lw $a0, 0xc ($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12)));
                // 0x0039D1DC: lw $a1, -0x208c ($v1)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + -8332)));
                // 0x0039D1E0: ori $a2, $v0, 0x4
                ctx->SetU64(6, (ulong)((ctx->GetU64(2) | 4UL)));
                // 0x0039D1E4: sw $a0, -0x9e0 ($a3)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(7) + -2528), ctx->GetU32(4));
                // 0x0039D1E8: sw $a2, 0x0 ($s0)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0), ctx->GetU32(6));
                // 0x0039D1EC: lw $a0, 0x4 ($a1)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4)));
                // 0x0039D1F0: lw $v0, 0x0 ($a1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 0)));
                // 0x0039D1F4: slt $v0, $a0, $v0
                {
                    // Signed bound check: a full array clears bit 0x4 with the mask 0xFFFFFFFB.
                    ulong __tmp8 = (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0);
                    ctx->SetU64(2, __tmp8); // slt
                }
                // 0x0039D1F8: bnel $v0, $zero, 0x39d210
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // 0x0039D1FC: lw $v0, 0x8 ($a1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 8)));
                    // 0x0039D210: sll $v1, $a0, 2
                    ctx->SetS32(3, unchecked((int)((long)(ctx->GetU32(4)) << 2)));
                    // 0x0039D214: addiu $a0, $a0, 0x1
                    ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(4) + 1 /* 0x1 */)));
                    // 0x0039D218: addu $v1, $v1, $v0
                    ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2))));
                    // 0x0039D21C: sw $s0, 0x0 ($v1)
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3) + 0), ctx->GetU32(16));
                    // 0x0039D220: sw $a0, 0x4 ($a1)
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4), ctx->GetU32(4));
                }
                else
                {
                    // 0x0039D200: addiu $v0, $zero, -0x5
                    ctx->SetS32(2, unchecked((int)(0xFFFFFFFB)));
                    // 0x0039D204: and $v0, $a2, $v0
                    ctx->SetU64(2, ctx->GetU64(6) & (ulong)(ctx->GetS64(2))); // and
                    // 0x0039D208: b 0x39d224
                    // 0x0039D20C: sw $v0, 0x0 ($s0)
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0), ctx->GetU32(2));
                }
                // 0x0039D224: swc1 $f20, 0xc ($s0)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12), ctx->GetFpuBits(20));
                // 0x0039D228: b 0x39d264
                // 0x0039D22C: move $v0, $s0
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // 0x0039D230: lui $v0, 0x53
                ctx->SetS32(2, unchecked((int)(5439488U)));
                // 0x0039D234: addiu $a1, $zero, 0x10
                ctx->SetS32(5, 16);
                // 0x0039D238: jal 0x3ad6b8
                ctx->SetU64(31, 0x0039D240U);
                // 0x0039D23C: lw $a0, -0x66e8 ($v0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 4294940952)));
                // The new record gets 0x4F8B98 at +8 and is never added to the pointer array.
                sub_003AD6B8(ctx, ram);
                // 0x0039D240: move $s0, $v0
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // 0x0039D244: addiu $a1, $zero, 0x6
                ctx->SetS32(5, 6);
                // 0x0039D248: jal 0x3acb48
                ctx->SetU64(31, 0x0039D250U);
                // 0x0039D24C: move $a0, $s0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                // 0x0039D250: lui $v1, 0x50
                ctx->SetS32(3, unchecked((int)(5242880U)));
                // 0x0039D254: swc1 $f20, 0xc ($s0)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 12), ctx->GetFpuBits(20));
                // 0x0039D258: addiu $v1, $v1, -0x7468
                ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + -29800)));
                // 0x0039D25C: move $v0, $s0
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                // 0x0039D260: sw $v1, 0x8 ($s0)
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 8), ctx->GetU32(3));
            }
        }
        // 0x0039D264: lq $s0, 0x10 ($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        // 0x0039D268: ld $ra, 0x0 ($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0)));
        // 0x0039D26C: lwc1 $f20, 0x20 ($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        // 0x0039D270: jr $ra
        // 0x0039D274: addiu $sp, $sp, 0x30
        ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + 48)));
        // The frame is released in the delay slot, before the dispatcher sees $ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
