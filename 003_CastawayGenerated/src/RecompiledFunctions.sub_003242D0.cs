/*
 * Advances a small state machine kept in the structure passed in $a0, then writes two 12-byte
 * vectors to the buffers passed in $a1 and $a2. The state word at offset 8 selects a handler
 * through a jump table in guest memory. Each of the four inline handlers compares the float at
 * offset 16 against thresholds, computes a value in $f20, and may write a new state. Some also
 * pass the nonzero word at offset 20 to sub_004525B8, store the result of sub_004127D8 there, or
 * zero it. A shared tail picks one of two constant vectors by the final state, copies it to $a1,
 * scales it by a factor read from guest memory and stores the product to $a2. Callee-saved
 * registers sit in a 96-byte frame that is restored before RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in guest registers: $a0 (r4) is the state structure, $a1 (r5) receives the
    /// unscaled vector and $a2 (r6) the scaled one. They are copied into $s0-$s2 (r16-r18) so they
    /// survive the calls below.
    /// </summary>
    public static void sub_003242D0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns before pushing its frame, so nothing
        // needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x3242D0u, ctx, ram)) return;
        // 3293904: addiu $sp, $sp, -0x60
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 3293908: sq $xmm16, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // 3293912: sq $xmm17, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // 3293916: or $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 3293920: sq $xmm18, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // 3293924: or $s1, $a1, $zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 3293928: swc1 $f20, 0x50($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(20));
        // 3293932: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 3293936: lui $at, 0x3f80
        ctx->SetS32(1, 1065353216);
        // 3293940: mtc1 $at, $f20
        ctx->SetFpuBits(20, ctx->GetU32(1));
        // 3293944: lw $v1, 8($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        // 3293948: addiu $v1, $v1, -3
        ctx->SetS32(3, ctx->GetS32(3) + -3);
        // 3293952: sltiu $v0, $v1, 7
        ctx->SetU64(2, ctx->GetU64(3) < 7ul ? 1u : 0u);
        // 3293956: beqzl $v0, $L028
        bool cond_3293956_beq1 = ctx->GetU64(2) == ctx->GetU64(0);
        // $s2 takes the third argument ahead of the branch test, so it holds the output pointer on
        // every path, including the direct skip to L_Finish.
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // The state minus 3 was compared as an unsigned 64-bit value, so only states 3 through 9
        // enter the table. For example, state 2 gives -1, sign-extended to all ones; that is not
        // below 7, so $v0 is 0 and the table is skipped.
        if (!cond_3293956_beq1)
        {
            // The table base is 5111808 - 27184 = 5084624 with 4-byte entries. State 3 reads the
            // word at 5084624 and state 9 reads the word at 5084648.
            ctx->SetS32(2, 5111808);
            // 3293964: sll $v1, $v1, 2
            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
            // 3293968: addiu $v0, $v0, -27184
            ctx->SetS32(2, ctx->GetS32(2) + -27184);
            // 3293972: addu $v1, $v1, $v0
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // 3293976: lw $a0, 0($v1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint target = ctx->GetU32(4);
            // The loaded word is a guest code address; only these four addresses are handled
            // inline.
            switch (target)
            {
                case 0x00324328u: goto L_00324328;
                case 0x003243B0u: goto L_003243B0;
                case 0x003243FCu: goto L_003243FC;
                case 0x00324474u: goto L_00324474;
            }
            // Any other address goes to the dispatcher, and this method returns at once, skipping
            // L_Finish and the frame restore.
            RuntimeDispatcher.JumpIndirect(target, ctx, ram);
            return;
L_00324328:
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            // $at is assembled from an upper and a lower 16-bit half and moved into $f0 as a raw
            // float bit pattern. The same pattern serves as the second threshold in the other
            // handlers.
            ctx->SetS32(1, 1050214400);
            ctx->SetU64(1, ctx->GetU64(1) | 39322ul);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // If the float at offset 16 is below the threshold, L_HighRange uses it while it is
            // still in $f2.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                goto L_HighRange;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            // A nonzero word at offset 20 is passed in $a0 to sub_004525B8 and then zeroed. On
            // either branch $v0 ends up with the pointer at offset 24.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            }
            else
            {
                // $ra is set to the guest return address before the call, as a jal would.
                ctx->SetU64(31, 3294048ul);
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            }
            // These set up the arguments for sub_004127D8: $a0 = 5832704 - 16576, $a1 built from
            // two halves, and $a2 and $a3 zero.
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, 1341784064);
            ctx->SetS32(4, ctx->GetS32(4) + -16576);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            ctx->SetU64(5, ctx->GetU64(5) | 64824ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3294092ul);
            // $s0 is stored at offset 1880 of the object reached through offset 24 and then its
            // offset 20. This happens before the call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1880u, ctx->GetU32(16));
            sub_004127D8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetS32(4, 9);
            ctx->SetS32(5, 8);
            // The call's result in $v0 becomes the new word at offset 20, and offset 16 is reset
            // to zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
            // The next state is 8 when the state read back equals 3, otherwise 9. For example, 3 ^
            // 3 = 0, so $a0 takes the 8 from $a1.
            ctx->SetU64(3, ctx->GetU64(3) ^ 3ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
            if (ctx->GetU64(3) == 0ul)
            {
                ctx->SetU64(4, ctx->GetU64(5));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(4));
            // $f20 keeps its entry default on this path.
            goto L_Finish;
L_003243B0:
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->SetS32(1, 1045889024);
            ctx->SetU64(1, ctx->GetU64(1) | 2622ul);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            // The $f1 threshold is tested first; below it, the handler goes to L_LowRange.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                goto L_LowRange;
            }
            ctx->SetS32(1, 1050214400);
            ctx->SetU64(1, ctx->GetU64(1) | 39322ul);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                // In the middle band the $f1 threshold is subtracted first, so L_MidRange works on
                // the amount past it.
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
                goto L_MidRange;
            }
            // At or above both thresholds the state becomes 0 and $f20 keeps its entry default.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
            goto L_Finish;
L_003243FC:
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->SetS32(1, 1050214400);
            ctx->SetU64(1, ctx->GetU64(1) | 39322ul);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
            // At or above the threshold this handler loads offset 20 into $a0 for L_ResetState's
            // test instead of computing a value.
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                goto L_ResetState;
            }
L_HighRange:
            ctx->SetS32(1, 1079312384);
            ctx->SetU64(1, ctx->GetU64(1) | 21845ul);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->F[20] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            goto L_Finish;
L_ResetState:
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            }
            else
            {
                ctx->SetU64(31, 3294288ul);
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            }
            // Writes state 7 and clears the word at 1880 of the object reached through offsets 24
            // and 20, which the first handler set to $s0.
            ctx->SetS32(4, 7);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1880u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(4));
            // $f20 reads back the zero just stored at offset 16, giving +0.0.
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            goto L_Finish;
L_00324474:
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->SetS32(1, 1045889024);
            ctx->SetU64(1, ctx->GetU64(1) | 2622ul);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[1]);
            if (!ctx->Cop1Condition)
            {
                // Not below the $f1 threshold, so L_MidCheck tests the $f0 threshold next.
                goto L_MidCheck;
            }
L_LowRange:
            ctx->SetS32(1, 1088684032);
            ctx->SetU64(1, ctx->GetU64(1) | 37449ul);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // $f20 is $f4 times this constant.
            ctx->F[20] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            goto L_Finish;
L_MidCheck:
            ctx->SetS32(1, 1050214400);
            ctx->SetU64(1, ctx->GetU64(1) | 39322ul);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                // At or above both thresholds the state is reread for L_SelectState.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                goto L_SelectState;
            }
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
L_MidRange:
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->SetS32(1, 1093730304);
            ctx->SetU64(1, ctx->GetU64(1) | 50972ul);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[20] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[20]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->F[20] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            goto L_Finish;
L_SelectState:
            ctx->SetS32(3, 2);
            ctx->SetS32(4, 1);
            ctx->SetU64(2, ctx->GetU64(2) ^ 8ul);
            if (ctx->GetU64(2) == 0ul)
            {
                ctx->SetU64(3, ctx->GetU64(4));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        }
L_Finish:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(2, 1);
        bool isStateOne = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetS32(2, 5);
        if (!isStateOne)
        {
            bool isStateFive = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetS32(2, 8);
            if (!isStateFive)
            {
                bool notStateEight = !(ctx->GetU64(4) == ctx->GetU64(2));
                ctx->SetS32(2, 5308416);
                if (notStateEight)
                {
                    goto L_OtherVector;
                }
            }
        }
        ctx->SetS32(2, 5308416);
        ctx->SetS32(6, (int)(ctx->GetS32(2) + 19232));
        // Each LDL/LDR pair moves 8 possibly unaligned bytes, and the next word adds 4 more, so 12
        // bytes reach the buffer in $s1.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(4));
        // Both paths set $v0 as the base for the scale factor read at L_Scale.
        ctx->SetS32(2, 4849664);
        goto L_Scale;
L_OtherVector:
        ctx->SetS32(6, (int)(ctx->GetS32(2) + 19248));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(4));
        ctx->SetS32(2, 4849664);
L_Scale:
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // $f20 is copied to $f0, the float result register under the MIPS calling convention,
        // before $f20 is restored.
        ctx->SetFpuBits(0, ctx->GetFpuBits(20));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // The offset 4294945428 wraps in 32-bit addition, so the address is 4849664 - 21868 =
        // 4827796.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945428u));
        // Saved registers are reloaded between the multiplies. Their slots at sp+16 and above do
        // not overlap the scratch words at sp+0 to sp+11.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // Each component read back from $s1's buffer is multiplied by $f1, but that buffer itself
        // stays unscaled.
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        // The scaled vector is staged at sp+0 to sp+11, then copied as 8 + 4 bytes to the buffer
        // in $s2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(3));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // Pops the 96-byte frame pushed at entry.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // Control returns through the dispatcher to the restored $ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
