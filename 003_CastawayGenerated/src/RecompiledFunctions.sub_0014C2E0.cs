using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

#pragma warning disable CS0219, CS8981

namespace Castaway.Generated;

/// <summary>
/// Recompiled functions — this file is REPLACED with generated code by the recompiler.
/// Each method corresponds to a PS2 function translated to C#.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 entry 0x0014C2E0 (38 instructions)
    /// </summary>
    public static void sub_0014C2E0(CpuContext* ctx, byte* ram)
    {
        // Dispatch back into interpreter if target function explicitly requests it
        if (RuntimeDispatcher.CheckEntry(0x0014C2E0u, ctx, ram)) return;

        // 0x0014c2e0 [LD ] daddiu $sp[29], $sp[29], 0xffa0(eef05ff0)
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 0x0014c2e4 [ST ] sq $s0[16], 0x0050($sp[29]); [0x3ef8a040]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // 0x0014c2e8 [ST ] sq $s1[17], 0x0040($sp[29]); [0x3ef8a041]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // 0x0014c2ec [PR ] daddu $s0[16], $a0[4], $zero[0]; [0x0080802d]
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x0014c2f0 [ST ] sq $s2[18], 0x0030($sp[29]); [0x3ef8a042]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        // 0x0014c2f4 [ST ] sq $s3[19], 0x0020($sp[29]); [0x3ef8a043]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        // 0x0014c2f8 [ST ] sd $ra[31], 0x0010($sp[29]); [0xffbf0010]
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 0x0014c2fc [LD ] lw $v0[2], 0x008c($s0[16]); [0x8e02008c]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
        // 0x0014c300 [BR ] beq $v0[2], $zero[0], 0x0014c390; [0x10400012]
        bool b0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 0x0014c304 [PR ] daddu $s1[17], $a1[5], $zero[0]; [0x00a0882d]
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Work happens only when the word at $s0+140 is nonzero. Otherwise the function goes straight
        // to restoring registers. $s1 is set either way, since it was in the branch delay slot.
        if (b0)
        {
            // 0x0014c308 [LD ] lui $v0[2], 0x0051
            ctx->SetS32(2, 5308416);
            // 0x0014c30c [LD ] addiu $s2[18], $v0[2], 0x4bb0(2b584bb0)
            ctx->SetS32(18, ctx->GetS32(2) + 19376);
            // 0x0014c310 [LD ] lw $a0[4], 0x0050($s2[18])
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
            // 0x0014c314 [BR ] beql $a0[4], $zero[0], 0x0014c398
            bool cl0 = ctx->GetU64(4) == ctx->GetU64(0);
            // Branch-likely: the delay-slot reload of $s0 runs only when the branch is taken, so
            // it sits inside this block. The global at 0x514BB0 (5308416 + 19376) must hold a
            // nonzero word at +80 to go further.
            if (cl0)
            {
                // 0x0014c398 [LQ ] lq $s0[16], 0x0050($sp[29]); [0x1ef8a040]
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
                // Skips the shared $s0 reload at L0, because it has already been done here.
                goto L0;
            }
            {
                // 0x0014c318 [LD ] jal 0x002e1a90; [0x0cb8a6a4]
                ctx->SetU64(31, 0x0014C324ul);
                sub_002E1A90(ctx, ram);
                // 0x0014c320 [BR ] beql $v0[2], $zero[0], 0x0014c398
                bool cl1 = ctx->GetU64(2) == ctx->GetU64(0);
                // 0x0014c324 [LD ] addiu $s3[19], $zero[0], 0x0001(24130001)
                ctx->SetS32(19, 1);
                // A zero result from sub_002E1A90 ends the routine early, like the check above.
                if (cl1)
                {
                    // 0x0014c398 [LQ ] lq $s0[16], 0x0050($sp[29]); [0x1ef8a040]
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
                    goto L0;
                }
                {
                    // 0x0014c328 [ST ] sw $zero[0], 0x0004($sp[29]); [0xafa00004]
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                    // 0x0014c32c [ST ] sw $zero[0], 0x0000($sp[29]); [0xafa00000]
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                    // 0x0014c330 [ST ] sw $s3[19], 0x0008($sp[29]); [0xafb30008]
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(19));
                    // 0x0014c334 [LD ] lw $v1[3], 0x0050($s1[17])
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                    // 0x0014c338 [LD ] lh $a0[4], 0x00b0($v1[3])
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u));
                    // 0x0014c33c [LD ] lw $v0[2], 0x00b4($v1[3])
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u));
                    // 0x0014c340 [PR ] daddu $v1[3], $v0[2], $zero[0]; [0x0040182d]
                    uint t0 = ctx->GetU32(2);
                    // 0x0014c344 [LD ] jal 0x002f30b8; [0x0cbccc2e]
                    ctx->SetU64(31, 0x0014C34Cul);
                    // 0x0014c348 [PR ] daddu $a0[4], $s1[17], $a0[4]; [0x02242021]
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    // The target is held in t0 before $a0 is rewritten, because on the original
                    // processor $a0 is set in the call's delay slot. $a0 becomes $s1 plus the
                    // sign-extended halfword at offset 176. For example, 0x00100000 plus 0xFFF8
                    // (-8) gives 0x000FFFF8.
                    RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                    // 0x0014c34c [PR ] daddu $a0[4], $sp[29], $zero[0]; [0x03a0202d]
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // 0x0014c350 [LD ] jal 0x003dcf30; [0x0cf73cc0]
                    ctx->SetU64(31, 0x0014C358ul);
                    // 0x0014c354 [PR ] daddu $a1[5], $v0[2], $zero[0]; [0x0040282d]
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    // $a0 points at the 12-byte local block at $sp (0, 0, 1). $a1 carries the
                    // indirect call's result.
                    sub_003DCF30(ctx, ram);
                    // 0x0014c358 [LD ] lw $a0[4], 0x00cc($s2[18])
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 204u));
                    // 0x0014c35c [BR ] beq $a0[4], $zero[0], 0x0014c384; [0x10800011]
                    bool b1 = !(ctx->GetU64(4) == ctx->GetU64(0));
                    // This runs only when the global's word at +204 is nonzero. That word also
                    // stays in $a0 as the first argument.
                    if (b1)
                    {
                        // 0x0014c360 [PR ] daddu $a1[5], $sp[29], $zero[0]; [0x03a0282d]
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        // 0x0014c364 [LD ] jal 0x00324cb8; [0x0cc932e2]
                        ctx->SetU64(31, 0x0014C36Cul);
                        sub_00324CB8(ctx, ram);
                        // 0x0014c368 [BR ] beq $v0[2], $zero[0], 0x0014c384; [0x1040000e]
                        bool b2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // A nonzero result stores $s3, which is always 1 here, as a flag at
                        // $s0+204.
                        if (b2)
                        {
                            // 0x0014c36c [ST ] sw $s3[19], 0x00cc($s0[16]); [0xae1300cc]
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204u, ctx->GetU32(19));
                        }
                    }
                    // 0x0014c384 [PR ] daddu $a0[4], $sp[29], $zero[0]; [0x03a0202d]
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // 0x0014c388 [LD ] jal 0x003dd0c0; [0x0cf7434c]
                    ctx->SetU64(31, 0x0014C37Cul);
                    // This call runs whether or not the flag block above ran, and it receives the
                    // same local block that sub_003DCF30 received.
                    sub_003DD0C0(ctx, ram);
                    // 0x0014c38c [LD ] lw $v0[2], 0x0068($s0[16]); [0x8e020068]
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));
                    // 0x0014c390 [LD ] lh $a0[4], 0x0080($v0[2])
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 128u));
                    // 0x0014c394 [LD ] lw $v1[3], 0x0084($v0[2])
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 132u));
                    uint t1 = ctx->GetU32(3);
                    // 0x0014c39c [LD ] jal 0x002f30b8; [0x0cbccc2e]
                    ctx->SetU64(31, 0x0014C390ul);
                    // 0x0014c3a0 [PR ] daddu $a0[4], $s0[16], $a0[4]; [0x02042021]
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // This is the same adjust-and-call pattern through the object at $s0+104: the
                    // halfword at +128 offsets $s0, and the word at +132 is the target.
                    RuntimeDispatcher.CallIndirect(t1, ctx, ram);
                    // 0x0014c3a4 [LD ] jal 0x003dd0c0; [0x0cf7434c]
                    ctx->SetU64(31, 0x0014C398ul);
                    // 0x0014c3a8 [PR ] daddu $a0[4], $sp[29], $zero[0]; [0x03a0202d]
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003DD0C0(ctx, ram);
                }
            }
        }
        // 0x0014c398 [LQ ] lq $s0[16], 0x0050($sp[29]); [0x1ef8a040]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // Saved registers come back from the same offsets they were stored at (80, 64, 48, 32,
        // 16).
        L0:

        // 0x0014c3ac [LQ ] lq $s1[17], 0x0040($sp[29]); [0x1ef8a041]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // 0x0014c3b0 [LQ ] lq $s2[18], 0x0030($sp[29]); [0x1ef8a042]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 0x0014c3b4 [LQ ] lq $s3[19], 0x0020($sp[29]); [0x1ef8a043]
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0x0014c3b8 [LD ] ld $ra[31], 0x0010($sp[29]); [0xdfbf0010]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // 0x0014c3bc [PR ] jr $ra[31]; [0x03e00008]
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // $ra was reloaded from the stack, so this returns to the caller and not to an inner
        // call's address. $sp is restored by 96 before the return.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }
}
