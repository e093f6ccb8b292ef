using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Entry: 0x00242960
    public static void sub_00242960(CpuContext* ctx, byte* ram)
    {
        // A true result ends the routine here, before any register, stack slot or memory is
        // touched.
        if (RuntimeDispatcher.CheckEntry(0x00242960u, ctx, ram)) return;
        // 0x00242960: addiu $29, $29, -0x70
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -112)));
        // 0x00242964: sq $17, 0x50($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // 0x00242968: sq $18, 0x40($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // 0x0024296C: addu $17, $4, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x00242970: sq $19, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        // 0x00242974: addu $18, $5, $0
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x00242978: sq $16, 0x60($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // 0x0024297C: sq $20, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        // 0x00242980: sq $21, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        // 0x00242984: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x00242988: lw $3, 0x4($17)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // 0x0024298C: lw $2, 0x8($17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        // 0x00242990: beq $3, $2, 0x2429e8
        var _branchCond = ctx->GetU64(3) == ctx->GetU64(2);
        // 0x00242994: addu $19, $6, $0
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        // The array is not full (end at 0x4 differs from capacity end at 0x8), so the value is
        // inserted in place. $17 is the array header with begin at 0x0, $18 is the insert position
        // and $19 points to the value.
        if (!_branchCond)
        {
            // 0x00242998: sltu $2, $19, $18
            ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(18) ? 1 : 0));
            // 0x0024299C: bne $2, $0, 0x2429b0
            var _branchCond2 = ctx->GetU64(2) != ctx->GetU64(0);
            // 0x002429A0: addu $16, $19, $0
            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            // The value may point into the array itself. If it lies at or after the position and
            // before end, the shift below moves it up one slot, so $16 is set to read it from 4
            // bytes higher. If it lies before the position or outside the elements, it is read
            // where it is.
            if (!_branchCond2)
            {
                // 0x002429A4: sltu $2, $19, $3
                ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(3) ? 1 : 0));
                // 0x002429A8: addiu $16, $19, 0x4
                ctx->SetS32(16, unchecked((int)(ctx->GetS32(19) + 4)));
                // 0x002429AC: movz $16, $19, $2
                if (ctx->GetU64(2) == 0) ctx->SetU64(16, ctx->GetU64(19));
            }
            // 0x002429B0: lw $2, -0x4($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
            // 0x002429B4: addu $5, $18, $0
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // 0x002429B8: sw $2, 0x0($3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            // 0x002429BC: lw $4, 0x4($17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // 0x002429C0: addiu $6, $4, -0x4
            ctx->SetS32(6, unchecked((int)(ctx->GetS32(4) + -4)));
            // 0x002429C4: subu $6, $6, $18
            ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) - ctx->GetS32(18))));
            // 0x002429C8: jal 0x47c384
            ctx->SetU64(31, (ulong)(2370000u));
            // 0x002429CC: subu $4, $4, $6
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) - ctx->GetS32(6))));
            // The instruction after each jal runs before the call, as a MIPS delay slot, so $4 is
            // already set here. The last element has been copied to end, and this call gets $4 =
            // position+4, $5 = position and $6 = (end-4) - position. Example: position 0x100, end
            // 0x110 gives $4 = 0x104 and $6 = 12, which is three slots.
            sub_0047C384(ctx, ram);
            // 0x002429D0: lw $3, 0x0($16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // 0x002429D4: sw $3, 0x0($18)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
            // 0x002429D8: lw $2, 0x4($17)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // 0x002429DC: addiu $2, $2, 0x4
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 4)));
            // 0x002429E4: sw $2, 0x4($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
        }
        else
        {
            // 0x002429E8: lw $2, 0x0($17)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // 0x002429EC: addiu $4, $0, 0x1
            ctx->SetS32(4, 1);
            // 0x002429F0: subu $2, $3, $2
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) - ctx->GetS32(2))));
            // 0x002429F4: sra $2, $2, 2
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
            // 0x002429F8: sll $3, $2, 1
            ctx->SetS32(3, ((int)(ctx->GetU32(2) << 1)));
            // 0x002429FC: movn $4, $3, $2
            if (ctx->GetU64(2) != 0) ctx->SetU64(4, ctx->GetU64(3));
            // 0x00242A00: beq $4, $0, 0x242a38
            var _branchCond3 = ctx->GetU64(4) == ctx->GetU64(0);
            // 0x00242A04: sll $2, $4, 2
            ctx->SetS32(2, ((int)(ctx->GetU32(4) << 2)));
            // Full path: the new capacity is twice the element count, or 1 when the array is
            // empty. For example, 3 elements at begin 0x200 and end 0x20C give a capacity of 6,
            // which is 24 bytes. A zero capacity, which only comes from doubling wrapping in 32
            // bits, skips the allocation and leaves $20 and $21 at zero.
            if (!_branchCond3)
            {
                // 0x00242A08: lui $5, 0x4c
                ctx->SetS32(5, unchecked((int)(0x4cu << 16)));
                // 0x00242A0C: lui $8, 0x4c
                ctx->SetS32(8, unchecked((int)(0x4cu << 16)));
                // 0x00242A10: addiu $5, $5, -0x7590
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + -30096)));
                // 0x00242A14: addiu $8, $8, -0x7588
                ctx->SetS32(8, unchecked((int)(ctx->GetS32(8) + -30088)));
                // 0x00242A18: addu $4, $2, $0
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // 0x00242A1C: addu $6, $0, $0
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // 0x00242A20: addu $7, $0, $0
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // 0x00242A24: addiu $9, $0, 0xd1
                ctx->SetS32(9, unchecked((int)(0u + 209u)));
                // 0x00242A28: jal 0x3c0748
                ctx->SetU64(31, (ulong)(2370096u));
                // 0x00242A2C: addu $21, $2, $0
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                // $4 is the byte size, $6 and $7 are zero, $9 is 209, and $5 and $8 hold fixed
                // addresses. $21 keeps the byte size so that $20 + $21 later gives the new
                // capacity end.
                sub_003C0748(ctx, ram);
                // 0x00242A30: beq $0, $0, 0x242a40
                // 0x00242A34: addu $20, $2, $0
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // 0x00242A38: addu $20, $0, $0
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                // 0x00242A3C: addu $21, $0, $0
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // 0x00242A40: lw $5, 0x0($17)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // 0x00242A44: addu $4, $20, $0
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // 0x00242A48: subu $16, $18, $5
            ctx->SetS32(16, unchecked((int)(ctx->GetS32(18) - ctx->GetS32(5))));
            // 0x00242A4C: jal 0x463750
            ctx->SetU64(31, (ulong)(2370132u));
            // 0x00242A50: addu $6, $16, $0
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            // Copies the bytes before the insert position, $16 = position - begin, to the start of
            // the new buffer. The returned $2 is taken as the new base, and the value is stored at
            // base + $16 from the still-intact old storage.
            sub_00463750(ctx, ram);
            // 0x00242A54: lw $3, 0x0($19)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            // 0x00242A58: addu $2, $2, $16
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(16))));
            // 0x00242A5C: addiu $4, $2, 0x4
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(2) + 4)));
            // 0x00242A60: addu $5, $18, $0
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // 0x00242A64: sw $3, 0x0($2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
            // 0x00242A68: lw $16, 0x4($17)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // 0x00242A6C: subu $16, $16, $18
            ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) - ctx->GetS32(18))));
            // 0x00242A70: jal 0x463750
            ctx->SetU64(31, (ulong)(2370168u));
            // 0x00242A74: addu $6, $16, $0
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            // Copies the old tail, from the position to end, behind the inserted slot. $16 becomes
            // that slot + 4 + tail length, which is the new end.
            sub_00463750(ctx, ram);
            // 0x00242A78: lw $4, 0x4($17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // 0x00242A7C: addu $16, $2, $16
            ctx->SetS32(16, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(16))));
            // 0x00242A80: lw $3, 0x0($17)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // 0x00242A84: sltu $2, $3, $4
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            // 0x00242A88: beq $2, $0, 0x242aa8
            var _branchCond5 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!_branchCond5)
            {
                // 0x00242A90: addiu $3, $3, 0x4
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 4)));
                while (true)
                {
                    // 0x00242A94: sltu $2, $3, $4
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    // 0x00242A98: beq $2, $0, 0x242aa8
                    var _branchCond6 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (_branchCond6) break;
                    // 0x00242A9C: addiu $3, $3, 0x4
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 4)));
                }
            }
            // 0x00242AA4: lw $4, 0x0($17)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // 0x00242AA8: beq $4, $0, 0x242ac4
            var _branchCond8 = ctx->GetU64(4) == ctx->GetU64(0);
            // 0x00242AAC: addu $2, $20, $21
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(20) + ctx->GetS32(21))));
            // The old buffer is released only when begin is nonzero, and only after both copies
            // and the value read. Releasing it earlier would lose a value that points into it.
            if (!_branchCond8)
            {
                // 0x00242ABC: jal 0x3c0540
                ctx->SetU64(31, (ulong)(2370244u));
                // $4 still holds the old begin loaded above.
                sub_003C0540(ctx, ram);
                // 0x00242AC0: addu $2, $20, $21
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(20) + ctx->GetS32(21))));
            }
            // 0x00242AC4: sw $16, 0x4($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16));
            // 0x00242AC8: sw $2, 0x8($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
            // 0x00242ACC: sw $20, 0x0($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(20));
        }
        // 0x00242AD0: lq $16, 0x60($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // 0x00242AD4: lq $17, 0x50($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // 0x00242AD8: lq $18, 0x40($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // 0x00242ADC: lq $19, 0x30($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 0x00242AE0: lq $20, 0x20($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0x00242AE4: lq $21, 0x10($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 0x00242AE8: ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x00242AEC: addiu $29, $29, 0x70
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 112)));
        // 0x00242AF0: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // 0x00242AF4: nop 
        return;
        
    }

    // Entry: 0x00242AF8
    public static void sub_00242AF8(CpuContext* ctx, byte* ram)
    {
        // A true result ends the routine here, before any register, stack slot or memory is
        // touched.
        if (RuntimeDispatcher.CheckEntry(0x00242AF8u, ctx, ram)) return;
        // 0x00242AF8: addiu $29, $29, -0x50
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -80)));
        // 0x00242AFC: lui $8, 0x4c
        ctx->SetS32(8, unchecked((int)(0x4cu << 16)));
        // 0x00242B00: sq $18, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // 0x00242B04: addiu $8, $8, -0x7588
        ctx->SetS32(8, unchecked((int)(ctx->GetS32(8) + -30088)));
        // 0x00242B08: sq $16, 0x40($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // 0x00242B0C: addu $18, $5, $0
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x00242B10: sq $17, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // 0x00242B14: sll $16, $18, 2
        ctx->SetS32(16, ((int)(ctx->GetU32(18) << 2)));
        // 0x00242B18: addu $17, $4, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x00242B1C: lui $5, 0x4c
        ctx->SetS32(5, unchecked((int)(0x4cu << 16)));
        // 0x00242B20: sq $19, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // 0x00242B24: addiu $4, $16, 0x4
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + 4)));
        // 0x00242B28: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x00242B2C: addiu $5, $5, -0x7590
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + -30096)));
        // 0x00242B30: addu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x00242B34: addu $7, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x00242B38: jal 0x3c0748
        ctx->SetU64(31, (ulong)(2370368u));
        // 0x00242B3C: addiu $9, $0, 0xd1
        ctx->SetS32(9, unchecked((int)(0u + 209u)));
        // Allocates the new bucket array with one extra 4-byte slot past the last bucket ($18
        // buckets, $18*4+4 bytes). Example: 8 buckets need 36 bytes. The other arguments match the
        // growth call in the previous routine.
        sub_003C0748(ctx, ram);
        // 0x00242B40: addu $19, $2, $0
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        // 0x00242B44: addu $6, $16, $0
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        // 0x00242B48: addu $5, $0, $0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x00242B4C: jal 0x47c480
        ctx->SetU64(31, (ulong)(2370388u));
        // 0x00242B50: addu $4, $19, $0
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // Fills the first $18*4 bytes of the new array with 0, so every new chain starts empty.
        // The extra slot is set to 0xFFFFFFFF just below.
        sub_0047C480(ctx, ram);
        // 0x00242B54: lui $3, 0xffff
        ctx->SetS32(3, unchecked((int)(0xffffu << 16)));
        // 0x00242B58: addu $16, $16, $19
        ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(19))));
        // 0x00242B5C: ori $3, $3, 0xffff
        ctx->SetU64(3, ctx->GetU64(3) | 0xFFFFu);
        // 0x00242B60: lw $2, 0xc($17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        // 0x00242B64: sw $3, 0x0($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        // 0x00242B68: beq $2, $0, 0x242be8
        var _branchCond = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x00242B6C: addu $3, $0, $0
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        // A table with zero old buckets has nothing to move. The old bucket array is at 0x8 and
        // its count at 0xC.
        if (!_branchCond)
        {
            // 0x00242B70: lw $2, 0x8($17)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            // Outer loop over the old buckets. $3 is the bucket index and $8 its byte offset.
            while (true)
            {
                // 0x00242B74: sll $8, $3, 2
                ctx->SetS32(8, ((int)(ctx->GetU32(3) << 2)));
                // 0x00242B78: addu $2, $8, $2
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(8) + ctx->GetS32(2))));
                // 0x00242B7C: lw $7, 0x0($2)
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // 0x00242B80: beq $7, $0, 0x242bd8
                var _branchCond2 = ctx->GetU64(7) == ctx->GetU64(0);
                // 0x00242B84: addiu $9, $3, 0x1
                ctx->SetS32(9, unchecked((int)(ctx->GetS32(3) + 1)));
                // A null head means the old bucket is empty, and only the index advances.
                if (!_branchCond2)
                {
                    // 0x00242B88: lh $4, 0x0($7)
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
                    // Each pass detaches the head node of old bucket $3 and pushes it onto the
                    // front of its new chain. Moved chains therefore come out in reverse order.
                    // The loop ends when the old bucket is empty.
                    while (true)
                    {
                        // BREAK 7 is raised when the new bucket count is zero, ahead of the
                        // division.
                        if (ctx->GetU64(18) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
                        // 0x00242B90: lw $2, 0x8($17)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                        // 0x00242B94: addu $6, $8, $0
                        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
                        // The key is the signed 16-bit field at node+0, sign-extended and then
                        // divided as unsigned 32 bits. The remainder in HI picks the new bucket.
                        // Example: key 37 with 8 buckets goes to bucket 5, at byte offset 20. Key
                        // -1 divides as 0xFFFFFFFF.
                        uint dividend = ctx->GetU32(4);
                        uint divisor = ctx->GetU32(18);
                        // .NET throws on unsigned division by zero, so a zero divisor gets fixed
                        // LO/HI values instead.
                        if (divisor == 0u)
                        {
                            ctx->LO = ulong.MaxValue;
                            ctx->HI = (ulong)(int)dividend;
                        }
                        else
                        {
                            ctx->LO = (ulong)(int)(dividend / divisor);
                            ctx->HI = (ulong)(int)(dividend % divisor);
                        }
                        // 0x00242BA4: lw $5, 0x8($7)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
                        // 0x00242BA8: addu $2, $6, $2
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(6) + ctx->GetS32(2))));
                        // 0x00242BAC: sw $5, 0x0($2)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
                        // 0x00242BB0: mfhi $3
                        ctx->SetU64(3, ctx->HI);
                        // 0x00242BB4: sll $3, $3, 2
                        ctx->SetS32(3, ((int)(ctx->GetU32(3) << 2)));
                        // 0x00242BB8: addu $3, $3, $19
                        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(19))));
                        // 0x00242BBC: lw $2, 0x0($3)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        // 0x00242BC0: sw $2, 0x8($7)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU32(2));
                        // 0x00242BC4: sw $7, 0x0($3)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(7));
                        // 0x00242BC8: lw $2, 0x8($17)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                        // 0x00242BCC: addu $6, $6, $2
                        ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) + ctx->GetS32(2))));
                        // 0x00242BD0: lw $7, 0x0($6)
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        // 0x00242BD4: bne $7, $0, 0x242b8c
                        var _branchCond3 = ctx->GetU64(7) != ctx->GetU64(0);
                        if (!_branchCond3) break;
                        // Loads the key of the node that is now at the head of the old bucket for
                        // the next pass.
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
                    }
                }
                // 0x00242BD8: lw $2, 0xc($17)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                // 0x00242BDC: addu $3, $9, $0
                ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
                // 0x00242BE0: sltu $2, $3, $2
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1 : 0));
                // 0x00242BE4: bne $2, $0, 0x242b74
                var _branchCond4 = ctx->GetU64(2) != ctx->GetU64(0);
                if (!_branchCond4) break;
                // Reloads the old array pointer, which the address arithmetic in the loop body
                // overwrote.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            }
        }
        // 0x00242BE8: lw $2, 0xc($17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        // 0x00242BEC: sltiu $2, $2, 0x2
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 2ul ? 1 : 0));
        // 0x00242BF0: bne $2, $0, 0x242c0c
        var _branchCond5 = ctx->GetU64(2) != ctx->GetU64(0);
        // 0x00242BF4: lw $4, 0x8($17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        // The old array is released only when the old count is at least 2 and the pointer is
        // nonzero. Arrays of 0 or 1 buckets are left as they are.
        if (!_branchCond5)
        {
            // 0x00242BF8: beq $4, $0, 0x242c0c
            var _branchCond6 = ctx->GetU64(4) == ctx->GetU64(0);
            if (!_branchCond6)
            {
                // 0x00242C08: jal 0x3c0540
                ctx->SetU64(31, (ulong)(2370576u));
                // $4 is the old bucket array pointer read from 0x8 above. The new pointer and
                // count are stored after this call.
                sub_003C0540(ctx, ram);
            }
        }
        // 0x00242C0C: sw $19, 0x8($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(19));
        // 0x00242C10: sw $18, 0xc($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(18));
        // 0x00242C14: lq $16, 0x40($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // 0x00242C18: lq $17, 0x30($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 0x00242C1C: lq $18, 0x20($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0x00242C20: lq $19, 0x10($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 0x00242C24: ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x00242C28: addiu $29, $29, 0x50
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 80)));
        // 0x00242C2C: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // 0x00242C30: nop 
        return;
        
    }

}
