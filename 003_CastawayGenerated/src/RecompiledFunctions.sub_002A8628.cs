using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object in $a0, the index in $a1 and a pass-through value in $a2, which goes only
    /// to the final call. The 0x70-byte frame holds $s0..$s3 at 0x60..0x30 and $ra at 0x20. It also
    /// holds an argument block at sp+0 (the word from object+0x11C, then the index at sp+4) and a
    /// result word at sp+0x10.
    /// </summary>
    public static unsafe void sub_002A8628(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, none of the body runs, and no registers or memory
        // are touched here.
        if (RuntimeDispatcher.CheckEntry(2786856u, ctx, ram)) return;

        // 0x002A8628: addiu $sp, $sp, -0x70
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 0x002A862C: sq $s0, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // 0x002A8630: sq $s1, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // 0x002A8634: daddu $s0, $a1, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x002A8638: sq $s3, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        // 0x002A863C: daddu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x002A8640: sq $s2, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // 0x002A8644: daddu $s3, $a2, $zero
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        // 0x002A8648: sd $ra, 0x20($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // 0x002A864C: daddu $a0, $sp, $zero
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x002A8650: addiu $a1, $sp, 0x10
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        // 0x002A8654: lw $v0, 0x11C($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 284u));
        // 0x002A8658: sw $zero, 0x10($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
        // 0x002A865C: sw $v0, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        // 0x002A8660: jal 0x0034F340
        ctx->SetU64(31, 2786920ul);
        // 0x002A8664: sw $s0, 0x4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
        // The store of the index to sp+4 comes from the jal delay slot, so it has to stay above
        // this call. The callee gets sp in $a0 and sp+0x10 in $a1. The zero stored at sp+0x10
        // beforehand means a callee that leaves that word alone reads as zero below.
        sub_0034F340(ctx, ram);
        // 0x002A8668: sltiu $v1, $s0, 0x8
        ctx->SetU64(3, (ulong)(ctx->GetU64(16) < 8ul ? 1 : 0));
        // The flag is taken before the next line overwrites $v1 with index*4, matching the branch
        // delay slot. Moving it after that line would test the shifted value instead.
        bool cnd10480 = ctx->GetU64(3) == ctx->GetU64(0);
        // 0x002A8670: sll $v1, $s0, 2
        ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
        // sltiu compares the full 64-bit index as unsigned, so only 0..7 take the table path. A
        // negative index counts as huge and takes the default text below.
        if (!cnd10480)
        {
            // 0x002A8674: lui $v0, 0x4FF
            ctx->SetS32(2, 5046272);
            // 0x002A8678: addiu $v0, $v0, -15168
            ctx->SetS32(2, ctx->GetS32(2) + -15168);
            // 0x002A867C: daddu $s0, $v1, $zero
            ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
            // 0x002A8680: addu $v1, $v1, $v0
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // 0x002A8684: lw $a0, 0x0($v1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // 0x002A8688: jr $a0
            uint jrTarget1720 = ctx->GetU32(4);
            // Table word address = 0x04FF0000 - 0x3B40 + index*4 = 0x04FEC4C0 + index*4. For
            // example, index 3 reads 0x04FEC4CC. Which case runs depends on the word stored there,
            // not on the index itself. The split at 0x2A8750 and 0x2A87D0 only narrows the search.
            if (jrTarget1720 <= 2787152u)
            {
                switch (jrTarget1720)
                {
                case 0x002A8690:
                    goto L_0x002A8690;
                case 0x002A86D0:
                    goto L_0x002A86D0;
                case 0x002A8710:
                    goto L_0x002A8710;
                case 0x002A8750:
                    goto L_0x002A8750;
                }
            }
            else if (jrTarget1720 <= 2787280u)
            {
                switch (jrTarget1720)
                {
                case 0x002A8790:
                    goto L_0x002A8790;
                case 0x002A87D0:
                    goto L_0x002A87D0;
                }
            }
            else
            {
                switch (jrTarget1720)
                {
                case 0x002A8810:
                    goto L_0x002A8810;
                case 0x002A8850:
                    goto L_0x002A8850;
                }
            }
            // A table word that matches none of the eight labels is handed to the dispatcher.
            // Control never comes back to the code below, so no slot write or register restore
            // happens here for it.
            RuntimeDispatcher.JumpIndirect(jrTarget1720, ctx, ram);
            return;
// Each case follows one pattern. $s2 becomes the slot address object + index*4 + 0x150, since $s0
// already holds index*4. A nonzero result word at sp+0x10 picks the first text of the pair and
// zero picks the second. Both go to sub_0034A9E8 with $a0 = 0x05004D90.
L_0x002A8690:
            // 0x002A8690: addiu $v0, $s0, 0x150
            ctx->SetS32(2, ctx->GetS32(16) + 336);
            // 0x002A8694: lw $v1, 0x10($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            // This reads the word the earlier call had a chance to write; it is still zero if the
            // callee left it untouched.
            bool cnd10481 = ctx->GetU64(3) == ctx->GetU64(0);
            // 0x002A869C: addu $s2, $s1, $v0
            ctx->SetS32(18, ctx->GetS32(17) + ctx->GetS32(2));
            if (!cnd10481)
            {
                // 0x002A86A0: lui $a0, 0x500
                ctx->SetS32(4, 5308416);
                // 0x002A86A4: lui $a1, 0x4FF
                ctx->SetS32(5, 5046272);
                // 0x002A86A8: addiu $a0, $a0, 0x4D90
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                // 0x002A86AC: jal 0x0034A9E8
                ctx->SetU64(31, 2786996ul);
                // 0x002A86B0: addiu $a1, $a1, -0x3D00
                ctx->SetS32(5, ctx->GetS32(5) + -15616);
                sub_0034A9E8(ctx, ram);
                // The always-true flag stands for an unconditional branch. Its delay slot,
                // clearing $a1, runs first, so the call has already happened and only the null
                // check and store remain.
                bool cnd10482 = true;
                // 0x002A86B8: daddu $a1, $zero, $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // This reuses the shared tail at 0x2A8898.
                if (cnd10482) goto L_0x002A8898;
            }
            // 0x002A86BC: lui $a0, 0x500
            ctx->SetS32(4, 5308416);
            // 0x002A86C0: lui $a1, 0x4FF
            ctx->SetS32(5, 5046272);
            // 0x002A86C4: addiu $a0, $a0, 0x4D90
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            // The zero-result path jumps with $a1 set to the second text. The shared call at
            // 0x2A888C then clears $a1 itself.
            bool cnd10483 = true;
            // 0x002A86CC: addiu $a1, $a1, -0x3CE8
            ctx->SetS32(5, ctx->GetS32(5) + -15592);
            if (cnd10483) goto L_0x002A888C;
L_0x002A86D0:
            // 0x002A86D0: addiu $v0, $s0, 0x150
            ctx->SetS32(2, ctx->GetS32(16) + 336);
            // 0x002A86D4: lw $v1, 0x10($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            // The pair addresses step by 0x38 per case. Case k uses 0x04FEC300 + 0x38*k when the
            // result is nonzero and that plus 0x18 when it is zero. For example, this case uses
            // 0x04FEC338 / 0x04FEC350.
            bool cnd10484 = ctx->GetU64(3) == ctx->GetU64(0);
            // 0x002A86DC: addu $s2, $s1, $v0
            ctx->SetS32(18, ctx->GetS32(17) + ctx->GetS32(2));
            if (!cnd10484)
            {
                // 0x002A86E0: lui $a0, 0x500
                ctx->SetS32(4, 5308416);
                // 0x002A86E4: lui $a1, 0x4FF
                ctx->SetS32(5, 5046272);
                // 0x002A86E8: addiu $a0, $a0, 0x4D90
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                // 0x002A86EC: jal 0x0034A9E8
                ctx->SetU64(31, 2787060ul);
                // 0x002A86F0: addiu $a1, $a1, -0x3CC8
                ctx->SetS32(5, ctx->GetS32(5) + -15560);
                sub_0034A9E8(ctx, ram);
                bool cnd10485 = true;
                // 0x002A86F8: daddu $a1, $zero, $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (cnd10485) goto L_0x002A8898;
            }
            // 0x002A86FC: lui $a0, 0x500
            ctx->SetS32(4, 5308416);
            // 0x002A8700: lui $a1, 0x4FF
            ctx->SetS32(5, 5046272);
            // 0x002A8704: addiu $a0, $a0, 0x4D90
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            bool cnd10486 = true;
            // 0x002A870C: addiu $a1, $a1, -0x3CB0
            ctx->SetS32(5, ctx->GetS32(5) + -15536);
            if (cnd10486) goto L_0x002A888C;
L_0x002A8710:
            // 0x002A8710: addiu $v0, $s0, 0x150
            ctx->SetS32(2, ctx->GetS32(16) + 336);
            // 0x002A8714: lw $v1, 0x10($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            bool cnd10487 = ctx->GetU64(3) == ctx->GetU64(0);
            // 0x002A871C: addu $s2, $s1, $v0
            ctx->SetS32(18, ctx->GetS32(17) + ctx->GetS32(2));
            if (!cnd10487)
            {
                // 0x002A8720: lui $a0, 0x500
                ctx->SetS32(4, 5308416);
                // 0x002A8724: lui $a1, 0x4FF
                ctx->SetS32(5, 5046272);
                // 0x002A8728: addiu $a0, $a0, 0x4D90
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                // 0x002A872C: jal 0x0034A9E8
                ctx->SetU64(31, 2787124ul);
                // 0x002A8730: addiu $a1, $a1, -0x3C90
                ctx->SetS32(5, ctx->GetS32(5) + -15504);
                sub_0034A9E8(ctx, ram);
                bool cnd10488 = true;
                // 0x002A8738: daddu $a1, $zero, $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (cnd10488) goto L_0x002A8898;
            }
            // 0x002A873C: lui $a0, 0x500
            ctx->SetS32(4, 5308416);
            // 0x002A8740: lui $a1, 0x4FF
            ctx->SetS32(5, 5046272);
            // 0x002A8744: addiu $a0, $a0, 0x4D90
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            bool cnd10489 = true;
            // 0x002A874C: addiu $a1, $a1, -0x3C78
            ctx->SetS32(5, ctx->GetS32(5) + -15480);
            if (cnd10489) goto L_0x002A888C;
L_0x002A8750:
            // 0x002A8750: addiu $v0, $s0, 0x150
            ctx->SetS32(2, ctx->GetS32(16) + 336);
            // 0x002A8754: lw $v1, 0x10($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            bool cnd10490 = ctx->GetU64(3) == ctx->GetU64(0);
            // 0x002A875C: addu $s2, $s1, $v0
            ctx->SetS32(18, ctx->GetS32(17) + ctx->GetS32(2));
            if (!cnd10490)
            {
                // 0x002A8760: lui $a0, 0x500
                ctx->SetS32(4, 5308416);
                // 0x002A8764: lui $a1, 0x4FF
                ctx->SetS32(5, 5046272);
                // 0x002A8768: addiu $a0, $a0, 0x4D90
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                // 0x002A876C: jal 0x0034A9E8
                ctx->SetU64(31, 2787188ul);
                // 0x002A8770: addiu $a1, $a1, -0x3C58
                ctx->SetS32(5, ctx->GetS32(5) + -15448);
                sub_0034A9E8(ctx, ram);
                bool cnd10491 = true;
                // 0x002A8778: daddu $a1, $zero, $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (cnd10491) goto L_0x002A8898;
            }
            // 0x002A877C: lui $a0, 0x500
            ctx->SetS32(4, 5308416);
            // 0x002A8780: lui $a1, 0x4FF
            ctx->SetS32(5, 5046272);
            // 0x002A8784: addiu $a0, $a0, 0x4D90
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            bool cnd10492 = true;
            // 0x002A878C: addiu $a1, $a1, -0x3C40
            ctx->SetS32(5, ctx->GetS32(5) + -15424);
            if (cnd10492) goto L_0x002A888C;
L_0x002A8790:
            // 0x002A8790: addiu $v0, $s0, 0x150
            ctx->SetS32(2, ctx->GetS32(16) + 336);
            // 0x002A8794: lw $v1, 0x10($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            bool cnd10493 = ctx->GetU64(3) == ctx->GetU64(0);
            // 0x002A879C: addu $s2, $s1, $v0
            ctx->SetS32(18, ctx->GetS32(17) + ctx->GetS32(2));
            if (!cnd10493)
            {
                // 0x002A87A0: lui $a0, 0x500
                ctx->SetS32(4, 5308416);
                // 0x002A87A4: lui $a1, 0x4FF
                ctx->SetS32(5, 5046272);
                // 0x002A87A8: addiu $a0, $a0, 0x4D90
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                // 0x002A87AC: jal 0x0034A9E8
                ctx->SetU64(31, 2787252ul);
                // 0x002A87B0: addiu $a1, $a1, -0x3C20
                ctx->SetS32(5, ctx->GetS32(5) + -15392);
                sub_0034A9E8(ctx, ram);
                bool cnd10494 = true;
                // 0x002A87B8: daddu $a1, $zero, $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (cnd10494) goto L_0x002A8898;
            }
            // 0x002A87BC: lui $a0, 0x500
            ctx->SetS32(4, 5308416);
            // 0x002A87C0: lui $a1, 0x4FF
            ctx->SetS32(5, 5046272);
            // 0x002A87C4: addiu $a0, $a0, 0x4D90
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            bool cnd10495 = true;
            // 0x002A87CC: addiu $a1, $a1, -0x3C08
            ctx->SetS32(5, ctx->GetS32(5) + -15368);
            if (cnd10495) goto L_0x002A888C;
L_0x002A87D0:
            // 0x002A87D0: addiu $v0, $s0, 0x150
            ctx->SetS32(2, ctx->GetS32(16) + 336);
            // 0x002A87D4: lw $v1, 0x10($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            bool cnd10496 = ctx->GetU64(3) == ctx->GetU64(0);
            // 0x002A87DC: addu $s2, $s1, $v0
            ctx->SetS32(18, ctx->GetS32(17) + ctx->GetS32(2));
            if (!cnd10496)
            {
                // 0x002A87E0: lui $a0, 0x500
                ctx->SetS32(4, 5308416);
                // 0x002A87E4: lui $a1, 0x4FF
                ctx->SetS32(5, 5046272);
                // 0x002A87E8: addiu $a0, $a0, 0x4D90
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                // 0x002A87EC: jal 0x0034A9E8
                ctx->SetU64(31, 2787316ul);
                // 0x002A87F0: addiu $a1, $a1, -0x3BE8
                ctx->SetS32(5, ctx->GetS32(5) + -15336);
                sub_0034A9E8(ctx, ram);
                bool cnd10497 = true;
                // 0x002A87F8: daddu $a1, $zero, $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (cnd10497) goto L_0x002A8898;
            }
            // 0x002A87FC: lui $a0, 0x500
            ctx->SetS32(4, 5308416);
            // 0x002A8800: lui $a1, 0x4FF
            ctx->SetS32(5, 5046272);
            // 0x002A8804: addiu $a0, $a0, 0x4D90
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            bool cnd10498 = true;
            // 0x002A880C: addiu $a1, $a1, -0x3BD0
            ctx->SetS32(5, ctx->GetS32(5) + -15312);
            if (cnd10498) goto L_0x002A888C;
L_0x002A8810:
            // 0x002A8810: addiu $v0, $s0, 0x150
            ctx->SetS32(2, ctx->GetS32(16) + 336);
            // 0x002A8814: lw $v1, 0x10($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            bool cnd10499 = ctx->GetU64(3) == ctx->GetU64(0);
            // 0x002A881C: addu $s2, $s1, $v0
            ctx->SetS32(18, ctx->GetS32(17) + ctx->GetS32(2));
            if (!cnd10499)
            {
                // 0x002A8820: lui $a0, 0x500
                ctx->SetS32(4, 5308416);
                // 0x002A8824: lui $a1, 0x4FF
                ctx->SetS32(5, 5046272);
                // 0x002A8828: addiu $a0, $a0, 0x4D90
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                // 0x002A882C: jal 0x0034A9E8
                ctx->SetU64(31, 2787380ul);
                // 0x002A8830: addiu $a1, $a1, -0x3BB0
                ctx->SetS32(5, ctx->GetS32(5) + -15280);
                sub_0034A9E8(ctx, ram);
                bool cnd10500 = true;
                // 0x002A8838: daddu $a1, $zero, $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (cnd10500) goto L_0x002A8898;
            }
            // 0x002A883C: lui $a0, 0x500
            ctx->SetS32(4, 5308416);
            // 0x002A8840: lui $a1, 0x4FF
            ctx->SetS32(5, 5046272);
            // 0x002A8844: addiu $a0, $a0, 0x4D90
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            bool cnd10501 = true;
            // 0x002A884C: addiu $a1, $a1, -0x3B98
            ctx->SetS32(5, ctx->GetS32(5) + -15256);
            if (cnd10501) goto L_0x002A888C;
L_0x002A8850:
            // 0x002A8850: addiu $v0, $s0, 0x150
            ctx->SetS32(2, ctx->GetS32(16) + 336);
            // 0x002A8854: lw $v1, 0x10($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            bool cnd10502 = ctx->GetU64(3) == ctx->GetU64(0);
            // 0x002A885C: addu $s2, $s1, $v0
            ctx->SetS32(18, ctx->GetS32(17) + ctx->GetS32(2));
            if (!cnd10502)
            {
                // 0x002A8860: lui $a0, 0x500
                ctx->SetS32(4, 5308416);
                // 0x002A8864: lui $a1, 0x4FF
                ctx->SetS32(5, 5046272);
                // 0x002A8868: addiu $a0, $a0, 0x4D90
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                // 0x002A886C: jal 0x0034A9E8
                ctx->SetU64(31, 2787444ul);
                // 0x002A8870: addiu $a1, $a1, -0x3B78
                ctx->SetS32(5, ctx->GetS32(5) + -15224);
                sub_0034A9E8(ctx, ram);
                bool cnd10503 = true;
                // 0x002A8878: daddu $a1, $zero, $zero
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (cnd10503) goto L_0x002A8898;
            }
            // 0x002A887C: lui $a0, 0x500
            ctx->SetS32(4, 5308416);
            // 0x002A8880: lui $a1, 0x4FF
            ctx->SetS32(5, 5046272);
            // 0x002A8884: addiu $a0, $a0, 0x4D90
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            // 0x002A8888: addiu $a1, $a1, -0x3B60
            ctx->SetS32(5, ctx->GetS32(5) + -15200);
// The last case falls through here with the second text of its pair already in $a1.
L_0x002A888C:
            // 0x002A888C: jal 0x0034A9E8
            ctx->SetU64(31, 2787476ul);
            sub_0034A9E8(ctx, ram);
            // 0x002A8894: daddu $a1, $zero, $zero
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
// $v0 is the return value of sub_0034A9E8. Zero passes $a1 = 0 on to the store; otherwise the
// first word at that address is passed.
L_0x002A8898:
            // 0x002A8898: beq $v0, $zero, 0x002A88A0
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // 0x002A889C: lw $a1, 0x0($v0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            // 0x002A88A0: jal 0x00261738
            ctx->SetU64(31, 2787496ul);
            // 0x002A88A4: daddu $a0, $s2, $zero
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // This writes the text to the slot at $s2. $a0 is reloaded with index*4 + 0x150 in the
            // branch delay slot, and the object base is added at 0x2A88CC.
            sub_00261738(ctx, ram);
            bool cnd10505 = true;
            // 0x002A88AC: addiu $a0, $s0, 0x150
            ctx->SetS32(4, ctx->GetS32(16) + 336);
            if (cnd10505) goto L_0x002A88CC;
        }
        // 0x002A88B0: sll $s0, $s0, 2
        ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
        // 0x002A88B4: lui $a1, 0x4FF
        ctx->SetS32(5, 5046272);
        // 0x002A88B8: addiu $a0, $s0, 0x150
        ctx->SetS32(4, ctx->GetS32(16) + 336);
        // 0x002A88BC: addiu $a1, $a1, -0x6F30
        ctx->SetS32(5, ctx->GetS32(5) + -28464);
        // 0x002A88C0: jal 0x00261738
        ctx->SetU64(31, 2787528ul);
        // 0x002A88C4: addu $a0, $s1, $a0
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // The default path scales $s0 to index*4 here, because the table path did the same at
        // 0x2A867C. Both paths therefore reach 0x2A88CC with $s0 = index*4. The slot offset has no
        // upper bound on this path; index 9, for example, gives 0x174. The text passed is
        // 0x04FF0000 - 0x6F30 = 0x04FE90D0.
        sub_00261738(ctx, ram);
        // 0x002A88C8: addiu $a0, $s0, 0x150
        ctx->SetS32(4, ctx->GetS32(16) + 336);
// Both paths join here. $a0 becomes object + index*4 + 0x150, the same slot just written.
L_0x002A88CC:
        // 0x002A88CC: jal 0x00261C50
        ctx->SetU64(31, 2787540ul);
        // 0x002A88D0: addu $a0, $s1, $a0
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // The value this call returns in $v0 becomes $a1 for sub_003DFCA0, with the caller's third
        // argument as $a0.
        sub_00261C50(ctx, ram);
        // 0x002A88D4: daddu $a0, $s3, $zero
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // 0x002A88D8: jal 0x003DFCA0
        ctx->SetU64(31, 2787552ul);
        // 0x002A88DC: daddu $a1, $v0, $zero
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        // 0x002A88E0: lq $s0, 0x60($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // 0x002A88E4: lq $s1, 0x50($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // 0x002A88E8: lq $s2, 0x40($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // 0x002A88EC: lq $s3, 0x30($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 0x002A88F0: ld $ra, 0x20($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        // 0x002A88F4: jr $ra
        // 0x002A88F8: addiu $sp, $sp, 0x70
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // $sp is restored before this point because the addiu sits in the jr delay slot. Control
        // continues at the reloaded $ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
