using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // ---- sub_002D9A48: FUN_002d9a48 (0x2d9a48-0x2d9c84) -> C#
    public static void sub_002D9A48(CpuContext* ctx, byte* ram)
    {
        // Entry hook keyed on this routine's own address (0x2D9A48). Returning here skips
        // everything, including the stack frame, so there is nothing to restore.
        if (RuntimeDispatcher.CheckEntry(2988616u, ctx, ram))
        {
            return;
        }
        /* daddiu $sp, $sp, -0x70 */
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        /* sq $s0, 0x60($sp) */
        Ps2Memory.Write128(ctx, ram, 96u + ctx->GetU32(29), ctx->GetVec(16));
        /* sq $s3, 0x30($sp) */
        Ps2Memory.Write128(ctx, ram, 48u + ctx->GetU32(29), ctx->GetVec(19));
        /* or $s0, $a0, $zero */
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        /* sq $s4, 0x20($sp) */
        Ps2Memory.Write128(ctx, ram, 32u + ctx->GetU32(29), ctx->GetVec(20));
        /* or $s3, $a2, $zero */
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        /* sq $s5, 0x10($sp) */
        Ps2Memory.Write128(ctx, ram, 16u + ctx->GetU32(29), ctx->GetVec(21));
        /* or $s4, $a3, $zero */
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        /* sq $s1, 0x50($sp) */
        Ps2Memory.Write128(ctx, ram, 80u + ctx->GetU32(29), ctx->GetVec(17));
        /* sq $s2, 0x40($sp) */
        Ps2Memory.Write128(ctx, ram, 64u + ctx->GetU32(29), ctx->GetVec(18));
        /* sd $ra, 0x0($sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        /* lw $v1, 0xa0($s0) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160u));
        /* slti $v0, $v1, 0x6 */
        ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 6L) ? 1 : 0));
        /* beq $v0, $zero */
        bool bc_v0 = ctx->GetU64(2) == ctx->GetU64(0);
        /* or $s5, $a1, $zero */
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        // Row index at 0xa0 must be below 6. The test is a signed compare against the upper bound
        // only.
        if (!bc_v0)
        {
        /* lw $a0, 0xa4($s0) */
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
        /* slti $v0, $a0, 0x9 */
        ctx->SetU64(2, (ulong)((ctx->GetS64(4) < 9L) ? 1 : 0));
        /* beq $v0, $zero */
        bool bc_v02 = ctx->GetU64(2) == ctx->GetU64(0);
        /* addiu $s1, $zero, 0x24 */
        ctx->SetS32(17, 36);
        // Column index at 0xa4 must be below 9. Rows are 9 words (36 bytes) wide, so the table at
        // 0xd0 holds 6 x 9 slots.
        if (!bc_v02)
        {
        /* sll $v0, $a0, 2 */
        ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
        /* mult $v1, $s1 */
        long __mult01 = (long)ctx->GetS32(3) * (long)ctx->GetS32(17);
        // mult writes both HI and LO. Only LO is read here.
        ctx->LO = (ulong)(int)__mult01;
        ctx->HI = (ulong)(int)(__mult01 >> 32);
        /* mflo $v1 */
        ctx->SetS32(3, (int)(ctx->LO));
        /* addiu $s2, $s0, 0xd0 */
        ctx->SetS32(18, ctx->GetS32(16) + 208);
        /* addu $v0, $v0, $v1 */
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        /* addu $v0, $s2, $v0 */
        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
        /* lw $v1, 0x0($v0) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        /* bne $v1, $zero */
        bool bc_v03 = ctx->GetU64(3) != ctx->GetU64(0);
        // Only an empty (zero) slot gets a new entry. An occupied slot leaves the column index
        // unchanged.
        if (!bc_v03)
        {
        /* jal 0x3c03b0 */
        ctx->SetU64(31, 2988732uL);
        /* addiu $a0, $zero, 0x24 */
        ctx->SetS32(4, 36);
        // The argument 36 in $a0 is set in the delay slot, so it is already in place when the call
        // runs.
        sub_003C03B0(ctx, ram);
        /* lw $a1, 0x1a8($s0) */
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424u));
        /* or $a0, $v0, $zero */
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        /* or $t0, $s3, $zero */
        ctx->SetU64(8, ctx->GetU64(19) + ctx->GetU64(0));
        /* or $a2, $zero, $zero */
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        /* or $a3, $s5, $zero */
        ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
        /* or $t1, $s4, $zero */
        ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
        /* jal 0x2e79b0 */
        ctx->SetU64(31, 2988764uL);
        /* ori $t2, $zero, 0x1 */
        ctx->SetU64(10, 1uL);
        // The result in $v0 becomes the slot value. $t2 = 1 is a delay-slot argument, set before
        // the call.
        sub_002E79B0(ctx, ram);
        /* lw $v1, 0xa0($s0) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160u));
        /* or $a2, $v0, $zero */
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        /* lw $v0, 0xa4($s0) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
        /* lui $a0, 0x4a */
        ctx->SetS64(4, 4849664);
        /* mult $v1, $s1 */
        long __mult02 = (long)ctx->GetS32(3) * (long)ctx->GetS32(17);
        // Both indices are reread after the calls because the callees may have changed the record.
        // Example: row 2, column 3 gives offset 2*36 + 3*4 = 84. That is slot s0+0x124 and lookup
        // word 0x499C78 + 84 = 0x499CCC.
        ctx->LO = (ulong)(int)__mult02;
        ctx->HI = (ulong)(int)(__mult02 >> 32);
        /* mflo $v1 */
        ctx->SetS32(3, (int)(ctx->LO));
        /* addiu $a0, $a0, -0x6388 */
        ctx->SetS32(4, ctx->GetS32(4) + -25480);
        /* sll $v0, $v0, 2 */
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        /* addu $v0, $v0, $v1 */
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        /* addu $v0, $s2, $v0 */
        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
        /* sw $a2, 0x0($v0) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(6));
        /* lw $v1, 0xa0($s0) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160u));
        /* lw $v0, 0xa4($s0) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
        /* mult $v1, $s1 */
        long __mult03 = (long)ctx->GetS32(3) * (long)ctx->GetS32(17);
        ctx->LO = (ulong)(int)__mult03;
        ctx->HI = (ulong)(int)(__mult03 >> 32);
        /* mflo $v1 */
        ctx->SetS32(3, (int)(ctx->LO));
        /* sll $v0, $v0, 2 */
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        /* lw $t0, 0x14($a2) */
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
        /* addu $v0, $v0, $v1 */
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        /* addu $v0, $v0, $a0 */
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        /* lw $a1, 0x0($v0) */
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // The test on entry+0x14 is captured before the delay-slot store, so entry+0x18 gets the
        // lookup word on both paths.
        bool bc_t01 = ctx->GetU64(8) != ctx->GetU64(0);
        /* sw $a1, 0x18($a2) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 24u, ctx->GetU32(5));
        if (bc_t01)
        {
        /* lw $v0, 0x0($s0) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Every follow-up call needs both the word at offset 0 and the word at 0x1c to be nonzero.
        // Otherwise it goes straight to the increment.
        if (ctx->GetU64(2) == 0L)
        {
        /* lw $v0, 0xa4($s0) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
        goto L1;
        }
        /* lw $a0, 0x1c($s0) */
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        bool bc_a0 = ctx->GetU64(4) != ctx->GetU64(0);
        /* or $a2, $t0, $zero */
        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
        if (!bc_a0)
        {
        /* lw $v0, 0xa4($s0) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
        goto L1;
        }
        /* lw $a3, 0x7c($s0) */
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
        /* jal 0x27a268 */
        ctx->SetU64(31, 2988880uL);
        /* or $t0, $zero, $zero */
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A268(ctx, ram);
        // The flag is always 1, so the path after the call always reaches L1.
        int bal_target_0 = 1;
        /* lw $v0, 0xa4($s0) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
        if (bal_target_0 != 0)
        {
        goto L1;
        }
        }
        /* lw $a2, 0x10($a2) */
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u));
        // The load of the offset-0 word sits in the delay slot, so $v0 holds it on both sides. The
        // test at the later check relies on that.
        bool bc_a2 = ctx->GetU64(6) != ctx->GetU64(0);
        /* lw $v0, 0x0($s0) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        if (bc_a2)
        {
        if (ctx->GetU64(2) == 0L)
        {
        /* lw $v0, 0xa4($s0) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
        goto L1;
        }
        /* lw $a0, 0x1c($s0) */
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        if (ctx->GetU64(4) == 0L)
        {
        /* lw $v0, 0xa4($s0) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
        goto L1;
        }
        /* lw $a3, 0x7c($s0) */
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
        /* jal 0x27a1d0 */
        ctx->SetU64(31, 2988932uL);
        /* or $t0, $zero, $zero */
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // Same helper as the fallback below, but here it is passed the nonzero word from
        // entry+0x10.
        sub_0027A1D0(ctx, ram);
        int bal_target_1 = 1;
        /* lw $v0, 0xa4($s0) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
        if (bal_target_1 != 0)
        {
        goto L1;
        }
        }
        if (ctx->GetU64(2) == 0L)
        {
        /* lw $v0, 0xa4($s0) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
        goto L1;
        }
        /* lw $a0, 0x1c($s0) */
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        if (ctx->GetU64(4) == 0L)
        {
        /* lw $v0, 0xa4($s0) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
        goto L1;
        }
        /* lui $a2, 0x9f93 */
        ctx->SetS32(6, -1617756160);
        /* lw $a3, 0x7c($s0) */
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
        /* ori $a2, $a2, 0xff74 */
        ctx->SetU64(6, ctx->GetU64(6) | 65396uL);
        /* jal 0x27a1d0 */
        ctx->SetU64(31, 2988980uL);
        /* or $t0, $zero, $zero */
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // Fallback when both entry+0x14 and entry+0x10 are zero. The helper then gets the fixed
        // constant built in $a2.
        sub_0027A1D0(ctx, ram);
        /* lw $v0, 0xa4($s0) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
        // Every path reloads $v0 from 0xa4 because the calls overwrite it. The column index
        // advances by one only after a new entry was stored.
        L1:
        /* addiu $v0, $v0, 0x1 */
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        /* sw $v0, 0xa4($s0) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(2));
        }
        }
        }
        /* lq $s0, 0x60($sp) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        /* lq $s1, 0x50($sp) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        /* lq $s2, 0x40($sp) */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        /* lq $s3, 0x30($sp) */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        /* lq $s4, 0x20($sp) */
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        /* lq $s5, 0x10($sp) */
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        /* ld $ra, 0x0($sp) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        /* daddiu $sp, $sp, 0x70 */
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        /* jr $ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // $ra was restored from the stack, so the dispatcher resumes at the caller's saved
        // address.
        return;
    }
}
