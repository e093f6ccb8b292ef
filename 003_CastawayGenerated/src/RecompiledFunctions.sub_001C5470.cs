/*
 * Turns one grid cell into a 56-byte record on the stack and passes it, with the pointer from
 * register 4, to sub_00463750; when the cell cannot be located it instead passes that pointer,
 * zero and 56 to sub_0047C480. Row and column come from sub_00248DB8 and sub_00248DC0, each
 * applied to the value in register 6. The grid is reached through offset 36 of the object in
 * register 5, whose sizes must match the grid's before any cell is read. The record gets the
 * cell's bytes and one flag for each of the four neighbours. When the right or lower neighbour has
 * its flag bit set, it also gets one byte from that neighbour and a 2-bit field update chosen
 * through three helper calls; register 4's pointer is returned in register 2 on both paths.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled guest functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>FUNCTION 'func_001C5470' at 0x001C5470</summary>
    public static unsafe void sub_001C5470(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the function returns at once, before any
        // stack space is reserved or registers are saved, so the epilogue below must not run on
        // that path.
        if (RuntimeDispatcher.CheckEntry(0x001C5470u, ctx, ram)) return;
        // Reserves 272 bytes of stack, since 0xFFFFFEF0 is -272 as a signed 32-bit value; the same
        // amount is added back before OnReturn. The frame holds the 56-byte record at offsets 0 to
        // 55, row-pointer scratch words from 64 to 160, the return address at 176 and five saved
        // vector registers from 192 to 256.
        ctx->SetS32(29, (ctx->GetS32(29)) + unchecked((int)(0xFFFFFEF0u)));
        // Registers 16 to 20 and 31 are stored before they are overwritten, and are reloaded from
        // these same slots at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(20));
        // Copies the argument registers into saved registers: 6 goes to 16, 4 to 20 and 5 to 17,
        // so the values outlive the calls that follow. Adding register 0 acts as a plain move,
        // because register 0 serves as the zero value throughout.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(17));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(31));
        // Before each call, register 31 is loaded with the address the caller resumes at, and the
        // callee hands that address back on return. Here register 16's value is the only argument
        // to both index calls.
        ctx->SetU64(31, 0x001C54A0u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        // The first call's result in register 2 is kept in register 18 and is used below as the
        // row index.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001C54ACu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        // Loads the grid pointer from offset 36 of register 17's object. The second call's result,
        // copied into register 7 next, is used as the column index. A zero grid pointer leaves
        // inRange false and takes the fallback path.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        bool gridMissing = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        bool inRange = false;
        if (!gridMissing)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            // The grid's word at +8 must equal the object's word at +16, and the grid's word at +4
            // must equal the object's word at +20. A mismatch in either takes the fallback path.
            // Register 3 keeps the +16 count and register 4 keeps the +20 count for the bounds
            // checks.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            bool heightMismatch = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            if (!heightMismatch)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                if (ctx->GetU64(4) == ctx->GetU64(2))
                {
                    // Row check: the index in register 18 must be non-negative and no greater than
                    // the +16 count minus one. The comparisons are signed, so a count of 0 gives a
                    // limit of -1 and rejects every row. Example: with a count of 4, rows 0 to 3
                    // pass; row 4 makes 3 < 4 true, which sets register 2 and fails.
                    bool rowNegative = ctx->GetS64(18) < 0L;
                    ctx->SetS32(2, ctx->GetS32(3) + -1);
                    if (!rowNegative)
                    {
                        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(18)) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            // The column check mirrors the row check, using register 7 against the
                            // +20 count minus one.
                            bool columnNegative = ctx->GetS64(7) < 0L;
                            ctx->SetS32(2, ctx->GetS32(4) + -1);
                            if (!columnNegative)
                            {
                                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(7)) ? 1 : 0));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    // Only when every check passes is the row-pointer table at
                                    // grid +12 loaded into register 3 and inRange set.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                                    inRange = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        if (!inRange)
        {
            // Fallback: calls sub_0047C480 with register 20's pointer, zero and 56, the same
            // length sub_00463750 receives on the in-range path. Register 20's value is then
            // returned in register 2.
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001C5510u);
            ctx->SetS32(6, 56);
            sub_0047C480(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        }
        else
        {
            // Locates the cell: the row table holds 4-byte pointers and each row holds 8-byte
            // cells. Register 9 keeps row*4 and register 19 keeps column*8 for the neighbour
            // lookups. Example: row 2, column 3 reads the row pointer at table+8 and the cell at
            // rowpointer+24, whose address ends up in register 6.
            ctx->SetS32(2, (int)(ctx->GetU32(18) << 2));
            ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, (ctx->GetS32(2)) + (ctx->GetS32(3)));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(6, (ctx->GetS32(3)) + (ctx->GetS32(4)));
            // Each neighbour flag is 1 when bit 4 or bit 5 (mask 48) of that neighbour's byte 0 is
            // set, and 0 when the neighbour lies outside the grid. Register 12 holds the above
            // cell (row-1), 11 the left, 10 the right and 8 the below. Row pointers read on the
            // way are stored in frame words 64, 80, 96, 112 and 128.
            bool firstRow = ctx->GetS64(18) <= 0L;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(3));
            if (!firstRow)
            {
                // The row table is reread from grid +12 because register 3 now holds the current
                // row pointer rather than the table.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                ctx->SetS32(2, (ctx->GetS32(18) + -1));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(2, (ctx->GetS32(2)) + (ctx->GetS32(4)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(3));
                ctx->SetS32(3, (ctx->GetS32(3)) + (ctx->GetS32(19)));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) & 48ul);
                ctx->SetU64(12, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
            }
            else
            {
                ctx->SetU64(12, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // Left neighbour: register 4 is set to column-1 before the branch. The grid pointer is
            // reloaded from +36 of register 17, and the current row's pointer is found again
            // through register 9.
            bool firstColumn = ctx->GetS64(7) <= 0L;
            ctx->SetS32(4, (ctx->GetS32(7)) + unchecked((int)(0xFFFFFFFFu)));
            if (!firstColumn)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                ctx->SetS32(4, (int)(ctx->GetU32(4) << 3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                ctx->SetS32(2, (ctx->GetS32(9)) + (ctx->GetS32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(3));
                ctx->SetS32(3, (ctx->GetS32(3)) + (ctx->GetS32(4)));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) & 48ul);
                ctx->SetU64(11, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
            }
            else
            {
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // A right neighbour exists when the column is below the +20 count minus one. For
            // example, with a count of 5, column 3 has one and column 4 does not.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
            ctx->SetS32(2, (ctx->GetS32(2)) + unchecked((int)(0xFFFFFFFFu)));
            ctx->SetU64(2, (ulong)((ctx->GetS64(7) < ctx->GetS64(2)) ? 1 : 0));
            bool lastColumn = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, (ctx->GetS32(7)) + 1);
            if (!lastColumn)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                ctx->SetS32(4, (int)(ctx->GetU32(4) << 3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                ctx->SetS32(2, (ctx->GetS32(9)) + (ctx->GetS32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(3));
                ctx->SetS32(3, (ctx->GetS32(3)) + (ctx->GetS32(4)));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) & 48ul);
                ctx->SetU64(10, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
            }
            else
            {
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // A lower neighbour exists when the row is below the +16 count minus one. Its row
            // pointer comes from index row+1, and the same column offset from register 19 is
            // added.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            ctx->SetS32(2, (ctx->GetS32(2)) + unchecked((int)(0xFFFFFFFFu)));
            ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(2)) ? 1 : 0));
            bool lastRow = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (ctx->GetS32(18)) + 1);
            if (!lastRow)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                ctx->SetS32(2, (ctx->GetS32(2)) + (ctx->GetS32(4)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(3));
                ctx->SetS32(3, (ctx->GetS32(3)) + (ctx->GetS32(19)));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) & 48ul);
                ctx->SetU64(8, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
            }
            else
            {
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // Fills the record at the frame base from the cell's bytes. Bytes 0 and 1 become
            // 32-bit words at offsets 0 and 4. The halfwords at 8, 10, 16, 18, 20, 22, 24 and 26
            // receive bytes 2, 3, 3, 3, 4, 5, 7 and 6 in that order. Halfwords 12 and 14 are
            // written only by the neighbour passes below. Register 5 keeps the record's address.
            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(4));
            // Bit 4 (value 16) of byte 0 decides below whether bytes 6 and 7 are copied to offsets
            // 28 and 30; when the bit is clear, both are zeroed.
            ctx->SetU64(4, ctx->GetU64(4) & 16ul);
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 1u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 2u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 8u, (ushort)ctx->GetU32(3));
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 3u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 10u, (ushort)ctx->GetU32(2));
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 3u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16u, (ushort)ctx->GetU32(3));
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 3u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 18u, (ushort)ctx->GetU32(2));
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 4u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 20u, (ushort)ctx->GetU32(3));
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 5u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 22u, (ushort)ctx->GetU32(2));
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 7u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 24u, (ushort)ctx->GetU32(3));
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 6u));
            bool noExtraFlag = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 26u, (ushort)ctx->GetU32(2));
            if (!noExtraFlag)
            {
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 6u));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 28u, (ushort)ctx->GetU32(2));
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 7u));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 30u, (ushort)ctx->GetU32(3));
            }
            else
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 30u, (ushort)ctx->GetU32(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 28u, (ushort)ctx->GetU32(0));
            }

            // Rereads byte 0 through the record's first word. When bit 5 (value 32) is set, bytes
            // 6 and 7 are copied to offsets 32 and 34; when it is clear, both are zeroed.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(2, ctx->GetU64(2) & 32ul);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 34u, (ushort)ctx->GetU32(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 32u, (ushort)ctx->GetU32(0));
            }
            else
            {
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 6u));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 32u, (ushort)ctx->GetU32(2));
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 7u));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 34u, (ushort)ctx->GetU32(3));
            }

            // Stores the four neighbour flags: below at 44, above at 48, left at 52 and right at
            // 40, with zero at 36. The +20 count is reread so the right-neighbour test can be
            // repeated for the block that follows.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 44u, ctx->GetU32(8));
            ctx->SetS32(2, (ctx->GetS32(2)) + unchecked((int)(0xFFFFFFFFu)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 48u, ctx->GetU32(12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 52u, ctx->GetU32(11));
            ctx->SetU64(2, (ulong)((ctx->GetS64(7) < ctx->GetS64(2)) ? 1 : 0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 40u, ctx->GetU32(10));
            bool noRightNeighbour = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 36u, ctx->GetU32(0));
            if (!noRightNeighbour)
            {
                // The right-neighbour pass runs only when the right cell's byte 0 has bit 1 (value
                // 2) set. The right row pointer is reread into frame word 64, replacing the
                // current row pointer saved there earlier. Register 6 keeps column+1 for a second
                // lookup.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                ctx->SetS32(3, (ctx->GetS32(7)) + 1);
                ctx->SetS32(4, (int)(ctx->GetU32(3) << 3));
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                ctx->SetS32(2, (ctx->GetS32(9)) + (ctx->GetS32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(3));
                ctx->SetS32(3, (ctx->GetS32(3)) + (ctx->GetS32(4)));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) & 2ul);
                bool rightFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 7 is reused as the slot counter and is cleared before the flag test.
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                if (!rightFlagClear)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                    ctx->SetS32(8, 1);
                    ctx->SetS32(5, (ctx->GetS32(29)) + 8);
                    ctx->SetS32(3, (ctx->GetS32(9)) + (ctx->GetS32(3)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(2));
                    ctx->SetS32(2, (ctx->GetS32(2)) + (ctx->GetS32(4)));
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 3u));
                    bool moreSlots;
                    do
                    {
                        // Walks six halfword slots from record offset 8, with register 5 advancing
                        // by 2 each time. A slot is written only when 1 shifted left by the
                        // counter has bit 3 set (mask 8). That holds only at counter 3, so the
                        // right cell's byte 3 lands at offset 14 (8 + 3*2).
                        ctx->SetS32(2, (int)(ctx->GetU32(8) << (int)(((int)(ctx->GetU32(7)) & 0x1F))));
                        ctx->SetU64(2, ctx->GetU64(2) & 8ul);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0u, (ushort)ctx->GetU32(3));
                        }
                        ctx->SetS32(7, (ctx->GetS32(7)) + 1);
                        ctx->SetU64(2, (ulong)((ctx->GetU64(7) < 6ul) ? 1 : 0));
                        moreSlots = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(5, (ctx->GetS32(5)) + 2);
                    } while (moreSlots);
                    // The right cell is located again to read its byte 1. Bits 2 and 3 of that
                    // byte, shifted down to a value from 0 to 3, are kept in register 16 and read
                    // after the three calls. The calls receive the record address and 8, then 8,
                    // then 8 and 0; the last call's result picks a 2-bit slot.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                    ctx->SetS32(6, (int)(ctx->GetU32(6) << 3));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(5, 8);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                    ctx->SetS32(2, (ctx->GetS32(9)) + (ctx->GetS32(2)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(3));
                    ctx->SetS32(3, (ctx->GetS32(3)) + (ctx->GetS32(6)));
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >>> 2));
                    ctx->SetU64(31, 0x001C579Cu);
                    ctx->SetU64(16, ctx->GetU64(2) & 3ul);
                    sub_001E2B78(ctx, ram);
                    ctx->SetU64(31, 0x001C57A4u);
                    ctx->SetS32(4, 8);
                    sub_001E2A70(ctx, ram);
                    ctx->SetS32(4, 8);
                    ctx->SetU64(31, 0x001C57B0u);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001E29F8(ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    // When that result is below 4 (signed), the two bits at position result*2 in
                    // the record's second word are replaced with the saved value. Example: result
                    // 1 and value 2 give mask 3<<2 = 0b1100, clear those bits, then OR in 2<<2 =
                    // 0b1000. A result of 4 or more leaves the word unchanged.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 4L) ? 1 : 0));
                    bool slotOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(ctx->GetU32(3) << 1));
                    if (!slotOutOfRange)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetS32(3, 3);
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(((int)(ctx->GetU32(2)) & 0x1F))));
                        // ORing with register 0 and then applying NOT gives the inverted mask that
                        // clears the chosen slot.
                        ctx->SetU64(3, ~((ctx->GetU64(0) | ctx->GetU64(3))));
                        ctx->SetS32(2, (int)(ctx->GetU32(16) << (int)(((int)(ctx->GetU32(2)) & 0x1F))));
                        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
                        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));
                    }
                }
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            ctx->SetS32(2, (ctx->GetS32(2)) + unchecked((int)(0xFFFFFFFFu)));
            ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(2)) ? 1 : 0));
            // The lower-neighbour pass parallels the right one. It uses the cell at row+1 in the
            // same column, tests bit 0 (value 1) of its byte 0, and stores row pointers in frame
            // words 64 and 160.
            bool noLowerNeighbour = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (ctx->GetS32(18)) + 1);
            if (!noLowerNeighbour)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                ctx->SetS32(7, (int)(ctx->GetU32(3) << 2));
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
                ctx->SetS32(2, (ctx->GetS32(7)) + (ctx->GetS32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(3));
                ctx->SetS32(3, (ctx->GetS32(3)) + (ctx->GetS32(19)));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                bool lowerFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!lowerFlagClear)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
                    ctx->SetS32(8, 1);
                    ctx->SetS32(4, (ctx->GetS32(29)) + 8);
                    ctx->SetS32(3, (ctx->GetS32(7)) + (ctx->GetS32(3)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(2));
                    ctx->SetS32(2, (ctx->GetS32(2)) + (ctx->GetS32(19)));
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 2u));
                    bool moreSlots;
                    do
                    {
                        // This is the same six-slot walk, but mask 4 matches only counter 2, so
                        // the lower cell's byte 2 lands at offset 12.
                        ctx->SetS32(2, (int)(ctx->GetU32(8) << (int)(((int)(ctx->GetU32(5)) & 0x1F))));
                        ctx->SetU64(2, ctx->GetU64(2) & 4ul);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 0u, (ushort)ctx->GetU32(3));
                        }
                        ctx->SetS32(5, (ctx->GetS32(5)) + 1);
                        ctx->SetU64(2, (ulong)((ctx->GetU64(5) < 6ul) ? 1 : 0));
                        moreSlots = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(4, (ctx->GetS32(4)) + 2);
                    } while (moreSlots);
                    // The lower cell's byte 1 supplies bits 0 and 1 directly, with no shift, and 4
                    // replaces 8 as the argument to all three calls. The slot update that follows
                    // works as in the right pass.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                    ctx->SetS32(6, (int)(ctx->GetU32(6) << 2));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(5, 4);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    ctx->SetS32(6, (ctx->GetS32(6)) + (ctx->GetS32(3)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(2));
                    ctx->SetS32(2, (ctx->GetS32(2)) + (ctx->GetS32(19)));
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 1u));
                    ctx->SetU64(31, 0x001C5898u);
                    ctx->SetU64(16, ctx->GetU64(3) & 3ul);
                    sub_001E2B78(ctx, ram);
                    ctx->SetU64(31, 0x001C58A0u);
                    ctx->SetS32(4, 4);
                    sub_001E2A70(ctx, ram);
                    ctx->SetS32(4, 4);
                    ctx->SetU64(31, 0x001C58ACu);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001E29F8(ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 4L) ? 1 : 0));
                    bool slotOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(ctx->GetU32(3) << 1));
                    if (!slotOutOfRange)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetS32(3, 3);
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(((int)(ctx->GetU32(2)) & 0x1F))));
                        ctx->SetU64(3, ~((ctx->GetU64(0) | ctx->GetU64(3))));
                        ctx->SetS32(2, (int)(ctx->GetU32(16) << (int)(((int)(ctx->GetU32(2)) & 0x1F))));
                        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
                        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));
                    }
                }
            }

            // Passes register 20's pointer, the record address and length 56 to sub_00463750, then
            // returns register 20's value in register 2, as the fallback path does.
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001C58ECu);
            ctx->SetS32(6, 56);
            sub_00463750(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        }

        // Reloads the saved registers and return address from the frame offsets used on entry,
        // releases the 272 bytes and hands the return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(29, (ctx->GetS32(29)) + 272);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
