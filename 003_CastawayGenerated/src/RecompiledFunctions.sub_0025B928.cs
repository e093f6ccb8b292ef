using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Resets word 0 to 0x4BD9D8 and hands the blocks at offsets 20 and 16 to sub_003C0540, zeroing
    /// each pointer. It passes the object itself to sub_003C0480 only when bit 0 of $5 is set.
    /// </summary>
    public static unsafe void sub_0025B928(CpuContext* ctx, byte* ram) {
        // Block: 0025B928 - 0025B9D8
        if (RuntimeDispatcher.CheckEntry(0x0025B928, ctx, ram)) return;
        // 0025B928: addiu $sp, $sp, -64
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
        // 0025B92C: lui $2, 76
        ctx->SetS32(2, unchecked(4980736));
        // 0025B930: sq $16, 48($sp)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48), ctx->GetVec(16));
        // 0025B934: addiu $2, $2, -9768
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -9768));
        // 0025B938: sq $17, 32($sp)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(17));
        // 0025B93C: sq $18, 16($sp)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(18));
        // 0025B940: addu $17, $4, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0025B944: sd $31, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0025B948: sw $2, 0($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        // 0025B94C: lw $4, 20($17)
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20)));
        // 0025B950: beq $4, $zero
        bool noBuffer = ctx->GetU64(4) == ctx->GetU64(0);
        // 0025B954: addu $16, $5, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // A null pointer at offset 20 skips the call; zeroing it afterwards makes a second pass
        // skip it too.
        if (!noBuffer) {
            // 0025B958: jal 0x3c0540
            ctx->SetU64(31, 0x0025B960UL);
                sub_003C0540(ctx, ram);
            // 0025B95C: sw $zero, 20($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(0));
        }
        // 0025B960: lw $3, 16($17)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16)));
        // 0025B964: beq $3, $zero
        bool noArray = ctx->GetU64(3) == ctx->GetU64(0);
        // 0025B968: andi $18, $16, 1
        ctx->SetU64(18, ctx->GetU64(16) & 1UL);
        // $18 already holds bit 0 of $5, because $16 is reused below as the slot cursor. The
        // element count is stored 16 bytes before the array.
        if (!noArray) {
            // 0025B96C: lw $2, -16($3)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967280)));
            // 0025B970: sll $2, $2, 2
            ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
            // 0025B974: addu $16, $3, $2
            ctx->SetS32(16, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
            // 0025B978: beq $3, $16
            if (ctx->GetU64(3) == ctx->GetU64(16)) {
                // 0025B97C: lw $4, 16($17)
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16)));
            } else {
                // 0025B980: addiu $16, $16, -4
                ctx->SetS32(16, unchecked(ctx->GetS32(16) + -4));
                // Walks the 4-byte slots from last to first, calling sub_00261160 with $5 = 0 on
                // each. With count 3 at array P, it visits P+8, then P+4, then P.
                bool more;
                do {
                    // 0025B988: addu $5, $zero, $zero
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // 0025B98C: jal 0x261160
                    ctx->SetU64(31, 0x0025B994UL);
                    // 0025B990: addu $4, $16, $zero
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // The array start is re-read from offset 16 after every call. The loop
                        // stops once the slot just handled is the first one.
                        sub_00261160(ctx, ram);
                    // 0025B994: lw $2, 16($17)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16)));
                    // 0025B998: bne $2, $16
                    more = ctx->GetU64(2) != ctx->GetU64(16);
                    // 0025B99C: addiu $16, $16, -4
                    ctx->SetS32(16, unchecked(ctx->GetS32(16) + -4));
                } while (more);
                // 0025B9A0: lw $4, 16($17)
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16)));
            }
            // 0025B9A4: jal 0x3c0540
            ctx->SetU64(31, 0x0025B9ACUL);
            // 0025B9A8: addiu $4, $4, -16
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + -16));
                // $4 is moved back 16 bytes so that sub_003C0540 receives the block starting at
                // the count header.
                sub_003C0540(ctx, ram);
            // 0025B9AC: sw $zero, 16($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(0));
        }
        // 0025B9B0: beq $18, $zero
        bool keepObject = ctx->GetU64(18) == ctx->GetU64(0);
        // 0025B9B4: lq $16, 48($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48)));
        // The lq in the delay slot runs on both paths, so $16 is restored whether or not
        // sub_003C0480 is called.
        if (!keepObject) {
            // 0025B9B8: jal 0x3c0480
            ctx->SetU64(31, 0x0025B9C0UL);
            // 0025B9BC: addu $4, $17, $zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            // 0025B9C0: lq $16, 48($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48)));
        }
        // 0025B9C4: lq $17, 32($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
        // 0025B9C8: lq $18, 16($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        // 0025B9CC: ld $31, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0025B9D0: addiu $sp, $sp, 64
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        // 0025B9D4: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
