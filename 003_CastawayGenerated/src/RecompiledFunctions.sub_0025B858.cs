using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Searches the array at offset 4 of $4 for the 8-byte record whose signed halfword at offset 6
    /// equals $5, and returns its address in $2. With no match it returns the fallback record at
    /// 0x50A688 instead of null.
    /// </summary>
    public static unsafe void sub_0025B858(CpuContext* ctx, byte* ram) {
        // Block: 0025B858 - 0025B8D0
        if (RuntimeDispatcher.CheckEntry(0x0025B858, ctx, ram)) return;
        // 0025B858: lui $6, 81
        ctx->SetS32(6, unchecked(5308416));
        // 0025B85C: lw $2, 2448($6)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 2448)));
        // 0025B860: bne $2, $zero
        bool initialized = ctx->GetU64(2) != ctx->GetU64(0);
        // 0025B864: addu $7, $4, $zero
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        // The word at 0x510990 guards a one-time clear of the fallback record's four halfwords, so
        // the record reads as zeros before it is first returned.
        if (!initialized) {
            // 0025B868: lui $4, 81
            ctx->SetS32(4, unchecked(5308416));
            // 0025B86C: addiu $3, $zero, 1
            ctx->SetS32(3, 1);
            // 0025B870: addiu $2, $4, -22904
            ctx->SetS32(2, unchecked(ctx->GetS32(4) + -22904));
            // 0025B874: sw $3, 2448($6)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 2448), ctx->GetU32(3));
            // 0025B878: sh $zero, -22904($4)
            Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(4) + 4294944392), (ushort)ctx->GetU32(0));
            // 0025B87C: sh $zero, 6($2)
            Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(2) + 6), (ushort)ctx->GetU32(0));
            // 0025B880: sh $zero, 2($2)
            Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(2) + 2), (ushort)ctx->GetU32(0));
            // 0025B884: sh $zero, 4($2)
            Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(2) + 4), (ushort)ctx->GetU32(0));
        }
        // 0025B888: addu $6, $zero, $zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // 0025B890: lw $4, 4($7)
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4)));
        while (true) {
            // 0025B8A4: beq $4, $zero
            bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
            // 0025B8A8: addu $2, $zero, $zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            // The element count sits in the word just before the array, and a null array counts as
            // empty.
            if (!isNull) {
                // 0025B8AC: lw $2, -4($4)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292)));
            }
            // 0025B8B0: slt $2, $6, $2
            ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1UL : 0UL);
            // 0025B8B4: bne $2, $zero
            bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
            // 0025B8B8: sll $2, $6, 3
            ctx->SetS32(2, unchecked((int)ctx->GetU32(6) << 3));
            // The comparison is signed, so a zero or negative count exits at once.
            if (!inRange) {
                // 0025B8BC: lui $2, 81
                ctx->SetS32(2, unchecked(5308416));
                // 0025B8C0: addiu $2, $2, -22904
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + -22904));
                break;
            }
            // 0025B894: addu $2, $4, $2
            ctx->SetS32(2, unchecked(ctx->GetS32(4) + ctx->GetS32(2)));
            // 0025B898: lh $3, 6($2)
            ctx->SetS32(3, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 6)));
            // 0025B89C: beq $3, $5
            bool found = ctx->GetU64(3) == ctx->GetU64(5);
            // 0025B8A0: addiu $6, $6, 1
            ctx->SetS32(6, unchecked(ctx->GetS32(6) + 1));
            // The index still increments in the delay slot on a match, but $2 already holds the
            // record address.
            if (found) break;
        }
        // 0025B8C4: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
