using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
/// <summary>
/// Fills the holder whose address arrives in $5 (kept in $20) through repeated sub_003B38C0 calls,
/// using fields of the object in $4 (kept in $21). The 0x110-byte frame holds a 7-word table from
/// 0x4E4210 at sp+0x00 and a 12-word table from 0x4E4230 at sp+0x20. It also holds a 16-byte
/// scratch area at sp+0x50, an entry pointer at sp+0x60, $31 at sp+0x70, and the saved 128-bit
/// registers from sp+0x80 to sp+0x10F. The table copies use left/right load and store pairs, so
/// neither source nor stack needs alignment.
/// </summary>
public static unsafe void sub_0038DA58(CpuContext* ctx, byte* ram)
{
    // When CheckEntry returns true, the routine returns before the frame is made, so no register
    // or memory is changed here.
    if (RuntimeDispatcher.CheckEntry(0x38DA58, ctx, ram)) return;
    // 0038DA58: daddiu $29, $29, -0x110
    ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFEF0)));
    // 0038DA5C: lui $2, 0x4E
    ctx->SetS32(2, (int)0x4E << 16);
    // 0038DA60: sq $17, 0xF0($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0xF0)), ctx->GetVec(17));
    // 0038DA64: lui $3, 0x4E
    ctx->SetS32(3, (int)0x4E << 16);
    // 0038DA68: sq $20, 0xC0($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0xC0)), ctx->GetVec(20));
    // 0038DA6C: daddiu $17, $29, 0x20
    ctx->SetS32(17, ctx->GetS32(29) + 0x20);
    // 0038DA70: sq $21, 0xB0($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0xB0)), ctx->GetVec(21));
    // 0038DA74: daddu $20, $5, $0
    ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
    // 0038DA78: sq $16, 0x100($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0x100)), ctx->GetVec(16));
    // 0038DA7C: daddu $21, $4, $0
    ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
    // 0038DA80: sq $18, 0xE0($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0xE0)), ctx->GetVec(18));
    // 0038DA84: sq $19, 0xD0($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0xD0)), ctx->GetVec(19));
    // 0038DA88: sq $22, 0xA0($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0xA0)), ctx->GetVec(22));
    // 0038DA8C: sq $23, 0x90($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0x90)), ctx->GetVec(23));
    // 0038DA90: sq $30, 0x80($29)
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0x80)), ctx->GetVec(30));
    // 0038DA94: sd $31, 0x70($29)
    Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0x70)), ctx->GetU64(31));
    // 0038DA98: lw $7, 0x34($21)
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + unchecked((uint)0x34))));
    // 0038DA9C: lw $5, 0x3C($21)
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + unchecked((uint)0x3C))));
    // 0038DAA0: lw $6, 0x38($21)
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + unchecked((uint)0x38))));
    // 0038DAA4: daddiu $10, $2, 0x4210
    ctx->SetS32(10, ctx->GetS32(2) + 0x4210);
    // 0038DAA8: ldl $4, 0x7($10)
    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(10) + 7u);
    // 0038DAAC: ldr $4, 0x0($10)
    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(10));
    // 0038DAB0: ldl $8, 0xF($10)
    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(10) + 15u);
    // 0038DAB4: ldr $8, 0x8($10)
    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(10) + 8u);
    // 0038DAB8: ldl $9, 0x17($10)
    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(10) + 23u);
    // 0038DABC: ldr $9, 0x10($10)
    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(10) + 16u);
    // 0038DAC0: sdl $4, 0x7($29)
    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
    // 0038DAC4: sdr $4, 0x0($29)
    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29));
    // 0038DAC8: sdl $8, 0xF($29)
    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15u);
    // 0038DACC: sdr $8, 0x8($29)
    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8u);
    // 0038DAD0: sdl $9, 0x17($29)
    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 23u);
    // 0038DAD4: sdr $9, 0x10($29)
    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 16u);
    // 0038DAD8: lwl $4, 0x1B($10)
    Ps2Memory.LoadWordLeft(ctx, ram, 4, ctx->GetU32(10) + 27u);
    // 0038DADC: lwr $4, 0x18($10)
    Ps2Memory.LoadWordRight(ctx, ram, 4, ctx->GetU32(10) + 24u);
    // 0038DAE0: swl $4, 0x1B($29)
    Ps2Memory.StoreWordLeft(ctx, ram, 4, ctx->GetU32(29) + 27u);
    // 0038DAE4: swr $4, 0x18($29)
    Ps2Memory.StoreWordRight(ctx, ram, 4, ctx->GetU32(29) + 24u);
    // 0038DAE8: daddiu $10, $3, 0x4230
    ctx->SetS32(10, ctx->GetS32(3) + 0x4230);
    // 0038DAEC: ldl $2, 0x7($10)
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(10) + 7u);
    // 0038DAF0: ldr $2, 0x0($10)
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(10));
    // 0038DAF4: ldl $8, 0xF($10)
    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(10) + 15u);
    // 0038DAF8: ldr $8, 0x8($10)
    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(10) + 8u);
    // 0038DAFC: ldl $9, 0x17($10)
    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(10) + 23u);
    // 0038DB00: ldr $9, 0x10($10)
    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(10) + 16u);
    // 0038DB04: sdl $2, 0x27($29)
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
    // 0038DB08: sdr $2, 0x20($29)
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
    // 0038DB0C: sdl $8, 0x2F($29)
    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 47u);
    // 0038DB10: sdr $8, 0x28($29)
    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 40u);
    // 0038DB14: sdl $9, 0x37($29)
    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 55u);
    // 0038DB18: sdr $9, 0x30($29)
    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 48u);
    // 0038DB1C: ldl $2, 0x1F($10)
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(10) + 31u);
    // 0038DB20: ldr $2, 0x18($10)
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(10) + 24u);
    // 0038DB24: ldl $8, 0x27($10)
    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(10) + 39u);
    // 0038DB28: ldr $8, 0x20($10)
    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(10) + 32u);
    // 0038DB2C: ldl $9, 0x2F($10)
    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(10) + 47u);
    // 0038DB30: ldr $9, 0x28($10)
    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(10) + 40u);
    // 0038DB34: sdl $2, 0x3F($29)
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 63u);
    // 0038DB38: sdr $2, 0x38($29)
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 56u);
    // 0038DB3C: sdl $8, 0x47($29)
    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 71u);
    // 0038DB40: sdr $8, 0x40($29)
    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 64u);
    // 0038DB44: sdl $9, 0x4F($29)
    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 79u);
    // 0038DB48: sdr $9, 0x48($29)
    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 72u);
    // 0038DB4C: jal 0x38D800
    ctx->SetU64(31, 0x38DB54);
    // 0038DB50: daddu $4, $21, $0
    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
    // $5, $6 and $7 still hold fields 0x3C, 0x38 and 0x34 of the object here, because the table
    // copies above use only $2, $4, $8, $9 and $10. $4 is set in the delay slot after $31, so the
    // object pointer is in place when the call begins.
    sub_0038D800(ctx, ram);
    // 0038DB54: sll $2, $2, 2
    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
    // 0038DB58: daddiu $4, $29, 0x60
    ctx->SetS32(4, ctx->GetS32(29) + 0x60);
    // 0038DB5C: jal 0x3B5168
    ctx->SetU64(31, 0x38DB64);
    // 0038DB60: daddu $5, $2, $29
    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(29));
    // $5 points at word N of the 7-word table at sp+0x00, where N is the value sub_0038D800 left
    // in $2 shifted left by 2. Only N from 0 to 6 lands inside the 28 bytes copied there. $4 is
    // sp+0x60, and the word found there afterwards is treated as an entry with a 16-bit count at
    // offset 0.
    sub_003B5168(ctx, ram);
    // 0038DB64: lw $3, 0x60($29)
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0x60))));
    // 0038DB68: lhu $2, 0x0($3)
    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
    // 0038DB6C: addiu $2, $2, 0x1
    ctx->SetS32(2, (int)(ctx->GetU32(2) + 0x1u));
    // 0038DB70: sh $2, 0x0($3)
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
    // 0038DB74: lw $5, 0x0($20)
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20))));
    // 0038DB78: lhu $2, 0x0($5)
    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5))));
    // 0038DB7C: addiu $2, $2, -0x1
    ctx->SetS32(2, (int)(ctx->GetU32(2) + 0xFFFFFFFFu));
    // 0038DB80: andi $3, $2, 0xFFFF
    ctx->SetU64(3, ctx->GetU64(2) & 0xFFFFu);
    // 0038DB84: bne $3, $0, 0x38DBA0
    bool firstStillUsed = !(ctx->GetU64(3) == ctx->GetU64(0));
    // 0038DB88: sh $2, 0x0($5)
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
    // The new entry's count was raised before the old one at arg1 is dropped, so if both are the
    // same entry this decrement cannot bring it to zero; for example, a count of 1 goes to 2 and
    // back to 1. The count is 16 bits wide, so a stored 0 wraps to 0xFFFF and is not released.
    // Only a result of exactly 0 leads to sub_003AD7F8.
    if (!firstStillUsed)
    {
        // 0038DB8C: lhu $6, 0x4($5)
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + unchecked((uint)0x4))));
        // 0038DB90: lui $2, 0x53
        ctx->SetS32(2, (int)0x53 << 16);
        // 0038DB94: lw $4, -0x66E8($2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + unchecked((uint)0xFFFF9918u))));
        // 0038DB98: jal 0x3AD7F8
        ctx->SetU64(31, 0x38DBA0);
        // 0038DB9C: daddiu $6, $6, 0x9
        ctx->SetS32(6, ctx->GetS32(6) + 0x9);
        // The arguments are the word at 0x529918 (0x530000 − 0x66E8), the entry itself in $5, and
        // its halfword at offset 4 plus 9 in $6. The add sits in the delay slot, so it runs before
        // the call.
        sub_003AD7F8(ctx, ram);
    }
    // 0038DBA0: lw $5, 0x60($29)
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0x60))));
    // 0038DBA4: sw $5, 0x0($20)
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20)), ctx->GetU32(5));
    // 0038DBA8: lhu $2, 0x0($5)
    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5))));
    // 0038DBAC: addiu $2, $2, -0x1
    ctx->SetS32(2, (int)(ctx->GetU32(2) + 0xFFFFFFFFu));
    // 0038DBB0: andi $3, $2, 0xFFFF
    ctx->SetU64(3, ctx->GetU64(2) & 0xFFFFu);
    // 0038DBB4: bne $3, $0, 0x38DBD0
    bool secondStillUsed = !(ctx->GetU64(3) == ctx->GetU64(0));
    // 0038DBB8: sh $2, 0x0($5)
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
    // This second decrement pairs with the increment above. The entry now stored at arg1 ends with
    // the count it had when sub_003B5168 returned: +1 for the copy at arg1, −1 for the local at
    // sp+0x60. The same zero test and 0xFFFF wrap apply.
    if (!secondStillUsed)
    {
        // 0038DBBC: lhu $6, 0x4($5)
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + unchecked((uint)0x4))));
        // 0038DBC0: lui $2, 0x53
        ctx->SetS32(2, (int)0x53 << 16);
        // 0038DBC4: lw $4, -0x66E8($2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + unchecked((uint)0xFFFF9918u))));
        // 0038DBC8: jal 0x3AD7F8
        ctx->SetU64(31, 0x38DBD0);
        // 0038DBCC: daddiu $6, $6, 0x9
        ctx->SetS32(6, ctx->GetS32(6) + 0x9);
        sub_003AD7F8(ctx, ram);
    }
    // 0038DBD0: lui $16, 0x4E
    ctx->SetS32(16, (int)0x4E << 16);
    // 0038DBD4: daddu $4, $20, $0
    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
    // 0038DBD8: daddiu $16, $16, 0x4260
    ctx->SetS32(16, ctx->GetS32(16) + 0x4260);
    // 0038DBDC: lui $19, 0x4E
    ctx->SetS32(19, (int)0x4E << 16);
    // 0038DBE0: daddu $5, $16, $0
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    // 0038DBE4: jal 0x3B38C0
    ctx->SetU64(31, 0x38DBEC);
    // 0038DBE8: lui $18, 0x4E
    ctx->SetS32(18, (int)0x4E << 16);
    sub_003B38C0(ctx, ram);
    // 0038DBEC: daddu $23, $18, $0
    ctx->SetU64(23, ctx->GetU64(18) + ctx->GetU64(0));
    // 0038DBF0: lw $5, 0x38($21)
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + unchecked((uint)0x38))));
    // 0038DBF4: daddu $4, $20, $0
    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
    // 0038DBF8: daddiu $18, $18, 0x4270
    ctx->SetS32(18, ctx->GetS32(18) + 0x4270);
    // 0038DBFC: daddu $30, $19, $0
    ctx->SetU64(30, ctx->GetU64(19) + ctx->GetU64(0));
    // 0038DC00: sll $5, $5, 2
    ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
    // 0038DC04: jal 0x3B38C0
    ctx->SetU64(31, 0x38DC0C);
    // 0038DC08: daddu $5, $17, $5
    ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(5));
    // $5 is word M of the 12-word table at sp+0x20 (48 bytes copied from 0x4E4230), where M is
    // field 0x38; only M from 0 to 11 stays inside that copy. $18 and $19 got 0x4E0000 in delay
    // slots, and the routine relies on them, $23 and $30 keeping their values across these calls.
    sub_003B38C0(ctx, ram);
    // 0038DC0C: daddu $5, $16, $0
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    // 0038DC10: jal 0x3B38C0
    ctx->SetU64(31, 0x38DC18);
    // 0038DC14: daddu $4, $20, $0
    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
    sub_003B38C0(ctx, ram);
    // 0038DC18: daddiu $17, $29, 0x50
    ctx->SetS32(17, ctx->GetS32(29) + 0x50);
    // 0038DC1C: lw $6, 0x34($21)
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + unchecked((uint)0x34))));
    // 0038DC20: daddu $4, $17, $0
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    // 0038DC24: jal 0x47CF88
    ctx->SetU64(31, 0x38DC2C);
    // 0038DC28: daddiu $5, $19, 0x4268
    ctx->SetS32(5, ctx->GetS32(19) + 0x4268);
    // Writes into the 16-byte area at sp+0x50, with field 0x34 in $6 and the constant at 0x4E4268
    // in $5. $22 keeps the area's address for later calls. Every sub_0047CF88 call here reuses
    // that one area, so each result must be appended by the following sub_003B38C0 before the next
    // call overwrites it.
    sub_0047CF88(ctx, ram);
    // 0038DC2C: daddu $22, $17, $0
    ctx->SetU64(22, ctx->GetU64(17) + ctx->GetU64(0));
    // 0038DC30: daddu $4, $20, $0
    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
    // 0038DC34: jal 0x3B38C0
    ctx->SetU64(31, 0x38DC3C);
    // 0038DC38: daddu $5, $17, $0
    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
    sub_003B38C0(ctx, ram);
    // 0038DC3C: daddu $5, $16, $0
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    // 0038DC40: jal 0x3B38C0
    ctx->SetU64(31, 0x38DC48);
    // 0038DC44: daddu $4, $20, $0
    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
    sub_003B38C0(ctx, ram);
    // 0038DC48: lw $6, 0x2C($21)
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + unchecked((uint)0x2C))));
    // 0038DC4C: daddu $4, $17, $0
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    // 0038DC50: jal 0x47CF88
    ctx->SetU64(31, 0x38DC58);
    // 0038DC54: daddu $5, $18, $0
    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
    // Fields 0x2C, 0x28 and 0x24 go through the constant at 0x4E4270, with 0x4E4278 appended
    // between them and 0x4E4280 after the last. Fields 0x34 and 0x3C use 0x4E4268 instead.
    sub_0047CF88(ctx, ram);
    // 0038DC58: daddu $4, $20, $0
    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
    // 0038DC5C: jal 0x3B38C0
    ctx->SetU64(31, 0x38DC64);
    // 0038DC60: daddu $5, $17, $0
    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
    sub_003B38C0(ctx, ram);
    // 0038DC64: lui $16, 0x4E
    ctx->SetS32(16, (int)0x4E << 16);
    // 0038DC68: daddu $4, $20, $0
    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
    // 0038DC6C: daddiu $16, $16, 0x4278
    ctx->SetS32(16, ctx->GetS32(16) + 0x4278);
    // 0038DC70: jal 0x3B38C0
    ctx->SetU64(31, 0x38DC78);
    // 0038DC74: daddu $5, $16, $0
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    sub_003B38C0(ctx, ram);
    // 0038DC78: lw $6, 0x28($21)
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + unchecked((uint)0x28))));
    // 0038DC7C: daddu $4, $17, $0
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    // 0038DC80: jal 0x47CF88
    ctx->SetU64(31, 0x38DC88);
    // 0038DC84: daddu $5, $18, $0
    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
    sub_0047CF88(ctx, ram);
    // 0038DC88: daddu $4, $20, $0
    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
    // 0038DC8C: jal 0x3B38C0
    ctx->SetU64(31, 0x38DC94);
    // 0038DC90: daddu $5, $17, $0
    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
    sub_003B38C0(ctx, ram);
    // 0038DC94: daddu $5, $16, $0
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    // 0038DC98: jal 0x3B38C0
    ctx->SetU64(31, 0x38DCA0);
    // 0038DC9C: daddu $4, $20, $0
    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
    sub_003B38C0(ctx, ram);
    // 0038DCA0: lw $6, 0x24($21)
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + unchecked((uint)0x24))));
    // 0038DCA4: daddu $5, $18, $0
    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
    // 0038DCA8: jal 0x47CF88
    ctx->SetU64(31, 0x38DCB0);
    // 0038DCAC: daddu $4, $17, $0
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_0047CF88(ctx, ram);
    // 0038DCB0: daddu $5, $17, $0
    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
    // 0038DCB4: jal 0x3B38C0
    ctx->SetU64(31, 0x38DCBC);
    // 0038DCB8: daddu $4, $20, $0
    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
    sub_003B38C0(ctx, ram);
    // 0038DCBC: lui $5, 0x4E
    ctx->SetS32(5, (int)0x4E << 16);
    // 0038DCC0: daddu $4, $20, $0
    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
    // 0038DCC4: jal 0x3B38C0
    ctx->SetU64(31, 0x38DCCC);
    // 0038DCC8: daddiu $5, $5, 0x4280
    ctx->SetS32(5, ctx->GetS32(5) + 0x4280);
    sub_003B38C0(ctx, ram);
    // 0038DCCC: lw $3, 0x64($21)
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + unchecked((uint)0x64))));
    // 0038DCD0: bgez $3, 0x38DCE4
    bool notNegative = ctx->GetS64(3) >= 0L;
    // 0038DCD4: lui $2, 0x4E
    ctx->SetS32(2, (int)0x4E << 16);
    // Field 0x64 is split in two. A negative value selects the piece at 0x4E4288, zero or positive
    // selects the one at 0x4E4290, and the magnitude follows separately. The lui in the delay slot
    // runs on both paths, so $2 already holds 0x4E0000 on the non-negative path.
    if (!notNegative)
    {
        // 0038DCD8: lui $2, 0x4E
        ctx->SetS32(2, (int)0x4E << 16);
        // 0038DCDC: beq $0, $0, 0x38DCE8
        // 0038DCE0: daddiu $5, $2, 0x4288
        ctx->SetS32(5, ctx->GetS32(2) + 0x4288);
    }
    else
    {
        // 0038DCE4: daddiu $5, $2, 0x4290
        ctx->SetS32(5, ctx->GetS32(2) + 0x4290);
    }
    // 0038DCE8: jal 0x3B38C0
    ctx->SetU64(31, 0x38DCF0);
    // 0038DCEC: daddu $4, $20, $0
    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
    sub_003B38C0(ctx, ram);
    // 0038DCF0: lw $6, 0x64($21)
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + unchecked((uint)0x64))));
    // 0038DCF4: daddiu $5, $23, 0x4270
    ctx->SetS32(5, ctx->GetS32(23) + 0x4270);
    // 0038DCF8: bgez $6, 0x38DD00
    if (ctx->GetS64(6) < 0L)
    {
        // 0038DCFC: negu $6, $6
        ctx->SetS32(6, (int)(ctx->GetU32(0) - ctx->GetU32(6)));
    }
    // 0038DD00: jal 0x47CF88
    ctx->SetU64(31, 0x38DD08);
    // 0038DD04: daddu $4, $22, $0
    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
    // Field 0x64 is read again after the sign piece is appended and negated when below zero, so
    // −25 becomes 25. 0x80000000 has no positive counterpart in 32 bits and stays 0x80000000 after
    // negation. $5 is 0x4E4270, taken from $23.
    sub_0047CF88(ctx, ram);
    // 0038DD08: daddu $5, $22, $0
    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
    // 0038DD0C: jal 0x3B38C0
    ctx->SetU64(31, 0x38DD14);
    // 0038DD10: daddu $4, $20, $0
    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
    sub_003B38C0(ctx, ram);
    // 0038DD14: lui $5, 0x4E
    ctx->SetS32(5, (int)0x4E << 16);
    // 0038DD18: daddu $4, $20, $0
    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
    // 0038DD1C: jal 0x3B38C0
    ctx->SetU64(31, 0x38DD24);
    // 0038DD20: daddiu $5, $5, 0x4298
    ctx->SetS32(5, ctx->GetS32(5) + 0x4298);
    sub_003B38C0(ctx, ram);
    // 0038DD24: lw $6, 0x3C($21)
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + unchecked((uint)0x3C))));
    // 0038DD28: daddiu $5, $30, 0x4268
    ctx->SetS32(5, ctx->GetS32(30) + 0x4268);
    // 0038DD2C: jal 0x47CF88
    ctx->SetU64(31, 0x38DD34);
    // 0038DD30: daddu $4, $22, $0
    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
    // The last field, 0x3C, goes through 0x4E4268 via $30 and is appended after the piece at
    // 0x4E4298.
    sub_0047CF88(ctx, ram);
    // 0038DD34: daddu $4, $20, $0
    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
    // 0038DD38: jal 0x3B38C0
    ctx->SetU64(31, 0x38DD40);
    // 0038DD3C: daddu $5, $22, $0
    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
    sub_003B38C0(ctx, ram);
    // 0038DD40: ld $31, 0x70($29)
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0x70))));
    // 0038DD44: lq $16, 0x100($29)
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0x100))));
    // 0038DD48: lq $17, 0xF0($29)
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0xF0))));
    // 0038DD4C: lq $18, 0xE0($29)
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0xE0))));
    // 0038DD50: lq $19, 0xD0($29)
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0xD0))));
    // 0038DD54: lq $20, 0xC0($29)
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0xC0))));
    // 0038DD58: lq $21, 0xB0($29)
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0xB0))));
    // 0038DD5C: lq $22, 0xA0($29)
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0xA0))));
    // 0038DD60: lq $23, 0x90($29)
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0x90))));
    // 0038DD64: lq $30, 0x80($29)
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0x80))));
    // 0038DD68: jr $31
    // 0038DD6C: daddiu $29, $29, 0x110
    ctx->SetS32(29, ctx->GetS32(29) + 0x110);
    {
        // $31 was restored from sp+0x70 and the frame popped in the jr delay slot. The restored
        // address is handed to OnReturn as the return target.
        uint target = ctx->GetU32(31);
        RuntimeDispatcher.OnReturn(ctx, target);
    }
}

    /// <summary>
    /// Hands out an entry for the object in $4. It comes from the free list headed at 0x49F624 when
    /// that head is nonzero, else from sub_003AD6B8; either way the entry is returned in $2. A
    /// reused entry gets bit 0x4 set in word 0 and is appended to the array whose header is at
    /// 0x49DF74 (word 0 a limit, 0x4 a count, 0x8 the data). If the count is not below the limit
    /// (signed compare), the entry is not stored and bit 0x4 is cleared again with 0xFFFFFFFB. So
    /// the bit stays set only on entries recorded in the array. For example, with limit 8 and count
    /// 3 the entry goes to data+12 and the count becomes 4; with count 8 nothing is stored.
    /// </summary>
    public static unsafe void sub_0038DD70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x38DD70, ctx, ram)) return;
        // 0038DD70: daddiu $29, $29, -0x30
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFD0)));
        // 0038DD74: lui $7, 0x4A
        ctx->SetS32(7, (int)0x4A << 16);
        // 0038DD78: sq $16, 0x20($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0x20)), ctx->GetVec(16));
        // 0038DD7C: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        // 0038DD80: sq $17, 0x10($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0x10)), ctx->GetVec(17));
        // 0038DD84: lw $16, -0x9DC($7)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + unchecked((uint)0xFFFFF624u))));
        // 0038DD88: beq $16, $0, 0x38DDF0
        bool freeListEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        // 0038DD8C: lw $17, 0x34($4)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + unchecked((uint)0x34))));
        // Field 0x34 of $4 is loaded in the branch delay slot, so $17 holds it on both paths. Word
        // 0xC of an entry is the free-list link while the entry sits on the list, and field 0x34
        // once it is taken. The head at 0x49F624 must be advanced from 0xC before 0xC is
        // overwritten at the end, or the rest of the list is lost.
        if (!freeListEmpty)
        {
            // 0038DD90: lw $2, 0x0($16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            // 0038DD94: lui $3, 0x4A
            ctx->SetS32(3, (int)0x4A << 16);
            // 0038DD98: lw $4, 0xC($16)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((uint)0xC))));
            // 0038DD9C: lw $5, -0x208C($3)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + unchecked((uint)0xFFFFDF74u))));
            // 0038DDA0: ori $6, $2, 0x4
            ctx->SetU64(6, ctx->GetU64(2) | 0x4ul);
            // 0038DDA4: sw $4, -0x9DC($7)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + unchecked((uint)0xFFFFF624u)), ctx->GetU32(4));
            // 0038DDA8: sw $6, 0x0($16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(6));
            // 0038DDAC: lw $4, 0x4($5)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + unchecked((uint)0x4))));
            // 0038DDB0: lw $2, 0x0($5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
            // 0038DDB4: slt $2, $4, $2
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
            // 0038DDB8: bne $2, $0, 0x38DDD0
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // 0038DDBC: lw $2, 0x8($5)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + unchecked((uint)0x8))));
                // 0038DDD0: sll $3, $4, 2
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                // 0038DDD4: daddiu $4, $4, 0x1
                ctx->SetS32(4, ctx->GetS32(4) + 0x1);
                // 0038DDD8: daddu $3, $3, $2
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // 0038DDDC: sw $16, 0x0($3)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(16));
                // 0038DDE0: sw $4, 0x4($5)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + unchecked((uint)0x4)), ctx->GetU32(4));
            }
            else
            {
                // 0038DDC0: addiu $2, $0, -0x5
                ctx->SetS32(2, -5);
                // 0038DDC4: and $2, $6, $2
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                // 0038DDC8: beq $0, $0, 0x38DDE4
                // 0038DDCC: sw $2, 0x0($16)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(2));
            }
            // 0038DDE4: sw $17, 0xC($16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((uint)0xC)), ctx->GetU32(17));
            // 0038DDE8: beq $0, $0, 0x38DE24
            // 0038DDEC: daddu $2, $16, $0
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            // 0038DDF0: lui $2, 0x53
            ctx->SetS32(2, (int)0x53 << 16);
            // 0038DDF4: addiu $5, $0, 0x10
            ctx->SetS32(5, 0x10);
            // 0038DDF8: jal 0x3AD6B8
            ctx->SetU64(31, 0x38DE00);
            // 0038DDFC: lw $4, -0x66E8($2)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + unchecked((uint)0xFFFF9918u))));
            // The call gets the word at 0x529918 (0x530000 − 0x66E8), the same word the first
            // routine passes to sub_003AD7F8, and 0x10 in $5. That matches the four words 0x0 to
            // 0xC an entry spans here. The result in $2 becomes the entry.
            sub_003AD6B8(ctx, ram);
            // 0038DE00: daddu $16, $2, $0
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // 0038DE04: addiu $5, $0, 0x7
            ctx->SetS32(5, 0x7);
            // 0038DE08: jal 0x3ACB48
            ctx->SetU64(31, 0x38DE10);
            // 0038DE0C: daddu $4, $16, $0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // The entry is in $4 and 7 in $5. Afterwards word 0x8 is set to 0x4F9570 (0x500000 −
            // 0x6A90) and word 0xC to field 0x34. A new entry is not added to the array at
            // 0x49DF74 here.
            sub_003ACB48(ctx, ram);
            // 0038DE10: lui $3, 0x50
            ctx->SetS32(3, (int)0x50 << 16);
            // 0038DE14: sw $17, 0xC($16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((uint)0xC)), ctx->GetU32(17));
            // 0038DE18: addiu $3, $3, -0x6A90
            ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)0xFFFF9570));
            // 0038DE1C: daddu $2, $16, $0
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // 0038DE20: sw $3, 0x8($16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + unchecked((uint)0x8)), ctx->GetU32(3));
        }
        // 0038DE24: lq $16, 0x20($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0x20))));
        // 0038DE28: lq $17, 0x10($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + unchecked((uint)0x10))));
        // 0038DE2C: ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        // 0038DE30: jr $31
        // 0038DE34: daddiu $29, $29, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        {
            // $16, $17 and $31 were reloaded from the 0x30-byte frame before it was popped. The
            // entry stays in $2 for the caller.
            uint target = ctx->GetU32(31);
            RuntimeDispatcher.OnReturn(ctx, target);
        }
    }

}
