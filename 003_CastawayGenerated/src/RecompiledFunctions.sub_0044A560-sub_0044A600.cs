/*
 * Two MIPS routines run as C# over an emulated register file (ctx) and a flat RAM byte array. Each
 * opens with a RuntimeDispatcher entry check, builds a stack frame, saves its callee-saved
 * registers as 128-bit quadwords, and ends by restoring them and passing $ra to
 * RuntimeDispatcher.OnReturn. sub_0044A560 snapshots and zeroes three words of the object in $a0,
 * passes the first snapshot word to sub_003C0540 when it is nonzero, then forwards both arguments
 * to sub_0044A3F0. sub_0044A600 hands the object's words at 0x18 and 0x14 to sub_003BFF60 and
 * clears them. When $a1 is nonzero, it stores two fresh sub_003BFC60 results there, fills the 0x14
 * block from data reachable through $a1, and makes table-dispatched calls on both objects.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS: func_0044A560 at 0x0044a560
    /// </summary>
    public static void sub_0044A560(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the method returns at once, before any
        // register or stack change, so none of the body runs.
        if (RuntimeDispatcher.CheckEntry(0x44A560u, ctx, ram)) return;

        /* 0044A560 addiu $sp,$sp,-0x60 */
        ctx->SetS32(29, ctx->GetS32(29) + -96);

        /* 0044A564 sq $s0,0x50($sp) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));

        /* 0044A568 sq $s1,0x40($sp) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));

        /* 0044A56C addu $s0,$a0,$zero */
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

        /* 0044A570 addu $s1,$a1,$zero */
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));

        /* 0044A574 beq $s1,$zero,$L2 */
        var pc_0044A578_c = ctx->GetU64(17) == ctx->GetU64(0);

        /* 0044A578 sd $ra,0x30($sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));

        // Runs only when $a1 (now $s1) is nonzero; with zero it falls straight to the epilogue.
        // The $ra save above sits in the branch delay slot, which is why it happens on both paths.
        // Inside, fields 0x14, 0x1C and 0x18 of the $s0 object are copied to sp+0, sp+8 and sp+4,
        // so the snapshot is ordered 0x14, 0x18, 0x1C. All three fields are then zeroed, so later
        // code works from the snapshot while the object already reads as zero.
        if (!pc_0044A578_c)
        {
            /* 0044A57C lw $v1,0x14($s0) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));

            /* 0044A580 lw $v0,0x1c($s0) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));

            /* 0044A584 lw $a0,0x18($s0) */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));

            /* 0044A588 sw $v1,0x0($sp) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));

            /* 0044A58C sw $v0,0x8($sp) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));

            /* 0044A590 sw $zero,0x14($s0) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));

            /* 0044A594 sw $a0,0x4($sp) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));

            /* 0044A598 sw $zero,0x18($s0) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));

            /* 0044A59C sw $zero,0x1c($s0) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));

            /* 0044A5A0 sltu $v0,$v1,$a0 */
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));

            /* 0044A5A4 beq $v0,$zero,$L6 */
            var pc_0044A5AC_c = ctx->GetU64(2) == ctx->GetU64(0);

            /* 0044A5A8 addu $a1,$sp,$zero */
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));

            // Entered when the old 0x14 word is below the old 0x18 word, compared unsigned on the
            // full 64-bit register values. $v1 is then stepped by 8 until it is no longer below
            // $a0; only $v0 and $v1 change here.
            if (!pc_0044A5AC_c)
            {
                /* 0044A5AC addiu $v1,$v1,0x8 */
                ctx->SetS32(3, ctx->GetS32(3) + 8);

                // The addiu after the bne is its delay slot, so $v1 gains 8 on every pass,
                // including the last. Example: start 0x100, limit 0x118. $v1 becomes 0x108 before
                // the loop, then 0x110 and 0x118, and the failing test at 0x118 still adds 8,
                // leaving 0x120.
                bool pc_0044A5B8_c;
                do
                {
                    /* 0044A5B0 sltu $v0,$v1,$a0 */
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));

                    /* 0044A5B4 bne $v0,$zero,$L5 */
                    pc_0044A5B8_c = ctx->GetU64(2) != ctx->GetU64(0);

                    /* 0044A5B8 addiu $v1,$v1,0x8 */
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                } while (pc_0044A5B8_c);
            }

            /* 0044A5BC lw $a0,0x0($a1) */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));

            // $a0 now holds the snapshot word read back through $a1 (sp+0), which is the original
            // field 0x14. sub_003C0540 is called with it only when it is nonzero; on both paths
            // $a0 is then reset to the object pointer for the next call.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                /* addu $a0,$s0,$zero */
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // $ra is set to 0x44A5DC, the address after the call's delay slot, so the callee
                // sees the return address the MIPS code would have had.
                ctx->SetU64(31, 0x44A5DCu);
                sub_003C0540(ctx, ram);

                /* addu $a0,$s0,$zero */
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }

            /* jal 0x0044A3F0 */
            ctx->SetU64(31, 0x44A5E8u);

            /* addu $a1,$s1,$zero */
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // The final call receives the original two arguments again ($a0 from $s0, $a1 from
            // $s1), with the object's three fields already zeroed. The epilogue below does not
            // touch $v0, so whatever this call leaves there reaches the caller.
            sub_0044A3F0(ctx, ram);
        }

        /* lq $s0,0x50($sp) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));

        /* lq $s1,0x40($sp) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));

        /* ld $ra,0x30($sp) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));

        /* addiu $sp,$sp,0x60 */
        ctx->SetS32(29, ctx->GetS32(29) + 96);

        /* jr $ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from MIPS: func_0044A600 at 0x0044a600
    /// </summary>
    public static void sub_0044A600(CpuContext* ctx, byte* ram)
    {
        // As in sub_0044A560, exits at once when CheckEntry reports true. Otherwise a 112-byte
        // frame is built, with $s0-$s3 saved as quadwords at 0x60, 0x50, 0x40 and 0x30 and $ra at
        // 0x20. That leaves sp+0..0x1F as a local buffer used below. $s3 keeps the object from
        // $a0, and $s0 keeps the second argument $a1.
        if (RuntimeDispatcher.CheckEntry(0x44A600u, ctx, ram)) return;

        /* 0044A600 addiu $sp,$sp,-0x70 */
        ctx->SetS32(29, ctx->GetS32(29) + -112);

        /* 0044A604 sq $s0,0x60($sp) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));

        /* 0044A608 sq $s3,0x30($sp) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));

        /* 0044A60C addu $s0,$a1,$zero */
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));

        /* 0044A610 sq $s1,0x50($sp) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));

        /* 0044A614 addu $s3,$a0,$zero */
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));

        /* 0044A618 sq $s2,0x40($sp) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));

        /* 0044A61C sd $ra,0x20($sp) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));

        /* 0044A620 lw $v0,0x0($s3) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));

        /* 0044A624 lh $a0,0x68($v0) */
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104u));

        /* 0044A628 lw $v1,0x6c($v0) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108u));

        {
            // Dispatches through the table whose address is the first word of the $s3 object:
            // entry 0x68 gives a signed 16-bit adjustment and entry 0x6C gives the target. The
            // target is captured before the delay-slot instruction rewrites $a0 to $s3 plus the
            // adjustment; for example, an adjustment of -8 passes $s3-8 as the first argument.
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x44A634u);

            /* addu $a0,$s3,$a0 */
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }

        /* lw $v0,0x18($s3) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));

        // A nonzero word at 0x18 is passed as the second argument to sub_003BFF60, whose first
        // argument is the $v0 returned by sub_003BD250. When 0x18 is zero, this whole block is
        // skipped, including the handling of 0x14.
        var pc_0044A640_c = ctx->GetU64(2) == ctx->GetU64(0);
        if (!pc_0044A640_c)
        {
            ctx->SetU64(31, 0x44A648u);
            sub_003BD250(ctx, ram);

            /* lw $a1,0x18($s3) */
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));

            ctx->SetU64(31, 0x44A654u);

            /* addu $a0,$v0,$zero */
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);

            /* lw $v0,0x20($s3) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32u));

            /* andi $v0,$v0,0x2 */
            ctx->SetU64(2, ctx->GetU64(2) & 2ul);

            var pc_0044A660_c = ctx->GetU64(2) == ctx->GetU64(0);
            // Bit 0x2 of word 0x20 decides whether word 0x14 also goes to sub_003BFF60, again with
            // a fresh sub_003BD250 result as the first argument. When the bit is clear, 0x14 is
            // zeroed without the call. The bit is set further down, when 0x14 is filled. Both
            // paths zero 0x14, and 0x18 is zeroed after them.
            if (pc_0044A660_c)
            {
                /* sw $zero,0x14($s3) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 0x44A66Cu);
                sub_003BD250(ctx, ram);

                /* lw $a1,0x14($s3) */
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));

                ctx->SetU64(31, 0x44A678u);

                /* addu $a0,$v0,$zero */
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);

                /* sw $zero,0x14($s3) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20u, ctx->GetU32(0));
            }

            /* sw $zero,0x18($s3) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 24u, ctx->GetU32(0));
        }

        var pc_0044A678_c = ctx->GetU64(16) == ctx->GetU64(0);
        // A zero second argument ends the work here: $s0 is restored and control joins the common
        // epilogue. Each branch restores $s0 itself, because the nonzero path reuses $s0 for
        // another pointer.
        if (pc_0044A678_c)
        {
            /* lq $s0,0x60($sp) */
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        else
        {
            ctx->SetU64(31, 0x44A690u);

            /* addu $a0,$sp,$zero */
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // sub_003D9A80 is given the frame-local buffer at sp. Every path after this call
            // reaches sub_003D9AB0 with the same buffer and 2 before returning.
            sub_003D9A80(ctx, ram);

            /* lui $a2,0x4545 */
            ctx->SetS32(6, 0x45450000);

            /* addu $a0,$sp,$zero */
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

            /* addu $a1,$s0,$zero */
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));

            /* ori $a2,$a2,0x4d54 */
            ctx->SetU64(6, ctx->GetU64(6) | 19796ul);

            /* addiu $a3,$zero,0x1 */
            ctx->SetS32(7, 1);

            ctx->SetU64(31, 0x44A6ACu);

            /* addiu $t0,$zero,0x1 */
            ctx->SetS32(8, 1);
            // The arguments are the sp buffer, the $a1 object, the constant 0x45450000 | 0x4D54 =
            // 0x45454D54 built by the lui/ori pair, and 1 in both $a3 and $t0. The $t0 load sits
            // in the delay slot.
            sub_003C5DA8(ctx, ram);

            var pc_0044A690_c = ctx->GetU64(2) == ctx->GetU64(0);
            // A zero $v0 from sub_003C5DA8 skips all the setup below: only sub_003D9AB0(sp, 2)
            // runs and $s0 is restored.
            if (pc_0044A690_c)
            {
                /* addu $a0,$sp,$zero */
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                ctx->SetU64(31, 0x44A6C0u);

                /* addiu $a1,$zero,0x2 */
                ctx->SetS32(5, 2);
                sub_003D9AB0(ctx, ram);

                /* lq $s0,0x60($sp) */
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            }
            else
            {
                ctx->SetU64(31, 0x44A6D0u);

                /* addu $a0,$sp,$zero */
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // After sub_003D9B48 runs on the local buffer, the word at sp+0x10 is read three
                // times below. Its low 24 bits are merged into field 0x10, and the full word is
                // passed to sub_003BFC60 and to the indirect call on the $a1 object.
                sub_003D9B48(ctx, ram);

                /* lw $a0,0x10($sp) */
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));

                /* lui $v0,0xff */
                ctx->SetS32(2, 16711680);

                /* lw $v1,0x10($s3) */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));

                /* lui $a1,0xff00 */
                ctx->SetS32(5, -16777216);

                /* ori $v0,$v0,0xffff */
                ctx->SetU64(2, ctx->GetU64(2) | 65535ul);

                /* and $a0,$a0,$v0 */
                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                /* and $v1,$v1,$a1 */
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));

                /* or $v1,$v1,$a0 */
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));

                // The value stored to field 0x10 in the delay slot keeps that field's top byte and
                // takes the low 24 bits from sp+0x10. For example, an old value of 0xAB123456 with
                // buffer word 0x77654321 gives 0xAB654321. The 0xFF000000 mask comes from lui
                // 0xff00, and 0x00FFFFFF comes from lui 0xff plus ori 0xffff.
                ctx->SetU64(31, 0x44A6F8u);

                /* sw $v1,0x10($s3) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16u, ctx->GetU32(3));
                sub_003BD250(ctx, ram);

                /* lw $a1,0x10($sp) */
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));

                /* addu $a0,$v0,$zero */
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));

                /* addiu $a2,$zero,0x40 */
                ctx->SetS32(6, 64);

                /* addu $a3,$zero,$zero */
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));

                ctx->SetU64(31, 0x44A710u);

                /* addu $t0,$zero,$zero */
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                // sub_003BFC60 is called with a sub_003BD250 result, the sp+0x10 word, 64, 0 and
                // 0. Its $v0 is written to field 0x18 in the delay slot of the next call, before
                // sub_003BD250 runs again.
                sub_003BFC60(ctx, ram);

                ctx->SetU64(31, 0x44A718u);

                /* sw $v0,0x18($s3) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 24u, ctx->GetU32(2));
                sub_003BD250(ctx, ram);

                /* addu $a3,$zero,$zero */
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));

                /* addu $t0,$zero,$zero */
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));

                /* addu $a0,$v0,$zero */
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));

                /* addiu $a1,$zero,0xd0 */
                ctx->SetS32(5, 208);

                ctx->SetU64(31, 0x44A730u);

                /* addiu $a2,$zero,0x10 */
                ctx->SetS32(6, 16);
                // The second sub_003BFC60 call takes a fresh sub_003BD250 result, 208, 16, 0 and
                // 0, and its $v0 goes to field 0x14. Bit 0x2 is then ORed into word 0x20; this is
                // the bit tested above to decide whether 0x14 is passed to sub_003BFF60. $s2 takes
                // the 0x18 value, and $s1 points 192 bytes into it.
                sub_003BFC60(ctx, ram);

                /* lw $v1,0x20($s3) */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32u));

                /* sw $v0,0x14($s3) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20u, ctx->GetU32(2));

                /* ori $v1,$v1,0x2 */
                ctx->SetU64(3, ctx->GetU64(3) | 2ul);

                /* lw $s2,0x18($s3) */
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));

                /* sw $v1,0x20($s3) */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 32u, ctx->GetU32(3));

                /* addu $a1,$s2,$zero */
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));

                /* addiu $s1,$s2,0xc0 */
                ctx->SetS32(17, ctx->GetS32(18) + 192);

                /* lw $v1,0x28($s0) */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));

                /* lw $a2,0x10($sp) */
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));

                /* lh $a0,0x18($v1) */
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));

                /* lw $v0,0x1c($v1) */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));

                {
                    // A second table dispatch, this time on the $a1 object. The table address is
                    // that object's word at 0x28, and the entry at 0x18/0x1C gives the adjustment
                    // and target. $a0 becomes $s0 plus the adjustment, $a1 is the 0x18 value, and
                    // $a2 is the sp+0x10 word.
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x44A764u);

                    /* addu $a0,$s0,$a0 */
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }

                /* lw $s0,0x14($s3) */
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));

                /* addu $a1,$s1,$zero */
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));

                /* addiu $a2,$zero,0x5c */
                ctx->SetS32(6, 92);

                /* jal 0x00463750 */
                ctx->SetU64(31, 0x44A778u);

                /* addu $a0,$s0,$zero */
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // From here $s0 is no longer the second argument but the 0x14 value. sub_00463750
                // receives it, $s1 (the 0x18 value plus 192) and 92. The copies that follow write
                // offsets from 92 upward in the same target.
                sub_00463750(ctx, ram);

                // Field-by-field copy from the $s1 block into the $s0 block, where offsets differ
                // between the two: for example, source 96 goes to target 92 and source 124 goes to
                // target 108. Word values move as raw 32-bit words through FPU registers 0 and 1.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetFpuBits(0));

                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 100u));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 96u, (ushort)ctx->GetU32(2));

                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 102u));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 98u, (ushort)ctx->GetU32(3));

                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100u, ctx->GetFpuBits(0));

                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 108u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, ctx->GetFpuBits(1));

                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108u, ctx->GetFpuBits(0));

                // Each LoadDoubleLeft/Right pair reads 8 bytes that need not be 8-aligned (left at
                // addr+7, right at addr), and the Store pair writes them the same way, followed by
                // a plain word, for 12 bytes in all. Since $s1 = $s2 + 192, $s2+304 is source
                // offset 112, so this group moves source 112-123 to target 112-123. The next two
                // groups move 128-139 and 144-155 to the same target offsets.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 311u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 304u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 312u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 119u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 112u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120u, ctx->GetU32(3));

                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetFpuBits(0));

                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 327u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 320u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 328u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 135u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 128u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(3));

                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetFpuBits(0));

                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 343u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 336u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 344u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 151u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 144u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(3));

                // Source 160 goes to target 156 through $v0 rather than an FPU register. Source
                // 176-191 then lands at target 160-175 as four words, and source 164 goes to
                // target 176.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(2));

                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetFpuBits(0));

                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetFpuBits(1));

                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetFpuBits(0));

                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172u, ctx->GetFpuBits(1));

                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 164u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176u, ctx->GetFpuBits(0));

                // Two single bytes move from source 173 and 174 to target 180 and 181; each is
                // zero-extended in a register, and then its low byte is stored.
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 173u));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 180u, (byte)ctx->GetU32(2));

                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 174u));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 181u, (byte)ctx->GetU32(3));

                // The source word at 192 is read before target word 192 is zeroed, and the value
                // read is then written to target 184.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184u, ctx->GetU32(4));

                /* lw $v0,0x0($s3) */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));

                /* lh $a0,0x70($v0) */
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112u));

                /* lw $v1,0x74($v0) */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u));

                {
                    // A third table dispatch, again on the $s3 object through its first word, this
                    // time using entry 0x70 for the adjustment and 0x74 for the target.
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x44A860u);

                    /* addu $a0,$s3,$a0 */
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }

                /* addu $a0,$sp,$zero */
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                ctx->SetU64(31, 0x44A86Cu);

                /* addiu $a1,$zero,0x2 */
                ctx->SetS32(5, 2);
                // Matches the sub_003D9AB0(sp, 2) call on the zero-result path, so both paths
                // after sub_003D9A80 end the same way before $s0 is restored.
                sub_003D9AB0(ctx, ram);

                /* lq $s0,0x60($sp) */
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            }
        }

        /* lq $s1,0x50($sp) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));

        /* lq $s2,0x40($sp) */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));

        /* lq $s3,0x30($sp) */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));

        /* ld $ra,0x20($sp) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));

        /* addiu $sp,$sp,0x70 */
        ctx->SetS32(29, ctx->GetS32(29) + 112);

        /* jr $ra */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
