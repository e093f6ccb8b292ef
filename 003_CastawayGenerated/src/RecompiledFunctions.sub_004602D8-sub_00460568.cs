/*
 * Two routines over one guest object whose pointer arrives in $4. The object has a word at +24 (a
 * table of 32-bit entries, may be zero), a buffer at +28, and another object at +32 whose +40 word
 * leads to a callee. sub_004602D8 builds one row of converted 32-bit colors at a time in the +28
 * buffer and hands each row to that callee. sub_00460568 sends a 26-byte block through the same
 * callee, passes the +32 field to sub_003DA0A8 and the buffer to sub_003BFF60, and clears each
 * field afterward. Once it has run, sub_004602D8 returns 0 until +28 and +32 are set again.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // func_4602d8
    // Signature: void sub_004602D8(CpuContext* ctx, byte* ram)
    public static void sub_004602D8(CpuContext* ctx, byte* ram)
    {
        // A true result means the guest routine has been handled elsewhere, so this frame is never
        // built and OnReturn is not called from here.
        if (RuntimeDispatcher.CheckEntry((uint)0x4602d8, ctx, ram)) { return; } // replacement body was executed
        // Reserves a 144-byte guest stack frame. The saves below fill +32..+143, leaving +0..+3 as
        // a four-byte scratch for splitting a color and +16 as a word scratch used by the
        // conversion loops.
        ctx->SetS32(29, (ctx->GetS32(29) + (int)(-144)));
        // The full 128-bit values of $16..$21 are saved because the body reuses all six as
        // callee-saved copies of the arguments and counters. The epilogue restores them from the
        // same offsets.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(17));
        // The object pointer is kept in $16 because $4 is overwritten as the argument of each
        // indirect call and as a scratch in the entry loops.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0))); // ori $16, $4, 0
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(19));
        // $17 holds the number of entries per row (the caller's $6). It bounds the inner loop and
        // sets the row length passed to the callee.
        ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0))); // ori $17, $6, 0
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(21));
        // $19 holds the number of rows (the caller's $7).
        ctx->SetU64(19, (ctx->GetU64(7) + ctx->GetU64(0))); // ori $19, $7, 0
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(20));
        // Only the low 64 bits of the return address are saved, since the indirect calls below
        // overwrite $31.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU64(31));
        // A zero buffer pointer at +28 makes the routine return 0 without converting anything or
        // calling out.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28))); // lw $2, 28($16)
        bool noBuffer = (ctx->GetU64(2) == ctx->GetU64(0));
        // $21 keeps the source base address (the caller's $5). Rows are located from it by row *
        // columns, scaled by 1 or 4 depending on the source format.
        ctx->SetU64(21, (ctx->GetU64(5) + ctx->GetU64(0))); // ori $21, $5, 0
        // Set only when both +28 and +32 are nonzero. In that case $2 is reloaded with the +24
        // word, which chooses between the two conversion paths below.
        bool hasSource = false;
        if (!noBuffer) { // beq cc $2, 0 -> $336
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32))); // lw $2, 32($16)
            if (ctx->GetU64(2) != ctx->GetU64(0)) { // bne cc $2, 0 -> $308
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24))); // lw $2, 24($16)
                hasSource = true;
            }
        }
        if (!hasSource) {
            // Result 0: either +28 or +32 was zero, so no row was converted and the callee was not
            // invoked.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0))); // add $2, $0, $0
        } else {
            // A nonzero +24 word selects byte-indexed source data looked up through that table.
            // Zero selects source data that already holds 32-bit values.
            bool noPalette = (ctx->GetU64(2) == ctx->GetU64(0));
            // Clears the word scratch at sp+16 before any conversion.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU32(0)); // sw $0, 16($29)
            if (!noPalette) { // bne cc $2, 0 -> $528
                // With zero rows neither loop runs, and the routine still returns 1.
                bool noRows = (ctx->GetU64(19) == ctx->GetU64(0));
                // $3 is the current row index, starting at 0.
                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0))); // add $3, $0, $0
                if (!noRows) { // beq cc $19, 0 -> $524
                    // $20 = columns * 4, the byte length of one converted row; for 64 columns it
                    // is 256. It is kept in a callee-saved register because it is passed to the
                    // callee after each row.
                    ctx->SetS32(20, ((int)ctx->GetU32(17) << 2)); // sll $20, $17, 2
                    // Each row is written from the start of the +28 buffer, so the buffer must
                    // hold at least one row. The pointer is reloaded after each callee returns.
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28))); // lw $9, 28($16)
                    while (true) {
                        // $8 counts the entries written in this row.
                        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0))); // add $8, $0, $0
                        bool noColumns = (ctx->GetU64(17) == ctx->GetU64(0));
                        // The next row index goes to $18 because $3 is reused as a scratch inside
                        // the entry loop and is not preserved across the callee.
                        ctx->SetS32(18, (ctx->GetS32(3) + 1)); // addiu $18, $3, 1
                        if (!noColumns) { // bne cc $17, 0 -> $432
                            // Row offset = row * columns, truncated to 32 bits as on the guest;
                            // for example, row 2 of a 64-entry row starts 128 entries in. LO and
                            // HI mirror the guest multiply result.
                            long product = ((long)ctx->GetS32(3) * (long)ctx->GetS32(17)); // mult $10, $3, $17
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(2, (int)product); // mflo $2
                            // Sets up masks for the top byte ($12) and byte 2 ($13) of each 32-bit
                            // color, and loads 128 into $11 for comparison with the top byte.
                            ctx->SetS32(13, 16711680); // addiu $13, $0, 16711680 (0x00FF0000)
                            ctx->SetS32(12, -16777216); // addiu $12, $0, -16777216 (0xFF000000)
                            // $6 points to the four-byte scratch at sp+0, and $10 to the word
                            // scratch at sp+16.
                            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0))); // ori $6, $29, 0
                            ctx->SetS32(10, (ctx->GetS32(29) + 16)); // addiu $10, $29, 16
                            ctx->SetS32(11, 128); // addiu $11, $0, 128 (0x80)
                            // In this path the source holds one byte per entry, so the offset is
                            // not scaled: $7 = source + row * columns.
                            ctx->SetS32(7, (ctx->GetS32(2) + ctx->GetS32(21))); // addu $7, $2, $21
                            bool more;
                            do {
                                // Reads the index byte and fetches the 32-bit entry at table +
                                // index * 4, rereading the +24 pointer for every entry. For index
                                // 5 the entry is at table + 20.
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7)))); // lbu $2, 0($7)
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24))); // lw $3, 24($16)
                                ctx->SetS32(2, ((int)ctx->GetU32(2) << 2)); // sll $2, $2, 2
                                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3))); // addu $2, $2, $3
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))); // lw $4, 0($2)
                                // Splits the color: the top byte goes to sp+3, byte 1 to sp+1,
                                // byte 2 to sp+2 and the low byte to sp+0. The unchanged word is
                                // also stored at sp+16.
                                ctx->SetU64(3, (ctx->GetU64(4) & ctx->GetU64(12))); // and $3, $4, $12
                                ctx->SetU64(2, (ctx->GetU64(4) & 65280UL)); // and $2, $4, 65280
                                ctx->SetS32(3, (int)(ctx->GetU32(3) >> 24)); // srl $3, $3, 24
                                ctx->SetU64(5, (ctx->GetU64(4) & ctx->GetU64(13))); // and $5, $4, $13
                                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 3), (byte)ctx->GetU32(3)); // sb $3, 3($29)
                                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 8)); // srl $2, $2, 8
                                ctx->SetS32(5, (int)(ctx->GetU32(5) >> 16)); // srl $5, $5, 16
                                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 1), (byte)ctx->GetU32(2)); // sb $2, 1($29)
                                ctx->SetU64(3, (ctx->GetU64(3) & 255UL)); // andi $3, $3, 255
                                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 2), (byte)ctx->GetU32(5)); // sb $5, 2($29)
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU32(4)); // sw $4, 16($29)
                                // Rescales the top byte: exactly 128 becomes 255, and any other
                                // value is doubled and cut to 8 bits. For example, 0x40 becomes
                                // 0x80, 0x80 becomes 0xFF and 0xC0 becomes 0x80.
                                bool notFull = (ctx->GetU64(3) != ctx->GetU64(11));
                                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 0), (byte)ctx->GetU32(4)); // sb $4, 0($29)
                                if (!notFull) { // beql cc $3, $11 -> $388
                                    ctx->SetS32(3, 255); // addiu $3, $0, 255 (0xFF)
                                } else {
                                    ctx->SetS32(2, ((int)ctx->GetU32(3) << 1)); // sll $2, $3, 1
                                    ctx->SetU64(3, (ctx->GetU64(2) & 255UL)); // andi $3, $2, 255
                                }
                                // Reassembles the word from the scratch bytes. The old low byte
                                // moves to bits 16..23, byte 1 stays in bits 8..15, byte 2 moves
                                // to bits 0..7, and the rescaled top byte fills bits 24..31. For
                                // 0x40112233 the result is 0x80332211.
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(6)))); // lbu $2, 0($6)
                                ctx->SetS32(3, ((int)ctx->GetU32(3) << 24)); // sll $3, $3, 24
                                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(6) + 1))); // lbu $4, 1($6)
                                ctx->SetS32(8, (ctx->GetS32(8) + 1)); // addiu $8, $8, 1
                                ctx->SetS32(2, ((int)ctx->GetU32(2) << 16)); // sll $2, $2, 16
                                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(6) + 2))); // lbu $5, 2($6)
                                ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(2))); // or $3, $3, $2
                                ctx->SetS32(4, ((int)ctx->GetU32(4) << 8)); // sll $4, $4, 8
                                ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(4))); // or $3, $3, $4
                                ctx->SetS32(7, (ctx->GetS32(7) + 1)); // addiu $7, $7, 1
                                ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(5))); // or $3, $3, $5
                                // An unsigned comparison of the count with the column total
                                // decides whether another entry follows. The loop body runs at
                                // least once, which is valid only because of the zero-column check
                                // above.
                                ctx->SetU64(4, ((ctx->GetU64(8) < ctx->GetU64(17)) ? 1UL : 0UL)); // sltu $4, $8, $17
                                // The converted word passes through sp+16 before it is stored at
                                // the destination, which then advances by one word.
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(10)), ctx->GetU32(3)); // sw $3, 0($10)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16))); // lw $2, 16($29)
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(9)), ctx->GetU32(2)); // sw $2, 0($9)
                                more = (ctx->GetU64(4) != ctx->GetU64(0));
                                ctx->SetS32(9, (ctx->GetS32(9) + 4)); // addiu $9, $9, 4
                            } while (more); // bne cc $4, 0 -> $388
                        }
                        // After each row the callee is found through the +32 object. Its +40 word
                        // points to an entry holding a signed 16-bit adjustment at +32 and a
                        // function address at +36.
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32))); // lw $7, 32($16)
                        ctx->SetU64(6, (ctx->GetU64(20) + ctx->GetU64(0))); // add $6, $20, $0
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28))); // lw $5, 28($16)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 40))); // lw $3, 40($7)
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32))); // lh $4, 32($3)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36))); // lw $2, 36($3)
                        uint target = (ctx->GetU32(2));
                        // Arguments for the call are $4 = the +32 object plus the adjustment, $5 =
                        // the +28 buffer and $6 = the row length in bytes from $20. $31 receives
                        // the guest address to resume at.
                        ctx->SetU64(31, ((ulong)(0x460424))); // jal $536
                        // The adjusted pointer is formed after the target is captured but before
                        // the call, so the callee sees it in $4.
                        ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4))); // addu $4, $7, $4
                        RuntimeDispatcher.CallIndirect(target, ctx, ram); // jalr $536
                        // The row index is restored from $18, since the callee may change $3.
                        ctx->SetU64(3, (ctx->GetU64(18) + ctx->GetU64(0))); // add $3, $18, $0
                        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(19)) ? 1UL : 0UL)); // sltu $2, $3, $19
                        // Leaves the row loop once the next index reaches the row count, using an
                        // unsigned compare.
                        if (ctx->GetU64(2) == ctx->GetU64(0)) { // bnel cc $2, 0 -> $480
                            break;
                        }
                        // The buffer pointer is read again because each new row is written from
                        // its start.
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28))); // lw $9, 28($16)
                    }
                }
            } else {
                // This is the same row loop as the table path, except that source entries are
                // 32-bit values read directly.
                bool noRows = (ctx->GetU64(19) == ctx->GetU64(0));
                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0))); // add $3, $0, $0
                if (!noRows) { // bne cc $19, 0 -> $672
                    ctx->SetS32(20, ((int)ctx->GetU32(17) << 2)); // sll $20, $17, 2
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28))); // lw $9, 28($16)
                    while (true) {
                        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0))); // add $8, $0, $0
                        bool noColumns = (ctx->GetU64(17) == ctx->GetU64(0));
                        ctx->SetS32(18, (ctx->GetS32(3) + 1)); // addiu $18, $3, 1
                        if (!noColumns) { // bne cc $17, 0 -> $584
                            long product = ((long)ctx->GetS32(3) * (long)ctx->GetS32(17)); // mult $10, $3, $17
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(2, (int)product); // mflo $2
                            ctx->SetS32(13, 16711680); // addiu $13, $0, 16711680 (0x00FF0000)
                            ctx->SetS32(12, -16777216); // addiu $12, $0, -16777216 (0xFF000000)
                            // Here $7 points to the four-byte scratch, and $6 walks the source.
                            ctx->SetU64(7, (ctx->GetU64(29) + ctx->GetU64(0))); // ori $7, $29, 0
                            ctx->SetS32(10, (ctx->GetS32(29) + 16)); // addiu $10, $29, 16
                            ctx->SetS32(11, 128); // addiu $11, $0, 128 (0x80)
                            // Each source entry is four bytes here, so the row offset is scaled:
                            // $6 = source + row * columns * 4. Row 2 with 64 columns starts 512
                            // bytes in.
                            ctx->SetS32(2, ((int)ctx->GetU32(2) << 2)); // sll $2, $2, 2
                            ctx->SetS32(6, (ctx->GetS32(2) + ctx->GetS32(21))); // addu $6, $2, $21
                            bool more;
                            do {
                                // The color is read straight from the source, then split and
                                // rescaled exactly as in the table path.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))); // lw $3, 0($6)
                                ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(12))); // and $2, $3, $12
                                ctx->SetU64(4, (ctx->GetU64(3) & 65280UL)); // and $4, $3, 65280
                                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 24)); // srl $2, $2, 24
                                ctx->SetS32(4, (int)(ctx->GetU32(4) >> 8)); // srl $4, $4, 8
                                ctx->SetU64(5, (ctx->GetU64(3) & ctx->GetU64(13))); // and $5, $3, $13
                                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 3), (byte)ctx->GetU32(2)); // sb $2, 3($29)
                                ctx->SetS32(5, (int)(ctx->GetU32(5) >> 16)); // srl $5, $5, 16
                                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 1), (byte)ctx->GetU32(4)); // sb $4, 1($29)
                                ctx->SetU64(4, (ctx->GetU64(2) & 255UL)); // andi $4, $2, 255
                                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 2), (byte)ctx->GetU32(5)); // sb $5, 2($29)
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU32(3)); // sw $3, 16($29)
                                bool notFull = (ctx->GetU64(4) != ctx->GetU64(11));
                                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 0), (byte)ctx->GetU32(3)); // sb $3, 0($29)
                                if (!notFull) { // beql cc $4, $11 -> $540
                                    ctx->SetS32(4, 255); // addiu $4, $0, 255 (0xFF)
                                } else {
                                    ctx->SetS32(2, ((int)ctx->GetU32(4) << 1)); // sll $2, $4, 1
                                    ctx->SetU64(4, (ctx->GetU64(2) & 255UL)); // andi $4, $2, 255
                                }
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7)))); // lbu $2, 0($7)
                                ctx->SetS32(3, ((int)ctx->GetU32(4) << 24)); // sll $3, $4, 24
                                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 1))); // lbu $4, 1($7)
                                ctx->SetS32(8, (ctx->GetS32(8) + 1)); // addiu $8, $8, 1
                                ctx->SetS32(2, ((int)ctx->GetU32(2) << 16)); // sll $2, $2, 16
                                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 2))); // lbu $5, 2($7)
                                ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(2))); // or $3, $3, $2
                                ctx->SetS32(4, ((int)ctx->GetU32(4) << 8)); // sll $4, $4, 8
                                ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(4))); // or $3, $3, $4
                                // The source advances by four bytes per entry, against one byte in
                                // the table path.
                                ctx->SetS32(6, (ctx->GetS32(6) + 4)); // addiu $6, $6, 4
                                ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(5))); // or $3, $3, $5
                                ctx->SetU64(4, ((ctx->GetU64(8) < ctx->GetU64(17)) ? 1UL : 0UL)); // sltu $4, $8, $17
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(10)), ctx->GetU32(3)); // sw $3, 0($10)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16))); // lw $2, 16($29)
                                // Each converted entry lands at the next word of the +28 buffer.
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(9)), ctx->GetU32(2)); // sw $2, 0($9)
                                more = (ctx->GetU64(4) != ctx->GetU64(0));
                                ctx->SetS32(9, (ctx->GetS32(9) + 4)); // addiu $9, $9, 4
                            } while (more); // bne cc $4, 0 -> $540
                        }
                        // The row handoff is identical to the table path, with a different resume
                        // address recorded in $31.
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32))); // lw $7, 32($16)
                        ctx->SetU64(6, (ctx->GetU64(20) + ctx->GetU64(0))); // add $6, $20, $0
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28))); // lw $5, 28($16)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 40))); // lw $3, 40($7)
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32))); // lh $4, 32($3)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36))); // lw $2, 36($3)
                        uint target = (ctx->GetU32(2));
                        ctx->SetU64(31, ((ulong)(0x46052C))); // jal $536
                        ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4))); // addu $4, $7, $4
                        RuntimeDispatcher.CallIndirect(target, ctx, ram); // jalr $536
                        ctx->SetU64(3, (ctx->GetU64(18) + ctx->GetU64(0))); // add $3, $18, $0
                        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(19)) ? 1UL : 0UL)); // sltu $2, $3, $19
                        if (ctx->GetU64(2) == ctx->GetU64(0)) { // bnel cc $2, 0 -> $640
                            break;
                        }
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28))); // lw $9, 28($16)
                    }
                }
            }
            // Result 1 after all rows, including when the row count is zero.
            ctx->SetS32(2, 1); // addiu $2, $0, 1
        }
        // The epilogue restores $16..$21 and $31 on both results, releases the 144-byte frame, and
        // returns to the address in $31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetS32(29, (ctx->GetS32(29) + (int)(144)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_460568
    // Signature: void sub_00460568(CpuContext* ctx, byte* ram)
    public static void sub_00460568(CpuContext* ctx, byte* ram)
    {
        // Same entry check as above, for guest address 0x460568.
        if (RuntimeDispatcher.CheckEntry((uint)0x460568, ctx, ram)) { return; } // replacement body was executed
        // Reserves a 96-byte frame. The saves occupy +32..+95, and +0..+25 holds the 26-byte copy
        // made below.
        ctx->SetS32(29, (ctx->GetS32(29) + (int)(-96)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(17));
        // $16 keeps the object pointer across the calls below, which overwrite $4.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0))); // ori $16, $4, 0
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(18));
        // $31 is saved because up to four calls follow.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU64(31));
        // A zero +32 field skips both the 26-byte send and the call to sub_003DA0A8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32))); // lw $2, 32($16)
        bool noPending = (ctx->GetU64(2) == ctx->GetU64(0));
        // $18 = 0x530000, kept in a callee-saved register so it survives the indirect call. Adding
        // 4528 to it forms the first argument of sub_003DA0A8.
        ctx->SetS32(18, 5439488); // lui $18, 83 (0x530000)
        if (!noPending) { // bne cc $2, 0 -> $1044
            // $4 is the +28 buffer, which also serves as the destination pointer of the copy
            // loops.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28))); // lw $4, 28($16)
            bool noHandle = (ctx->GetU64(4) == ctx->GetU64(0));
            // $17 = the address of the +32 field itself, kept across the indirect call for
            // sub_003DA0A8.
            ctx->SetS32(17, (ctx->GetS32(16) + 32)); // addiu $17, $16, 32
            // With a zero buffer the 26-byte send is skipped, but sub_003DA0A8 still runs and +32
            // is still cleared.
            if (!noHandle) { // bne cc $4, 0 -> $964
                ctx->SetS32(3, 5242880); // lui $3, 80 (0x500000)
                // Builds the selector for the copy loop: the low two bits of the buffer address
                // with bit 1 set. A nonzero value picks the byte loop.
                ctx->SetU64(2, (ctx->GetU64(4) | 2UL)); // ori $2, $4, 2
                ctx->SetU64(2, (ctx->GetU64(2) & 3UL)); // andi $2, $2, 3
                // $9 = 0x500000 + 24400, the fixed source of the 26-byte block.
                ctx->SetS32(9, (ctx->GetS32(3) + 24400)); // addiu $9, $3, 24400
                // Three unaligned doubleword load/store pairs copy the first 24 bytes from $9 to
                // sp+0..sp+23 without requiring the source to be aligned.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(9) + 7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(9)));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(9) + 15));
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(9) + 8));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(9) + 23));
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(9) + 16));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(29)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(29) + 15));
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(29) + 8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 23));
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 16));
                // Bytes 24 and 25 are copied singly, completing the 26.
                ctx->SetS32(6, (sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(9) + 24))); // lb $6, 24($9)
                ctx->SetS32(7, (sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(9) + 25))); // lb $7, 25($9)
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 24), (byte)ctx->GetU32(6)); // sb $6, 24($29)
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 25), (byte)ctx->GetU32(7)); // sb $7, 25($29)
                bool unaligned = (ctx->GetU64(2) != ctx->GetU64(0));
                // $5 is the count for the byte loop, 26; the word loop replaces it with 6.
                ctx->SetS32(5, 26); // addiu $5, $0, 26
                if (!unaligned) { // bne cc $2, 0 -> $692
                    ctx->SetU64(3, (ctx->GetU64(29) + ctx->GetU64(0))); // ori $3, $29, 0
                    bool moreWords;
                    // The word loop moves six 32-bit words from sp to the buffer, four bytes per
                    // pass.
                    ctx->SetS32(5, 6); // addiu $5, $0, 6
                    do {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))); // lw $2, 0($3)
                        ctx->SetS32(5, (ctx->GetS32(5) + -1)); // addiu $5, $5, -1
                        ctx->SetS32(3, (ctx->GetS32(3) + 4)); // addiu $3, $3, 4
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), ctx->GetU32(2)); // sw $2, 0($4)
                        moreWords = (ctx->GetU64(5) != ctx->GetU64(0));
                        ctx->SetS32(4, (ctx->GetS32(4) + 4)); // addiu $4, $4, 4
                    } while (moreWords); // bne cc $5, 0 -> $872
                    // $7 is the +32 object, needed to find the callee.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32))); // lw $7, 32($16)
                } else {
                    // The byte loop moves one byte per pass from sp to the buffer until the count
                    // of 26 reaches zero.
                    ctx->SetU64(3, (ctx->GetU64(29) + ctx->GetU64(0))); // ori $3, $29, 0
                    bool moreBytes;
                    do {
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3)))); // lbu $2, 0($3)
                        ctx->SetS32(5, (ctx->GetS32(5) + -1)); // addiu $5, $5, -1
                        ctx->SetS32(3, (ctx->GetS32(3) + 1)); // addiu $3, $3, 1
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4)), (byte)ctx->GetU32(2)); // sb $2, 0($4)
                        moreBytes = (ctx->GetU64(5) != ctx->GetU64(0));
                        ctx->SetS32(4, (ctx->GetS32(4) + 1)); // addiu $4, $4, 1
                    } while (moreBytes); // bnez $692
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32))); // lw $7, 32($16)
                }
                // The indirect call uses the same table scheme as sub_004602D8, with $6 = 26 as
                // the length and $5 = the +28 buffer.
                ctx->SetS32(6, 26); // addiu $6, $0, 26
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28))); // lw $5, 28($16)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 40))); // lw $3, 40($7)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32))); // lh $4, 32($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36))); // lw $2, 36($3)
                uint target = (ctx->GetU32(2));
                ctx->SetU64(31, ((ulong)(0x460658))); // jal $1056
                // $4 becomes the +32 object plus the signed 16-bit adjustment read from the table
                // entry.
                ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4))); // addu $4, $7, $4
                RuntimeDispatcher.CallIndirect(target, ctx, ram); // jalr $1056
            }
            // This runs whenever +32 was nonzero, even if no buffer was present. Its second
            // argument is the address of the +32 field.
            ctx->SetS32(4, (ctx->GetS32(18) + 4528)); // addiu $4, $18, 4528
            ctx->SetU64(31, ((ulong)(0x460664))); // jal $1060
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0))); // add $5, $17, $0
            sub_003DA0A8(ctx, ram); // call $1060
            // +32 is cleared only after sub_003DA0A8 returns, so that routine still sees the
            // field's value through $5.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(0)); // sw $0, 32($16)
        }
        // The +28 field is read again here, and this part runs whether or not +32 was set.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28))); // lw $2, 28($16)
        if ((ctx->GetU64(2) == ctx->GetU64(0))) { // beq cc $2, 0 -> $1072
            // With no buffer, only $16 is restored here; the other saves are restored below.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        } else {
            ctx->SetU64(31, ((ulong)(0x46067C))); // jal $1084
            // The result of sub_003BD250, returned in $2, is passed to sub_003BFF60 in $4 together
            // with the +28 buffer in $5.
            sub_003BD250(ctx, ram); // call $1084
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28))); // lw $5, 28($16)
            ctx->SetU64(31, ((ulong)(0x460688))); // jal $1088
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // add $4, $2, $0
            sub_003BFF60(ctx, ram); // call $1088
            // Clears +28 after the buffer has been handed over, so sub_004602D8 returns 0 until a
            // new buffer is stored.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 28), ctx->GetU32(0)); // sw $0, 28($16)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        }
        // The result is 1 on every path.
        ctx->SetS32(2, 1); // addiu $2, $0, 1
        // Restores the remaining saves and releases the 96-byte frame; $16 was already restored in
        // the branch above.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetS32(29, (ctx->GetS32(29) + (int)(96)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
