using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

// Re-compiled functions (PS2 MIPS to C#)
public static partial class RecompiledFunctions
{
    public static unsafe void sub_002DA520(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports this entry as handled, the whole body is skipped, including
        // the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x002da520, ctx, ram)) return;
        // 176-byte frame: $16-$22 are saved as full 128-bit registers at sp+0x40..0xa0 and $31 at
        // sp+0x30. sp+0x0..0x27 is scratch for the descriptor records. The restore sequence and
        // the +176 at 474 must match these offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -176);    // addiu $29, $29, -0xb0
        ctx->SetS32(3, 5046272);    // lui $3, 0x4d
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));    // sq $22, 0x40($29)
        ctx->SetS32(3, ctx->GetS32(3) + 13192);    // addiu $3, $3, 0x3388
        // $22 holds the object pointer for the whole routine. Being callee-saved, it survives
        // every call below, and it becomes the return value at 465.
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));    // addu $22, $4, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));    // sq $16, 0xa0($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));    // sq $17, 0x90($29)
        ctx->SetS32(2, 4);    // addiu $2, $0, 0x4
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));    // sq $18, 0x80($29)
        ctx->SetS32(6, 5046272);    // lui $6, 0x4d
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));    // sq $19, 0x70($29)
        // $16 points to a sub-record at object+0x9c. Within it, 0x14 = 1, 0x18 = -1, and 0x90
        // (object+0x12c) = 0x4d0000 - 0x1970 = 0x4ce690; the other listed words and halfwords are
        // cleared. $16 is callee-saved, so it still points here at 87-98 after the calls.
        ctx->SetS32(16, ctx->GetS32(22) + 156);    // addiu $16, $22, 0x9c
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));    // sq $20, 0x60($29)
        ctx->SetS32(6, ctx->GetS32(6) + -6512);    // addiu $6, $6, -0x1970
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));    // sq $21, 0x50($29)
        ctx->SetS32(18, ctx->GetS32(22) + 200);    // addiu $18, $22, 0xc8
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));    // sd $31, 0x30($29)
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));    // addu $4, $18, $0
        // The caller's second argument ($5) is kept at object+0x8c. Offset 0x84 gets 0x4d0000 +
        // 0x3388 = 0x4d3388, and 0x90 gets 4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 140, ctx->GetU32(5));    // sw $5, 0x8c($22)
        ctx->SetS32(19, ctx->GetS32(22) + 208);    // addiu $19, $22, 0xd0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 132, ctx->GetU32(3));    // sw $3, 0x84($22)
        ctx->SetS32(20, ctx->GetS32(22) + 212);    // addiu $20, $22, 0xd4
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 144, ctx->GetU32(2));    // sw $2, 0x90($22)
        ctx->SetS32(3, 1);    // addiu $3, $0, 0x1
        // Words 0x0-0x18 cleared here are later overwritten with the flag and helper pointers.
        // 0x28-0x70 are later overwritten by the five 16-byte records, and 0x94 later receives the
        // sub_00279B18 result.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 0, ctx->GetU32(0));    // sw $0, 0x0($22)
        ctx->SetS32(2, -1);    // addiu $2, $0, -0x1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4, ctx->GetU32(0));    // sw $0, 0x4($22)
        ctx->SetS32(21, ctx->GetS32(22) + 216);    // addiu $21, $22, 0xd8
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8, ctx->GetU32(0));    // sw $0, 0x8($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 12, ctx->GetU32(0));    // sw $0, 0xc($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 16, ctx->GetU32(0));    // sw $0, 0x10($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 20, ctx->GetU32(0));    // sw $0, 0x14($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 24, ctx->GetU32(0));    // sw $0, 0x18($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 48, ctx->GetU32(0));    // sw $0, 0x30($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 40, ctx->GetU32(0));    // sw $0, 0x28($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 64, ctx->GetU32(0));    // sw $0, 0x40($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 56, ctx->GetU32(0));    // sw $0, 0x38($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 80, ctx->GetU32(0));    // sw $0, 0x50($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 72, ctx->GetU32(0));    // sw $0, 0x48($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 96, ctx->GetU32(0));    // sw $0, 0x60($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 88, ctx->GetU32(0));    // sw $0, 0x58($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 112, ctx->GetU32(0));    // sw $0, 0x70($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 104, ctx->GetU32(0));    // sw $0, 0x68($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 120, ctx->GetU32(0));    // sw $0, 0x78($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 128, ctx->GetU32(0));    // sw $0, 0x80($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 136, ctx->GetU32(0));    // sw $0, 0x88($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 148, ctx->GetU32(0));    // sw $0, 0x94($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(6));    // sw $6, 0x90($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 156, ctx->GetU32(0));    // sw $0, 0x9c($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(3));    // sw $3, 0x14($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));    // sw $2, 0x18($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));    // sw $0, 0x4($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));    // sw $0, 0x8($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));    // sw $0, 0xc($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));    // sw $0, 0x10($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));    // sw $0, 0x1c($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));    // sw $0, 0x20($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));    // sw $0, 0x24($16)
        // The instruction after each jal marker is in the MIPS delay slot and runs before the
        // callee. Here the store to 0x28($16) happens first and $4 is still $18 (object+0xc8) from
        // 31. In the later pairs, the line after the marker is what sets $4.
        ctx->SetU64(31, 0x002da610);    // jal 0x2da610
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));    // sw $0, 0x28($16)
        // First pass over five sub-records at 4-byte steps, object+0xc8, 0xcc, 0xd0, 0xd4 and
        // 0xd8, each passed in $4 to sub_00261588.
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 0x002da618);    // jal 0x2da618
        ctx->SetS32(4, ctx->GetS32(22) + 204);    // addiu $4, $22, 0xcc
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 0x002da620);    // jal 0x2da620
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));    // addu $4, $19, $0
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 0x002da628);    // jal 0x2da628
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));    // addu $4, $20, $0
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 0x002da630);    // jal 0x2da630
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));    // addu $4, $21, $0
        sub_00261588(ctx, ram);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 90, (ushort)ctx->GetU32(0));    // sh $0, 0x5a($16)
        ctx->SetS32(17, 5046272);    // lui $17, 0x4d
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(0));    // sw $0, 0x40($16)
        ctx->SetS32(17, ctx->GetS32(17) + -1896);    // addiu $17, $17, -0x768
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));    // sw $0, 0x44($16)
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));    // addu $5, $17, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));    // sw $0, 0x48($16)
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));    // addu $4, $18, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));    // sw $0, 0x4c($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));    // sw $0, 0x50($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetU32(0));    // sw $0, 0x54($16)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 88, (ushort)ctx->GetU32(0));    // sh $0, 0x58($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 256, ctx->GetU32(0));    // sw $0, 0x100($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 248, ctx->GetU32(0));    // sw $0, 0xf8($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 272, ctx->GetU32(0));    // sw $0, 0x110($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 264, ctx->GetU32(0));    // sw $0, 0x108($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 288, ctx->GetU32(0));    // sw $0, 0x120($22)
        ctx->SetU64(31, 0x002da67c);    // jal 0x2da67c
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 280, ctx->GetU32(0));    // sw $0, 0x118($22)
        // Second pass over the sub-records at object+0xc8, 0xd0, 0xd4 and 0xd8, with $5 = 0x4d0000
        // - 0x768 = 0x4cf898 each time. $5 is an argument register the callee may change, so it is
        // reloaded from $17 before every call.
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));    // addu $5, $17, $0
        ctx->SetU64(31, 0x002da688);    // jal 0x2da688
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));    // addu $4, $19, $0
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));    // addu $5, $17, $0
        ctx->SetU64(31, 0x002da694);    // jal 0x2da694
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));    // addu $4, $20, $0
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));    // addu $5, $17, $0
        ctx->SetU64(31, 0x002da6a0);    // jal 0x2da6a0
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));    // addu $4, $21, $0
        sub_00261738(ctx, ram);
        // $7 = 0x4d0000 + 0x2980 = 0x4d2980. The ldl/ldr pair moves an 8-byte doubleword without
        // needing 8-byte alignment. The first four descriptors come from consecutive entries
        // 0x4d2980, 0x4d2988, 0x4d2990 and 0x4d2998; the fifth comes from 0x4d0000 - 0x588 =
        // 0x4cfa78.
        ctx->SetS32(2, 5046272);    // lui $2, 0x4d
        ctx->SetS32(3, 3014656);    // lui $3, 0x2e
        ctx->SetS32(7, ctx->GetS32(2) + 10624);    // addiu $7, $2, 0x2980
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7);    // ldl $4, 0x7($7)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));    // ldr $4, 0x0($7)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);    // sdl $4, 0x17($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);    // sdr $4, 0x10($29)
        ctx->SetS32(16, ctx->GetS32(29) + 16);    // addiu $16, $29, 0x10
        // Word 12 of each record: 0x2e0000 + 0x7cd8 = 0x2e7cd8 here, then 0x2e7d50, 0x2e7dc8,
        // 0x2e7e40 and 0x2e7eb8, a stride of 0x78. $17 is set before the copy call and stored
        // after it, relying on it surviving the call.
        ctx->SetS32(17, ctx->GetS32(3) + 31960);    // addiu $17, $3, 0x7cd8
        // Record layout on the stack: bytes 0-7 hold an 8-byte descriptor that sub_00463750 copies
        // from $5 with $6 = 8, word 8 holds the object pointer, and word 12 holds $17. The store
        // to sp+0x8 sits in the branch delay slot, so it runs on both paths. With a null object
        // only word 0 is cleared instead of copying.
        bool branchIgnored = ctx->GetU64(22) == ctx->GetU64(0);    // beq $22, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));    // sw $22, 0x8($29)
        if (!branchIgnored)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));    // addu $4, $29, $0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));    // addu $5, $16, $0
            ctx->SetU64(31, 0x002da6dc);    // jal 0x2da6dc
            ctx->SetS32(6, 8);    // addiu $6, $0, 0x8
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));    // sw $17, 0xc($29)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));    // sw $0, 0x0($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));    // sw $17, 0xc($29)
        }
        ctx->SetS32(2, 3014656);    // lui $2, 0x2e
        ctx->SetS32(3, 5046272);    // lui $3, 0x4d
        ctx->SetS32(17, ctx->GetS32(2) + 32080);    // addiu $17, $2, 0x7d50
        // The 16 bytes read from sp+0x0..0xf here are the record built by the block above. Each
        // block first stores the previous record into the object and only then builds the next
        // one. The five records land at object offsets 0x28, 0x38, 0x48, 0x58 and 0x68 in that
        // order, so moving a block changes which slot gets which descriptor.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);    // ldl $8, 0x7($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));    // ldr $8, 0x0($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);    // ldl $4, 0xf($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);    // ldr $4, 0x8($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(22) + 47);    // sdl $8, 0x2f($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(22) + 40);    // sdr $8, 0x28($22)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(22) + 55);    // sdl $4, 0x37($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(22) + 48);    // sdr $4, 0x30($22)
        // This copy takes its source from sp+0x20 in $5; the other four copies read from $16 =
        // sp+0x10.
        ctx->SetS32(5, ctx->GetS32(29) + 32);    // addiu $5, $29, 0x20
        ctx->SetS32(6, ctx->GetS32(3) + 10632);    // addiu $6, $3, 0x2988
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7);    // ldl $8, 0x7($6)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));    // ldr $8, 0x0($6)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39);    // sdl $8, 0x27($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32);    // sdr $8, 0x20($29)
        bool branchIgnored241 = ctx->GetU64(22) == ctx->GetU64(0);    // beq $22, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));    // sw $22, 0x8($29)
        if (!branchIgnored241)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));    // addu $4, $29, $0
            ctx->SetU64(31, 0x002da744);    // jal 0x2da744
            ctx->SetS32(6, 8);    // addiu $6, $0, 0x8
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));    // sw $17, 0xc($29)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));    // sw $0, 0x0($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));    // sw $17, 0xc($29)
        }
        ctx->SetS32(2, 3014656);    // lui $2, 0x2e
        ctx->SetS32(3, 5046272);    // lui $3, 0x4d
        ctx->SetS32(17, ctx->GetS32(2) + 32200);    // addiu $17, $2, 0x7dc8
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);    // ldl $7, 0x7($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));    // ldr $7, 0x0($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);    // ldl $8, 0xf($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);    // ldr $8, 0x8($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(22) + 63);    // sdl $7, 0x3f($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(22) + 56);    // sdr $7, 0x38($22)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(22) + 71);    // sdl $8, 0x47($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(22) + 64);    // sdr $8, 0x40($22)
        ctx->SetS32(2, ctx->GetS32(3) + 10640);    // addiu $2, $3, 0x2990
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);    // ldl $6, 0x7($2)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));    // ldr $6, 0x0($2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23);    // sdl $6, 0x17($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16);    // sdr $6, 0x10($29)
        bool branchIgnored243 = ctx->GetU64(22) == ctx->GetU64(0);    // beq $22, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));    // sw $22, 0x8($29)
        if (!branchIgnored243)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));    // addu $4, $29, $0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));    // addu $5, $16, $0
            ctx->SetU64(31, 0x002da7ac);    // jal 0x2da7ac
            ctx->SetS32(6, 8);    // addiu $6, $0, 0x8
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));    // sw $17, 0xc($29)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));    // sw $0, 0x0($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));    // sw $17, 0xc($29)
        }
        ctx->SetS32(2, 3014656);    // lui $2, 0x2e
        ctx->SetS32(3, 5046272);    // lui $3, 0x4d
        ctx->SetS32(17, ctx->GetS32(2) + 32320);    // addiu $17, $2, 0x7e40
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);    // ldl $4, 0x7($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));    // ldr $4, 0x0($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15);    // ldl $5, 0xf($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8);    // ldr $5, 0x8($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(22) + 79);    // sdl $4, 0x4f($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(22) + 72);    // sdr $4, 0x48($22)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(22) + 87);    // sdl $5, 0x57($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(22) + 80);    // sdr $5, 0x50($22)
        ctx->SetS32(5, ctx->GetS32(3) + 10648);    // addiu $5, $3, 0x2998
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7);    // ldl $8, 0x7($5)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));    // ldr $8, 0x0($5)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23);    // sdl $8, 0x17($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16);    // sdr $8, 0x10($29)
        bool branchIgnored245 = ctx->GetU64(22) == ctx->GetU64(0);    // beq $22, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));    // sw $22, 0x8($29)
        if (!branchIgnored245)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));    // addu $4, $29, $0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));    // addu $5, $16, $0
            ctx->SetU64(31, 0x002da814);    // jal 0x2da814
            ctx->SetS32(6, 8);    // addiu $6, $0, 0x8
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));    // sw $17, 0xc($29)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));    // sw $0, 0x0($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));    // sw $17, 0xc($29)
        }
        ctx->SetS32(3, 5046272);    // lui $3, 0x4d
        ctx->SetS32(2, 3014656);    // lui $2, 0x2e
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);    // ldl $6, 0x7($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));    // ldr $6, 0x0($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15);    // ldl $7, 0xf($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8);    // ldr $7, 0x8($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(22) + 95);    // sdl $6, 0x5f($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(22) + 88);    // sdr $6, 0x58($22)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(22) + 103);    // sdl $7, 0x67($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(22) + 96);    // sdr $7, 0x60($22)
        ctx->SetS32(17, ctx->GetS32(2) + 32440);    // addiu $17, $2, 0x7eb8
        ctx->SetS32(8, ctx->GetS32(3) + -1416);    // addiu $8, $3, -0x588
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7);    // ldl $5, 0x7($8)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));    // ldr $5, 0x0($8)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23);    // sdl $5, 0x17($29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16);    // sdr $5, 0x10($29)
        bool branchIgnored247 = ctx->GetU64(22) == ctx->GetU64(0);    // beq $22, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));    // sw $22, 0x8($29)
        if (!branchIgnored247)
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));    // addu $5, $16, $0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));    // addu $4, $29, $0
            ctx->SetU64(31, 0x002da87c);    // jal 0x2da87c
            ctx->SetS32(6, 8);    // addiu $6, $0, 0x8
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));    // sw $17, 0xc($29)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));    // sw $0, 0x0($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));    // sw $17, 0xc($29)
        }
        ctx->SetS32(2, 5046272);    // lui $2, 0x4d
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));    // addu $17, $2, $0
        // $17 = 0x4d0000 is kept for 459, and $16 now holds 0x490000, the base of the helper cache
        // slots.
        ctx->SetS32(16, 4784128);    // lui $16, 0x49
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);    // ldl $3, 0x7($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));    // ldr $3, 0x0($29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);    // ldl $4, 0xf($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);    // ldr $4, 0x8($29)
        // The fifth record, built by the block above, goes to object+0x68..0x77.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(22) + 111);    // sdl $3, 0x6f($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(22) + 104);    // sdr $3, 0x68($22)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(22) + 119);    // sdl $4, 0x77($22)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(22) + 112);    // sdr $4, 0x70($22)
        ctx->SetS32(2, ctx->GetS32(2) + 10656);    // addiu $2, $2, 0x29a0
        // 0x4d0000 + 0x29a0 = 0x4d29a0 is stored at object+0x7c and later passed as $7 to
        // sub_002806D8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 124, ctx->GetU32(2));    // sw $2, 0x7c($22)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544));    // lw $3, 0x2930($16)
        // Lazily filled cache: a zero word at 0x490000 + 0x2930 = 0x492930 triggers creation.
        // sub_003C03B0 gets a byte count in $4 (16 here; 20, 32 and 140 for the last three slots).
        // Its $2 result is passed as $4 to the next routine, and that routine's own $2 return is
        // what gets cached. A zero return leaves the slot zero, so the next call goes through
        // creation again.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(16, 4784128);    // lui $16, 0x49
        }
        else
        {
            ctx->SetU64(31, 0x002da8d4);    // jal 0x2da8d4
            ctx->SetS32(4, 16);    // addiu $4, $0, 0x10
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002da8dc);    // jal 0x2da8dc
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));    // addu $4, $2, $0
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10544, ctx->GetU32(2));    // sw $2, 0x2930($16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544));    // lw $3, 0x2930($16)
            ctx->SetS32(16, 4784128);    // lui $16, 0x49
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548));    // lw $2, 0x2934($16)
        // Each bne tests the next cache slot while its delay-slot store writes the helper fetched
        // by the previous block into the object. So object+0x4 gets the slot at 0x492930,
        // object+0x8 gets 0x492934, and so on up to object+0x24 from 0x49292c.
        bool branchIgnored249 = !(ctx->GetU64(2) == ctx->GetU64(0));    // bne $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4, ctx->GetU32(3));    // sw $3, 0x4($22)
        if (!branchIgnored249)
        {
            ctx->SetU64(31, 0x002da8fc);    // jal 0x2da8fc
            ctx->SetS32(4, 16);    // addiu $4, $0, 0x10
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002da904);    // jal 0x2da904
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));    // addu $4, $2, $0
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10548, ctx->GetU32(2));    // sw $2, 0x2934($16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548));    // lw $3, 0x2934($16)
        ctx->SetS32(16, 4784128);    // lui $16, 0x49
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552));    // lw $2, 0x2938($16)
        bool branchIgnored250 = !(ctx->GetU64(2) == ctx->GetU64(0));    // bne $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8, ctx->GetU32(3));    // sw $3, 0x8($22)
        if (!branchIgnored250)
        {
            ctx->SetU64(31, 0x002da924);    // jal 0x2da924
            ctx->SetS32(4, 16);    // addiu $4, $0, 0x10
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002da92c);    // jal 0x2da92c
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));    // addu $4, $2, $0
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10552, ctx->GetU32(2));    // sw $2, 0x2938($16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552));    // lw $3, 0x2938($16)
        ctx->SetS32(16, 4784128);    // lui $16, 0x49
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096));    // lw $2, 0x2f40($16)
        bool branchIgnored251 = !(ctx->GetU64(2) == ctx->GetU64(0));    // bne $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 12, ctx->GetU32(3));    // sw $3, 0xc($22)
        if (!branchIgnored251)
        {
            ctx->SetU64(31, 0x002da94c);    // jal 0x2da94c
            ctx->SetS32(4, 16);    // addiu $4, $0, 0x10
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002da954);    // jal 0x2da954
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));    // addu $4, $2, $0
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12096, ctx->GetU32(2));    // sw $2, 0x2f40($16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096));    // lw $3, 0x2f40($16)
        ctx->SetS32(16, 4784128);    // lui $16, 0x49
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560));    // lw $2, 0x2940($16)
        bool branchIgnored252 = !(ctx->GetU64(2) == ctx->GetU64(0));    // bne $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 16, ctx->GetU32(3));    // sw $3, 0x10($22)
        if (!branchIgnored252)
        {
            ctx->SetU64(31, 0x002da974);    // jal 0x2da974
            ctx->SetS32(4, 16);    // addiu $4, $0, 0x10
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002da97c);    // jal 0x2da97c
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));    // addu $4, $2, $0
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10560, ctx->GetU32(2));    // sw $2, 0x2940($16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560));    // lw $3, 0x2940($16)
        ctx->SetS32(16, 4784128);    // lui $16, 0x49
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100));    // lw $2, 0x2f44($16)
        bool branchIgnored253 = !(ctx->GetU64(2) == ctx->GetU64(0));    // bne $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 20, ctx->GetU32(3));    // sw $3, 0x14($22)
        if (!branchIgnored253)
        {
            ctx->SetU64(31, 0x002da99c);    // jal 0x2da99c
            ctx->SetS32(4, 16);    // addiu $4, $0, 0x10
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002da9a4);    // jal 0x2da9a4
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));    // addu $4, $2, $0
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12100, ctx->GetU32(2));    // sw $2, 0x2f44($16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100));    // lw $3, 0x2f44($16)
        ctx->SetS32(16, 4784128);    // lui $16, 0x49
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520));    // lw $2, 0x2918($16)
        bool branchIgnored254 = !(ctx->GetU64(2) == ctx->GetU64(0));    // bne $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 24, ctx->GetU32(3));    // sw $3, 0x18($22)
        if (!branchIgnored254)
        {
            ctx->SetU64(31, 0x002da9c4);    // jal 0x2da9c4
            ctx->SetS32(4, 20);    // addiu $4, $0, 0x14
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002da9cc);    // jal 0x2da9cc
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));    // addu $4, $2, $0
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10520, ctx->GetU32(2));    // sw $2, 0x2918($16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520));    // lw $3, 0x2918($16)
        ctx->SetS32(16, 4784128);    // lui $16, 0x49
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524));    // lw $2, 0x291c($16)
        bool branchIgnored255 = !(ctx->GetU64(2) == ctx->GetU64(0));    // bne $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 28, ctx->GetU32(3));    // sw $3, 0x1c($22)
        if (!branchIgnored255)
        {
            ctx->SetU64(31, 0x002da9ec);    // jal 0x2da9ec
            ctx->SetS32(4, 32);    // addiu $4, $0, 0x20
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002da9f4);    // jal 0x2da9f4
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));    // addu $4, $2, $0
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10524, ctx->GetU32(2));    // sw $2, 0x291c($16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524));    // lw $3, 0x291c($16)
        ctx->SetS32(16, 4784128);    // lui $16, 0x49
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));    // lw $2, 0x292c($16)
        bool branchIgnored256 = !(ctx->GetU64(2) == ctx->GetU64(0));    // bne $2, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 32, ctx->GetU32(3));    // sw $3, 0x20($22)
        if (!branchIgnored256)
        {
            ctx->SetU64(31, 0x002daa14);    // jal 0x2daa14
            ctx->SetS32(4, 140);    // addiu $4, $0, 0x8c
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002daa1c);    // jal 0x2daa1c
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));    // addu $4, $2, $0
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));    // sw $2, 0x292c($16)
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));    // lw $4, 0x292c($16)
        ctx->SetS32(2, 1);    // addiu $2, $0, 0x1
        // Word 0 becomes 1 only after the nine helper pointers at 0x4..0x24 have been stored; the
        // test at 448 reads this word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 0, ctx->GetU32(2));    // sw $2, 0x0($22)
        ctx->SetS32(3, ctx->GetS32(22) + 88);    // addiu $3, $22, 0x58
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 36, ctx->GetU32(4));    // sw $4, 0x24($22)
        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));    // addu $6, $3, $0
        // $3 = object+0x58, the fourth copied record. Its word at +8 came from the object pointer
        // written into the record at 225, and its word at +0 is the first half of its descriptor.
        // $4 becomes 1 when either word is nonzero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));    // lw $2, 0x8($3)
        bool branchIgnored257 = !(ctx->GetU64(2) == ctx->GetU64(0));    // bne $2, $0
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));    // addu $4, $0, $0
        if (!branchIgnored257)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 88));    // lw $2, 0x58($22)
            branchIgnored257 = !(ctx->GetU64(2) == ctx->GetU64(0));    // beq $2, $0
        }
        if (branchIgnored257)
        {
            ctx->SetS32(4, 1);    // addiu $4, $0, 0x1
        }
        bool branchIgnored258 = ctx->GetU64(4) == ctx->GetU64(0);    // beq $4, $0
        ctx->SetS32(5, 75);    // addiu $5, $0, 0x4b
        // Arguments for sub_002806D8: $4 = helper at object+0x10, and $5 = 75, which is set in the
        // delay slot above and so is loaded even when the call is skipped. $6 = object+0x58, still
        // held from 425, and $7 = object+0x7c.
        if (!branchIgnored258)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 16));    // lw $4, 0x10($22)
            ctx->SetU64(31, 0x002daa68);    // jal 0x2daa68
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));    // lw $7, 0x7c($22)
            sub_002806D8(ctx, ram);
        }
        ctx->SetS32(2, 5046272);    // lui $2, 0x4d
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0));    // lw $3, 0x0($22)
        bool branchIgnored259 = ctx->GetU64(3) == ctx->GetU64(0);    // beq $3, $0
        ctx->SetS32(5, ctx->GetS32(2) + 10672);    // addiu $5, $2, 0x29b0
        // Runs only when word 0 is nonzero; it was last written as 1 at 422. Passes $4 = first
        // helper (object+0x4), $5 = the address built at 450, and $6 = object+0x28, the first
        // copied record.
        if (!branchIgnored259)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));    // lw $4, 0x4($22)
            ctx->SetU64(31, 0x002daa84);    // jal 0x2daa84
            ctx->SetS32(6, ctx->GetS32(22) + 40);    // addiu $6, $22, 0x28
            sub_0027B380(ctx, ram);
        }
        // $17 still holds 0x4d0000 from 273 because it is callee-saved across the calls above.
        // 0x4d0000 + 0x29a0 = 0x4d29a0, the same address stored at object+0x7c; the $2 result goes
        // to object+0x94.
        ctx->SetU64(31, 0x002daa8c);    // jal 0x2daa8c
        ctx->SetS32(4, ctx->GetS32(17) + 10656);    // addiu $4, $17, 0x29a0
        sub_00279B18(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 148, ctx->GetU32(2));    // sw $2, 0x94($22)
        ctx->SetU64(31, 0x002daa98);    // jal 0x2daa98
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));    // addu $4, $22, $0
        sub_002E8050(ctx, ram);
        // The return value is the object pointer; it is set before $22 is restored from the stack.
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));    // addu $2, $22, $0
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));    // lq $16, 0xa0($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));    // lq $17, 0x90($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));    // lq $18, 0x80($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));    // lq $19, 0x70($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));    // lq $20, 0x60($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));    // lq $21, 0x50($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));    // lq $22, 0x40($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));    // ld $31, 0x30($29)
        ctx->SetS32(29, ctx->GetS32(29) + 176);    // addiu $29, $29, 0xb0
        // Receives the return address just restored from sp+0x30.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
