using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Uses the bounds block at 0x510998, the address sub_0025B680 passes to sub_003DF7A0: low
    /// bound at word 0, high bound at word 4, list head at word 8. Pointers inside the bounds are
    /// pushed onto that list. All others go to sub_003BFF60, with the result of sub_003BD250 as the
    /// first argument.
    /// </summary>
    public static unsafe void sub_0025BA28(CpuContext* ctx, byte* ram) {
        // Block: 0025BA28 - 0025BAA8
        if (RuntimeDispatcher.CheckEntry(0x0025BA28, ctx, ram)) return;
        // 0025BA28: addiu $sp, $sp, -32
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        // 0025BA2C: lui $3, 81
        ctx->SetS32(3, unchecked(5308416));
        // 0025BA30: sq $16, 16($sp)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(16));
        // 0025BA34: addu $16, $4, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0025BA38: lw $2, 2456($3)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 2456)));
        // 0025BA3C: addiu $4, $3, 2456
        ctx->SetS32(4, unchecked(ctx->GetS32(3) + 2456));
        // 0025BA40: sd $31, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0025BA44: sltu $2, $16, $2
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
        // 0025BA48: bne $2, $zero
        bool belowRange = ctx->GetU64(2) != ctx->GetU64(0);
        // 0025BA4C: addu $3, $zero, $zero
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        // Both bounds are unsigned and inclusive, so a pointer equal to the high bound still
        // counts as inside. $3 stays 0 when the pointer is below the low bound.
        if (!belowRange) {
            // 0025BA50: lw $2, 4($4)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
            // 0025BA54: sltu $2, $2, $16
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(16) ? 1 : 0));
            // 0025BA58: xori $3, $2, 1
            ctx->SetU64(3, ctx->GetU64(2) ^ 1UL);
        }
        // 0025BA5C: beq $3, $zero
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
            // 0025BA60: beq $16, $zero
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            // 0025BA64: lui $2, 17733
            ctx->SetS32(2, unchecked(1162149888));
            // A null pointer inside the range is left untouched. Otherwise word 0 gets a fixed tag
            // value and word 4 links to the previous head, so the newest entry comes first.
            if (!isNull) {
                // 0025BA68: ori $2, $2, 21062
                ctx->SetU64(2, ctx->GetU64(2) | 21062UL);
                // 0025BA6C: sw $2, 0($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                // 0025BA70: lw $3, 8($4)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)));
                // 0025BA74: sw $3, 4($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
                // 0025BA7C: sw $16, 8($4)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(16));
            }
        } else {
            // 0025BA84: jal 0x3bd250
            ctx->SetU64(31, 0x0025BA8CUL);
                // $16 is callee-saved, so the pointer survives this call and becomes $5 for the
                // next one.
                sub_003BD250(ctx, ram);
            // 0025BA8C: addu $4, $2, $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // 0025BA90: jal 0x3bff60
            ctx->SetU64(31, 0x0025BA98UL);
            // 0025BA94: addu $5, $16, $zero
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
        }
        // 0025BA98: lq $16, 16($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        // 0025BA9C: ld $31, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0025BAA0: addiu $sp, $sp, 32
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        // 0025BAA4: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
