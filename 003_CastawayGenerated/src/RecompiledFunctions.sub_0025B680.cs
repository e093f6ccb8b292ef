using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Acts only when $5 is 0xFFFF; any other value just saves and restores $16 and $ra in a
    /// 32-byte frame and returns.
    /// </summary>
    public static unsafe void sub_0025B680(CpuContext* ctx, byte* ram) {
        // Block: 0025B680 - 0025B73C
        if (RuntimeDispatcher.CheckEntry(0x0025B680, ctx, ram)) return;
        // 0025B680: addiu $sp, $sp, -32
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        // 0025B684: ori $v0, $zero, 65535
        ctx->SetU64(2, ctx->GetU64(0) | 65535UL);
        // 0025B688: sq $16, 16($sp)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(16));
        // 0025B68C: bne $5, $v0
        bool notMatched = ctx->GetU64(5) != ctx->GetU64(2);
        // 0025B690: sd $31, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // $2 comes from ori on $zero, so it is exactly 0xFFFF; a sign-extended -1 in $5 does not
        // match.
        if (!notMatched) {
            // 0025B694: beq $4, $zero
            bool isZero = ctx->GetU64(4) == ctx->GetU64(0);
            // 0025B698: lui $6, 81
            ctx->SetS32(6, unchecked(5308416));
            // Nonzero $4 sets up the entries at 0x510998 and 0x5109B8 and clears 0x5109D8. Zero $4
            // hands the same two addresses to sub_003DF810 instead.
            if (!isZero) {
                // 0025B69C: lui $16, 65535
                ctx->SetS32(16, unchecked(-65536));
                // 0025B6A0: addiu $6, $6, 2591
                ctx->SetS32(6, unchecked(ctx->GetS32(6) + 2591));
                // 0025B6A4: ori $16, $16, 65472
                ctx->SetU64(16, ctx->GetU64(16) | 65472UL);
                // 0025B6A8: lui $4, 81
                ctx->SetS32(4, unchecked(5308416));
                // 0025B6AC: lui $5, 76
                ctx->SetS32(5, unchecked(4980736));
                // 0025B6B0: addiu $4, $4, 2456
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 2456));
                // 0025B6B4: addiu $5, $5, -9640
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + -9640));
                // 0025B6B8: and $6, $6, $16
                ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(16));
                // 0025B6BC: addiu $7, $zero, 32
                ctx->SetS32(7, 32);
                // 0025B6C0: jal 0x3df7a0
                ctx->SetU64(31, 0x0025B6C8UL);
                // 0025B6C4: addiu $8, $zero, 50
                ctx->SetS32(8, 50);
                    // The delay-slot write to $8 runs before the call and must stay ahead of it.
                    // $6 = 0x510A1F & 0xFFFFFFC0 = 0x510A00, rounded down to a 64-byte boundary.
                    sub_003DF7A0(ctx, ram);
                // 0025B6C8: lui $6, 81
                ctx->SetS32(6, unchecked(5308416));
                // 0025B6CC: lui $4, 81
                ctx->SetS32(4, unchecked(5308416));
                // 0025B6D0: addiu $6, $6, 4255
                ctx->SetS32(6, unchecked(ctx->GetS32(6) + 4255));
                // 0025B6D4: lui $5, 76
                ctx->SetS32(5, unchecked(4980736));
                // 0025B6D8: and $6, $6, $16
                ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(16));
                // 0025B6DC: addiu $4, $4, 2488
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 2488));
                // 0025B6E0: addiu $5, $5, -9632
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + -9632));
                // 0025B6E4: addiu $7, $zero, 104
                ctx->SetS32(7, 104);
                // 0025B6E8: jal 0x3df7a0
                ctx->SetU64(31, 0x0025B6F0UL);
                // 0025B6EC: addiu $8, $zero, 5
                ctx->SetS32(8, 5);
                    // $6 = 0x51109F, rounded down to 0x511080. The mask is reused from $16, which
                    // relies on sub_003DF7A0 preserving $16 as a callee-saved register. The
                    // prologue saves it for the same reason.
                    sub_003DF7A0(ctx, ram);
                // 0025B6F0: lui $3, 81
                ctx->SetS32(3, unchecked(5308416));
                // 0025B6F4: addiu $2, $3, 2520
                ctx->SetS32(2, unchecked(ctx->GetS32(3) + 2520));
                // 0025B6F8: sh $zero, 2520($3)
                Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(3) + 2520), (ushort)ctx->GetU32(0));
                // 0025B6FC: sh $zero, 6($2)
                Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(2) + 6), (ushort)ctx->GetU32(0));
                // 0025B700: sh $zero, 2($2)
                Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(2) + 2), (ushort)ctx->GetU32(0));
                // 0025B708: sh $zero, 4($2)
                Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(2) + 4), (ushort)ctx->GetU32(0));
            } else {
                // 0025B70C: lui $4, 81
                ctx->SetS32(4, unchecked(5308416));
                // 0025B710: addiu $5, $zero, 2
                ctx->SetS32(5, 2);
                // 0025B714: jal 0x3df810
                ctx->SetU64(31, 0x0025B71CUL);
                // 0025B718: addiu $4, $4, 2488
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 2488));
                    // Teardown runs in the reverse order of setup: 0x5109B8 first, then 0x510998,
                    // both with $5 = 2.
                    sub_003DF810(ctx, ram);
                // 0025B71C: lui $4, 81
                ctx->SetS32(4, unchecked(5308416));
                // 0025B720: addiu $5, $zero, 2
                ctx->SetS32(5, 2);
                // 0025B724: jal 0x3df810
                ctx->SetU64(31, 0x0025B72CUL);
                // 0025B728: addiu $4, $4, 2456
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 2456));
                    sub_003DF810(ctx, ram);
            }
        }
        // 0025B72C: lq $16, 16($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        // 0025B730: ld $31, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0025B734: addiu $sp, $sp, 32
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        // 0025B738: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
