/*
 * Builds a list of 20-byte rectangle records for the cells of a 2D grid whose 16-bit value equals
 * a key, and appends them to a growable array. The key is the low half of register 4, and register
 * 5 points at the array header: begin at +0, end at +4, capacity end at +8. Two row-major scans
 * find the bounding box of matching cells; it is widened by one cell where room allows and framed
 * by four border strips. A third scan walks that box cell by cell. Cells that sub_001CA948 reports
 * as zero are merged into rectangles grown right and then down; other cells add edge or corner
 * pieces chosen by flag bits that sub_001C5470 writes. Finally every record in the array, old ones
 * included, is grown on all sides by half the value sub_00253298 returns, and all state lives in
 * the CpuContext registers and a 384-byte stack frame under MIPS calling conventions.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_001CB3B0 @ 0x001CB3B0
    public static unsafe void sub_001CB3B0(CpuContext* ctx, byte* ram)
    {
        // The runtime dispatcher gets the first look at this entry address. When CheckEntry
        // reports that it handled the call, the whole body is skipped, so nothing below runs on
        // such calls and no register or memory change here can be assumed.
        if (RuntimeDispatcher.CheckEntry(0x001CB3B0, ctx, ram)) return;
        // block_001CB3B0
        ctx->SetS32(2, 5308416);
        // Opens the 384-byte frame. Every sp-relative slot below lies inside it and is released by
        // the matching add at the end: the records at sp+0x00, sp+0x30 and sp+0x90, the flag area
        // at sp+0x50, the bookkeeping words at sp+0xB0..0xDC and the saved registers at
        // sp+0xE0..0x17F.
        ctx->SetS32(29, ctx->GetS32(29) + -384);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6B4));
        // Keeps only the low 16 bits of the first argument. This key is compared with grid cells
        // in both bounding scans and is handed to sub_001CA948 on each call.
        ctx->SetU64(4, ctx->GetU64(4) & 0x0000FFFFu);
        // Saves registers 16 to 23 and 30 as full 128-bit values, plus the 64-bit return address.
        // The body keeps loop counters and pointers in them across many calls, and the epilogue
        // reloads them from these exact slots.
        Write128(ctx, ram, ctx->GetU32(29) + 0x130, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 0x170, ctx->GetVec(16));
        // Register 20 keeps the second argument, the array header, for the whole function. Every
        // inline append bumps the end word at +4 after checking it against +8, and the final pass
        // walks from +0 to +4.
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        // sp+0xB0 holds the key. It is reread after calls because callees may change the argument
        // registers.
        Write32(ctx, ram, ctx->GetU32(29) + 0xB0, ctx->GetU32(4));
        Write128(ctx, ram, ctx->GetU32(29) + 0x160, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 0x150, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 0x140, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 0x120, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 0x110, ctx->GetVec(22));
        Write128(ctx, ram, ctx->GetU32(29) + 0x100, ctx->GetVec(23));
        Write128(ctx, ram, ctx->GetU32(29) + 0xF0, ctx->GetVec(30));
        Write64(ctx, ram, ctx->GetU32(29) + 0xE0, ctx->GetU64(31));
        // Each call site sets register 31 to the address just after the call, the return address a
        // callee following this convention expects.
        ctx->SetU64(31, 0x001CB3F8u);
        Write32(ctx, ram, ctx->GetU32(29) + 0xB4, ctx->GetU32(2));
        // Register 4 still holds the masked key when this runs. Its result in register 2 is halved
        // below into the margin every record is inflated by at the end.
        sub_00253298(ctx, ram);
        // Round-trips the key through the halfword at sp+0, so register 5 holds it zero-extended
        // for the unsigned compare with 0xFFFA.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xB0));
        ctx->SetU64(4, ctx->GetU64(0) | 0xFFFAu);
        Write16(ctx, ram, ctx->GetU32(29) + 0x0, (ushort)ctx->GetU32(3));
        // Signed halving toward zero: the sign bit is added before the arithmetic shift. So -5
        // becomes (-5+1)>>1 = -2, and 7 becomes 7>>1 = 3.
        ctx->SetS32(3, (int)ctx->GetU32(2) >>> 31);
        ctx->SetZ32(5, (uint)Read16(ctx, ram, ctx->GetU32(29) + 0x0));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(3, ctx->GetS32(3) >> 1);
        ctx->SetS32(2, 4784128);
        // Sets 1 only when 0xFFFA is below the key. That is true for the five keys 0xFFFB..0xFFFF.
        ctx->SetU64(4, (ulong)(ctx->GetU64(4) < ctx->GetU64(5) ? 1 : 0));
        // sp+0xB8 holds the halved result d. It is read once per record in the final inflation
        // pass.
        Write32(ctx, ram, ctx->GetU32(29) + 0xB8, ctx->GetU32(3));
        // The XOR turns the flag into "key is at most 0xFFFA". The lookup block runs for those
        // keys and is skipped for 0xFFFB..0xFFFF.
        ctx->SetU64(4, ctx->GetU64(4) ^ 0x00000001u);
        var skipLookup = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 16 gets a global pointer read from 0x490000+0x23D4. It is loaded before the
        // branch, and the lookup uses both it and the address 4 bytes past it.
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x23D4));
        if (!skipLookup)
        {
            // sub_001E5A98 is given sp+16 as its first argument, the global pointer as its second,
            // and sp as its third. The word later read back from sp+0x10 belongs to this call's
            // area.
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001CB43Cu);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E5A98(ctx, ram);
            // sub_001E5630 is given sp+32 and the global pointer plus 4. The first word of its
            // area, at sp+0x20, is then compared with the first word at sp+0x10.
            ctx->SetS32(5, ctx->GetS32(16) + 4);
            ctx->SetU64(31, 0x001CB448u);
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            sub_001E5630(ctx, ram);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x10));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x20));
            // sub_001E5688 runs on the sp+16 area only when the two first words differ. When they
            // are equal, nothing more happens here.
            var sameEntry = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 5308416);
            if (!sameEntry)
            {
                ctx->SetU64(31, 0x001CB460u);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                sub_001E5688(ctx, ram);
            }
        }
        // Reloads 0x510000 as the base on both paths, so the next global read works whether or not
        // the lookup block ran.
        ctx->SetS32(2, 5308416);
        // Zeroes the bounding-box slots: sp+0xBC is the smallest matching column, sp+0xC0 the
        // largest matching column and sp+0xC4 the largest matching row, while register 19 holds
        // the smallest matching row. If no cell matches the key, these zeros flow unchanged into
        // the frame and the main scan.
        Write32(ctx, ram, ctx->GetU32(29) + 0xBC, ctx->GetU32(0));
        // Loads the grid object pointer from a second global. It is cached at sp+0xC8 and reread
        // after every call instead of being kept in an argument register.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6A0));
        // sp+48 is the second record buffer, with words at sp+0x30..0x40. Its address is stored at
        // sp+0xD4 so the slow-path append of the top strip can pass it.
        ctx->SetS32(5, ctx->GetS32(29) + 48);
        Write32(ctx, ram, ctx->GetU32(29) + 0xC0, ctx->GetU32(0));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(29) + 0xC8, ctx->GetU32(2));
        // Register 21 is the column counter and register 23 the row counter. Both start at 1, so
        // the bounding scans never look at column 0 or row 0.
        ctx->SetS32(21, 1);
        Write32(ctx, ram, ctx->GetU32(29) + 0xC4, ctx->GetU32(0));
        ctx->SetS32(23, 1);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC8));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        // The grid's words at +0x10 and +0x14 act as column and row limits. Register 30 gets the
        // column limit minus 1 and register 22 the row limit minus 1; the scans stop before these,
        // so with a column limit of 10 the columns visited are 1..8.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 0x10));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 0x14));
        Write32(ctx, ram, ctx->GetU32(29) + 0xD4, ctx->GetU32(5));
        ctx->SetS32(30, ctx->GetS32(2) + -1);
        ctx->SetS32(22, ctx->GetS32(3) + -1);
        // Register 6 is the third argument (the row) of the first sub_00248B20 call. At the loop
        // bottom it is reloaded with the row for the next call.
        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
        bool scanFirst;
        // First scan: walks the columns of each row, row after row, until the first cell equal to
        // the key or until the rows run out. Register 18 becomes nonzero in either case, and that
        // ends the loop.
        do
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001CB4B8u);
            ctx->SetS32(7, 1);
            // sub_00248B20 gets sp as a work area, the column, the row and 1. The sub_00248DB8 and
            // sub_00248DC0 calls that follow use the same sp area and return the two indices used
            // to read the cell, and sub_00248BE0 is called on it with 2 at the end of each pass.
            sub_00248B20(ctx, ram);
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC8));
            // The grid's table pointer at +0x1C may be null, and then the cell value stays 0.
            // Every guard below also leaves register 3 at 0, so a missing table or an out-of-range
            // index reads as 0 and compares equal to a key of 0.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6) + 0x1C));
            var noTable1 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noTable1)
            {
                ctx->SetU64(31, 0x001CB4D0u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // The first index must not be negative. sub_00248DB8 is then called again, and
                // that value is compared signed against the table's word at +8; an index at or
                // above it skips the read.
                sub_00248DB8(ctx, ram);
                var negX1 = ctx->GetS64(2) < 0;
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!negX1)
                {
                    ctx->SetU64(31, 0x001CB4E0u);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00248DB8(ctx, ram);
                    ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC8));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 0x1C));
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 0x8));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0));
                    var outX1 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!outX1)
                    {
                        ctx->SetU64(31, 0x001CB500u);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        // The second index from sub_00248DC0 gets the same two checks, against the
                        // table's word at +4.
                        sub_00248DC0(ctx, ram);
                        var negY1 = ctx->GetS64(2) < 0;
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!negY1)
                        {
                            ctx->SetU64(31, 0x001CB510u);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_00248DC0(ctx, ram);
                            ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC8));
                            ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(8) + 0x1C));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 0x4));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                            var outY1 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!outY1)
                            {
                                ctx->SetU64(31, 0x001CB530u);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                // Reads the cell. The first index picks a 4-byte row pointer from
                                // the array at table+0xC, and the second index picks a 16-bit
                                // value in that row. For indices 3 and 5, the cell is the halfword
                                // at ([table+0xC + 12] + 10), zero-extended.
                                sub_00248DB8(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x001CB53Cu);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 0xC));
                                ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 0x0));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(3) + 0x0));
                            }
                        }
                    }
                }
            }
            // The key is reread because the calls above may have overwritten every argument
            // register.
            ctx->SetS32(10, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xB0));
            if (!(ctx->GetU64(3) == ctx->GetU64(10)))
            {
                ctx->SetS32(21, ctx->GetS32(21) + 1);
            }
            else
            {
                // On the first match the column becomes both column bounds and the row becomes
                // both row bounds. Register 18 is set to 1 so the loop ends after this pass; in
                // both branches the column still advances by one.
                Write32(ctx, ram, ctx->GetU32(29) + 0xC0, ctx->GetU32(21));
                ctx->SetU64(19, ctx->GetU64(23) + ctx->GetU64(0));
                Write32(ctx, ram, ctx->GetU32(29) + 0xBC, ctx->GetU32(21));
                ctx->SetS32(18, 1);
                Write32(ctx, ram, ctx->GetU32(29) + 0xC4, ctx->GetU32(23));
                ctx->SetS32(21, ctx->GetS32(21) + 1);
            }
            // While the next column is below the limit minus 1, the scan stays in the same row.
            ctx->SetU64(2, (ulong)(ctx->GetS64(21) < ctx->GetS64(30) ? 1 : 0));
            var rowContinues1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!rowContinues1)
            {
                // At the end of a row the scan moves to column 1 of the next row. Register 18 is
                // set once the row reaches the row limit minus 1, which ends the scan even without
                // a match.
                ctx->SetS32(23, ctx->GetS32(23) + 1);
                ctx->SetS32(21, 1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(23) < ctx->GetS64(22) ? 1 : 0));
                if (ctx->GetU64(2) == 0)
                {
                    // Register 21 was just reset to 1, so this sets the stop flag to 1.
                    ctx->SetU64(18, ctx->GetU64(21));
                }
            }
            // sub_00248BE0 with 2 on the sp area follows each sub_00248B20 call in this scan.
            // Register 4 was set to sp just above.
            ctx->SetU64(31, 0x001CB5A0u);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            // Loops while no match was found and rows remain.
            scanFirst = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
        } while (scanFirst);
        // Stores the column limit minus 2 at sp+0xD8 and the row limit minus 2 at sp+0xDC. These
        // are the highest column and row the box may reach when it is widened by one cell.
        ctx->SetS32(2, ctx->GetS32(30) + -1);
        ctx->SetS32(3, ctx->GetS32(22) + -1);
        Write32(ctx, ram, ctx->GetU32(29) + 0xD8, ctx->GetU32(2));
        // Clears the stop flag so the second scan runs. It resumes at the cell after the first
        // match, or at column 1 of the row at limit minus 1 when nothing matched.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(29) + 0xDC, ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        bool scanSecond;
        do
        {
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001CB5D0u);
            ctx->SetS32(7, 1);
            sub_00248B20(ctx, ram);
            // The grid pointer is reread from sp+0xC8 because sub_00248B20 may have changed
            // register 4.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC8));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 0x1C));
            var noTable2 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noTable2)
            {
                ctx->SetU64(31, 0x001CB5E8u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00248DB8(ctx, ram);
                var negX2 = ctx->GetS64(2) < 0;
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!negX2)
                {
                    ctx->SetU64(31, 0x001CB5F8u);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00248DB8(ctx, ram);
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC8));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 0x1C));
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 0x8));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0));
                    var outX2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!outX2)
                    {
                        ctx->SetU64(31, 0x001CB618u);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00248DC0(ctx, ram);
                        var negY2 = ctx->GetS64(2) < 0;
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!negY2)
                        {
                            ctx->SetU64(31, 0x001CB628u);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_00248DC0(ctx, ram);
                            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC8));
                            ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(6) + 0x1C));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 0x4));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                            var outY2 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!outY2)
                            {
                                ctx->SetU64(31, 0x001CB648u);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00248DB8(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x001CB654u);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 0xC));
                                ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 0x0));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(3) + 0x0));
                            }
                        }
                    }
                }
            }
            // Register 7 carries the key for the comparison in this scan.
            ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xB0));
            if (!(ctx->GetU64(3) == ctx->GetU64(7)))
            {
                ctx->SetS32(21, ctx->GetS32(21) + 1);
            }
            else
            {
                // Widens the box. Register 19 takes the row if it is smaller, sp+0xBC the column
                // if smaller, sp+0xC0 the column if larger, and sp+0xC4 the row if larger. All
                // four comparisons use values read before any slot is rewritten in this pass.
                ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xBC));
                ctx->SetU64(4, (ulong)(ctx->GetS64(23) < ctx->GetS64(19) ? 1 : 0));
                ctx->SetS32(10, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC0));
                if (ctx->GetU64(4) != 0)
                {
                    ctx->SetU64(19, ctx->GetU64(23));
                }
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC4));
                ctx->SetU64(2, (ulong)(ctx->GetS64(21) < ctx->GetS64(8) ? 1 : 0));
                ctx->SetU64(3, (ulong)(ctx->GetS64(10) < ctx->GetS64(21) ? 1 : 0));
                if (ctx->GetU64(2) != 0)
                {
                    ctx->SetU64(8, ctx->GetU64(21));
                }
                ctx->SetU64(5, (ulong)(ctx->GetS64(6) < ctx->GetS64(23) ? 1 : 0));
                if (ctx->GetU64(3) != 0)
                {
                    ctx->SetU64(10, ctx->GetU64(21));
                }
                if (ctx->GetU64(5) != 0)
                {
                    ctx->SetU64(6, ctx->GetU64(23));
                }
                // All three bound slots are written back on every match, changed or not.
                Write32(ctx, ram, ctx->GetU32(29) + 0xBC, ctx->GetU32(8));
                Write32(ctx, ram, ctx->GetU32(29) + 0xC0, ctx->GetU32(10));
                Write32(ctx, ram, ctx->GetU32(29) + 0xC4, ctx->GetU32(6));
                ctx->SetS32(21, ctx->GetS32(21) + 1);
            }
            // Row advance and stop rule are the same as in the first scan. Here register 18 is set
            // only when the rows run out, never by a match.
            ctx->SetU64(2, (ulong)(ctx->GetS64(21) < ctx->GetS64(30) ? 1 : 0));
            var rowContinues2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!rowContinues2)
            {
                ctx->SetS32(23, ctx->GetS32(23) + 1);
                ctx->SetS32(21, 1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(23) < ctx->GetS64(22) ? 1 : 0));
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(18, ctx->GetU64(21));
                }
            }
            ctx->SetU64(31, 0x001CB6DCu);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            scanSecond = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        } while (scanSecond);
        // Widens the box by one cell where room remains. The smallest row and column drop by 1
        // only if they are above 1; the largest row grows only if it is below the row limit minus
        // 2, and the largest column only if below the column limit minus 2. Example: bounds
        // columns 3..5, rows 2..2 in a grid with both limits at 10 become columns 2..6, rows 1..3.
        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC4));
        ctx->SetS32(7, 1);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xBC));
        ctx->SetU64(3, (ulong)(ctx->GetS64(7) < ctx->GetS64(19) ? 1 : 0));
        ctx->SetS32(10, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xDC));
        ctx->SetS32(19, ctx->GetS32(19) - ctx->GetS32(3));
        ctx->SetU64(2, (ulong)(ctx->GetS64(7) < ctx->GetS64(4) ? 1 : 0));
        ctx->SetU64(5, (ulong)(ctx->GetS64(8) < ctx->GetS64(10) ? 1 : 0));
        ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(2));
        ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(5));
        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC0));
        ctx->SetS32(10, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xD8));
        ctx->SetS32(6, ctx->GetS32(8) + 2);
        // sp+0xBC and sp+0xC4 now hold the widened smallest column and largest row. The widened
        // largest column reaches sp+0xC0 a few lines later, and register 19 holds the widened
        // smallest row.
        Write32(ctx, ram, ctx->GetU32(29) + 0xBC, ctx->GetU32(4));
        ctx->SetS32(5, ctx->GetS32(19) + -1);
        Write32(ctx, ram, ctx->GetU32(29) + 0xC4, ctx->GetU32(8));
        ctx->SetS32(4, ctx->GetS32(4) + -1);
        ctx->SetU64(8, (ulong)(ctx->GetS64(7) < ctx->GetS64(10) ? 1 : 0));
        // 0x7FFF0000 ORed with 0xFFFF gives 0x7FFFFFFF. This is the fifth word of every record
        // this function builds.
        ctx->SetS32(2, 2147418112);
        ctx->SetS32(10, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xBC));
        // Fills the record at sp with the left strip of the frame, using the widened bounds. Word0
        // = (minRow-1)*16, word1 = (minCol-1)*16, word2 = (maxRow+2)*16, word3 = minCol*16, word4
        // = 0x7FFFFFFF. For the example box this gives 0, 16, 80, 32.
        ctx->SetS32(4, (int)ctx->GetU32(4) << 4);
        ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x4));
        ctx->SetS32(5, (int)ctx->GetU32(5) << 4);
        ctx->SetS32(7, (int)ctx->GetU32(10) << 4);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x8));
        ctx->SetS32(10, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 4);
        ctx->SetU64(2, ctx->GetU64(2) | 0xFFFFu);
        Write32(ctx, ram, ctx->GetU32(29) + 0x4, ctx->GetU32(4));
        ctx->SetS32(10, ctx->GetS32(10) + ctx->GetS32(8));
        Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(29) + 0xC0, ctx->GetU32(10));
        // Unsigned test of end below capacity end. When there is room the record is copied inline;
        // when there is none, the slow path is taken.
        ctx->SetU64(3, (ulong)(ctx->GetU64(9) < ctx->GetU64(3) ? 1 : 0));
        Write32(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU32(5));
        Write32(ctx, ram, ctx->GetU32(29) + 0xC, ctx->GetU32(7));
        var noRoom1 = ctx->GetU64(3) == ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(29) + 0x8, ctx->GetU32(6));
        if (!noRoom1)
        {
            // Fast append: the end word is bumped by 20 first, then the 20 bytes are copied into
            // the old end slot.
            ctx->SetS32(2, ctx->GetS32(9) + 20);
            Write32(ctx, ram, ctx->GetU32(20) + 0x4, ctx->GetU32(2));
            // Each LoadDoubleLeft/LoadDoubleRight pair on offsets +7 and +0 fetches the 8 bytes at
            // that address whatever their alignment. The two pairs move words 0..3, and a plain
            // word copy moves the marker.
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x0);
            LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0xF);
            LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0x8);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x10));
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(9) + 0x7);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(9) + 0x0);
            StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(9) + 0xF);
            StoreDoubleRight(ctx, ram, 3, ctx->GetU32(9) + 0x8);
            Write32(ctx, ram, ctx->GetU32(9) + 0x10, ctx->GetU32(4));
        }
        else
        {
            // Slow append: sub_001D5410 gets the header in register 4, the current end in register
            // 5 and the record address in register 6, instead of the inline copy.
            ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001CB7BCu);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001D5410(ctx, ram);
        }
        // Right strip: reuses the left strip record and shifts both column words by
        // (maxCol-minCol)*16+32, which moves it to column maxCol+1. In the example, (6-2)*16+32 =
        // 96 moves columns 16..32 to 112..128, which is column 7.
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC0));
        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xBC));
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x4));
        ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(7));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
        // End and capacity are reread because the first append may have moved them.
        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x4));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x8));
        ctx->SetS32(2, ctx->GetS32(2) + 32);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
        ctx->SetU64(3, (ulong)(ctx->GetU64(8) < ctx->GetU64(3) ? 1 : 0));
        Write32(ctx, ram, ctx->GetU32(29) + 0x4, ctx->GetU32(5));
        var noRoom2 = ctx->GetU64(3) == ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(29) + 0xC, ctx->GetU32(4));
        if (!noRoom2)
        {
            ctx->SetS32(2, ctx->GetS32(8) + 20);
            Write32(ctx, ram, ctx->GetU32(20) + 0x4, ctx->GetU32(2));
            LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 0x7);
            LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 0x0);
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0xF);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x8);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x10));
            StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(8) + 0x7);
            StoreDoubleRight(ctx, ram, 10, ctx->GetU32(8) + 0x0);
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(8) + 0xF);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(8) + 0x8);
            Write32(ctx, ram, ctx->GetU32(8) + 0x10, ctx->GetU32(3));
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001CB83Cu);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001D5410(ctx, ram);
        }
        // Top strip in the record at sp+0x30 covers rows minRow-1..minRow and columns
        // minCol-1..maxCol+2, with the marker written at sp+0x40 through the address in sp+0xD4.
        // For the example box it scales to 0, 16, 16, 128.
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xBC));
        ctx->SetS32(2, 2147418112);
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC0));
        ctx->SetU64(2, ctx->GetU64(2) | 0xFFFFu);
        ctx->SetS32(3, ctx->GetS32(5) + -1);
        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xD4));
        ctx->SetS32(4, ctx->GetS32(6) + 2);
        ctx->SetS32(5, ctx->GetS32(19) + -1);
        Write32(ctx, ram, ctx->GetU32(29) + 0x3C, ctx->GetU32(4));
        Write32(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetU32(5));
        Write32(ctx, ram, ctx->GetU32(29) + 0x34, ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(29) + 0x38, ctx->GetU32(19));
        Write32(ctx, ram, ctx->GetU32(7) + 0x10, ctx->GetU32(2));
        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x4));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x34));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x3C));
        // The four words are scaled by 16 in place before the append reads them back.
        ctx->SetS32(3, (int)ctx->GetU32(3) << 4);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x38));
        ctx->SetS32(4, (int)ctx->GetU32(4) << 4);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x8));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 4);
        ctx->SetS32(5, (int)ctx->GetU32(5) << 4);
        Write32(ctx, ram, ctx->GetU32(29) + 0x34, ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetU32(4));
        ctx->SetU64(2, (ulong)(ctx->GetU64(7) < ctx->GetU64(2) ? 1 : 0));
        Write32(ctx, ram, ctx->GetU32(29) + 0x3C, ctx->GetU32(6));
        var noRoom3 = ctx->GetU64(2) == ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(29) + 0x38, ctx->GetU32(5));
        if (!noRoom3)
        {
            // Fast append of the top strip reads from sp+0x30..0x40, the second buffer, not from
            // sp.
            ctx->SetS32(2, ctx->GetS32(7) + 20);
            Write32(ctx, ram, ctx->GetU32(20) + 0x4, ctx->GetU32(2));
            LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 0x37);
            LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0x30);
            LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 0x3F);
            LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 0x38);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x40));
            StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(7) + 0x7);
            StoreDoubleRight(ctx, ram, 8, ctx->GetU32(7) + 0x0);
            StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(7) + 0xF);
            StoreDoubleRight(ctx, ram, 10, ctx->GetU32(7) + 0x8);
            Write32(ctx, ram, ctx->GetU32(7) + 0x10, ctx->GetU32(2));
            // On both paths register 4 is reloaded with the widened largest row, since the
            // slow-path call may have overwritten it.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC4));
        }
        else
        {
            // The slow path passes the sp+48 buffer address saved at sp+0xD4.
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xD4));
            ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001CB8F8u);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_001D5410(ctx, ram);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC4));
        }
        // Bottom strip: shifts both row words by (maxRow-minRow)*16+32, which moves it to row
        // maxRow+1. In the example, (3-1)*16+32 = 64 gives rows 64..80, which is row 4 and meets
        // the bottom of the side strips.
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(19));
        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x4));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x38));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x8));
        ctx->SetS32(2, ctx->GetS32(2) + 32);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
        Write32(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetU32(5));
        ctx->SetU64(3, (ulong)(ctx->GetU64(8) < ctx->GetU64(3) ? 1 : 0));
        var noRoom4 = ctx->GetU64(3) == ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(29) + 0x38, ctx->GetU32(4));
        if (!noRoom4)
        {
            ctx->SetS32(2, ctx->GetS32(8) + 20);
            Write32(ctx, ram, ctx->GetU32(20) + 0x4, ctx->GetU32(2));
            LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 0x37);
            LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 0x30);
            LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 0x3F);
            LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0x38);
            ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x40));
            StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 0x7);
            StoreDoubleRight(ctx, ram, 5, ctx->GetU32(8) + 0x0);
            StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(8) + 0xF);
            StoreDoubleRight(ctx, ram, 6, ctx->GetU32(8) + 0x8);
            Write32(ctx, ram, ctx->GetU32(8) + 0x10, ctx->GetU32(7));
            // Register 2 gets 0x7FFF0000 on both paths, so the OR below rebuilds the marker.
            ctx->SetS32(2, 2147418112);
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001CB978u);
            ctx->SetS32(6, ctx->GetS32(29) + 48);
            sub_001D5410(ctx, ram);
            ctx->SetS32(2, 2147418112);
        }
        // Sets up the main scan over the widened box. Register 23 is the row starting at minRow,
        // register 30 tracks row+1 and register 21 the column starting at minCol. The marker is
        // cached at sp+0xCC and the address sp+16 at sp+0xD0.
        ctx->SetS32(3, ctx->GetS32(29) + 16);
        ctx->SetU64(2, ctx->GetU64(2) | 0xFFFFu);
        ctx->SetU64(23, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(21, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xBC));
        ctx->SetS32(30, ctx->GetS32(23) + 1);
        Write32(ctx, ram, ctx->GetU32(29) + 0xCC, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(29) + 0xD0, ctx->GetU32(3));
        // Register 7 carries the key into the first sub_001CA948 call. It is reloaded at the loop
        // bottom for the next pass.
        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xB0));
        bool scanMain;
        do
        {
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xB4));
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001CB9B4u);
            ctx->SetS32(6, 1);
            sub_001CA948(ctx, ram);
            var occupied = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!occupied)
            {
                ctx->SetS32(2, ctx->GetS32(21) + 1);
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x0));
                ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x4));
                ctx->SetS32(4, (int)ctx->GetU32(2) << 4);
                Write32(ctx, ram, ctx->GetU32(29) + 0xC, ctx->GetU32(4));
                ctx->SetS32(3, (int)ctx->GetU32(21) << 4);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xCC));
                ctx->SetS32(9, (int)ctx->GetU32(23) << 4);
                ctx->SetS32(5, (int)ctx->GetU32(30) << 4);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                Write32(ctx, ram, ctx->GetU32(29) + 0x4, ctx->GetU32(3));
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(17, ctx->GetU64(30) + ctx->GetU64(0));
                Write32(ctx, ram, ctx->GetU32(29) + 0x8, ctx->GetU32(5));
                Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(4));
                // Begin equal to end means the array is empty. The overlap search is then skipped
                // and the result is -1.
                var listEmpty = ctx->GetU64(6) == ctx->GetU64(8);
                Write32(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU32(9));
                var hit = false;
                // Searches the existing records, begin to end in 20-byte steps, for one whose area
                // overlaps this cell. The strict tests need entry.word0 < cell.word2, cell.word0 <
                // entry.word2, entry.word1 < cell.word3 and cell.word1 < entry.word3, so
                // zero-width or zero-height records lying on cell boundaries never count.
                if (!listEmpty)
                {
                    ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 0x8));
                    while (true)
                    {
                        // Each failed comparison moves straight to the next record. Only a record
                        // that passes all four tests stops the search.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
                        if (ctx->GetU64(2) == 0)
                        {
                            ctx->SetS32(6, ctx->GetS32(6) + 20);
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 0x8));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 0x0));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                            if (ctx->GetU64(2) == 0)
                            {
                                ctx->SetS32(6, ctx->GetS32(6) + 20);
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 0x4));
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6) + 0xC));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                if (ctx->GetU64(2) == 0)
                                {
                                    ctx->SetS32(6, ctx->GetS32(6) + 20);
                                }
                                else
                                {
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 0xC));
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 0x4));
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                    {
                                        // Register 3 gets the array begin, which is needed to turn
                                        // the hit pointer into an index.
                                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x0));
                                        hit = true;
                                        break;
                                    }
                                    ctx->SetS32(6, ctx->GetS32(6) + 20);
                                }
                            }
                        }
                        // Stops after the last record without a hit.
                        if (ctx->GetU64(6) == ctx->GetU64(4)) break;
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 0x8));
                    }
                }
                if (hit)
                {
                    // 0xCCCCCCCD is the inverse of 5 modulo 2^32, so multiplying an exact multiple
                    // of 20 by it gives the offset divided by 5. The shift by 2 finishes the
                    // division by 20: an offset of 60 gives 12, then 3. LO and HI receive the
                    // product halves as the multiply defines them.
                    ctx->SetS32(2, -859045888);
                    ctx->SetU64(2, ctx->GetU64(2) | 0x0000CCCDu);
                    ctx->SetS32(3, ctx->GetS32(6) - ctx->GetS32(3));
                    long entryIndex = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(long)(int)entryIndex;
                    ctx->HI = (ulong)(long)(int)(entryIndex >> 32);
                    ctx->SetS32(3, (int)entryIndex);
                    ctx->SetS32(4, ctx->GetS32(3) >> 2);
                }
                else
                {
                    // -1 marks that no existing record covers this cell.
                    ctx->SetS32(4, -1);
                }
                // Register 2 is set to 20, the record stride, for the index-to-address multiply
                // below.
                ctx->SetS32(5, -1);
                var notFound = ctx->GetU64(4) == ctx->GetU64(5);
                ctx->SetS32(2, 20);
                if (!notFound)
                {
                    // Finds the covering record again as begin + index*20 and reads its end column
                    // word3.
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x0));
                    long entryOffset = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(long)(int)entryOffset;
                    ctx->HI = (ulong)(long)(int)(entryOffset >> 32);
                    ctx->SetS32(2, (int)entryOffset);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 0xC));
                    ctx->SetU64(5, (ulong)(ctx->GetS64(5) < ctx->GetS64(4) ? 1 : 0));
                    // Divides word3 by 16, rounding toward zero: 15 is added only for negative
                    // values. So 96 gives 6, and -8 gives (-8+15)>>4 = 0.
                    ctx->SetS32(2, ctx->GetS32(4) + 15);
                    if (ctx->GetU64(5) != 0)
                    {
                        ctx->SetU64(2, ctx->GetU64(4));
                    }
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    // If the column differs from that quotient, it becomes the quotient minus 1,
                    // so the shared column+1 step lands on the record's end column. With word3 =
                    // 96 and column 3, the next column visited is 6.
                    ctx->SetU64(3, ctx->GetU64(21) ^ ctx->GetU64(2));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    if (ctx->GetU64(3) != 0)
                    {
                        ctx->SetU64(21, ctx->GetU64(2));
                    }
                }
                else
                {
                    // No record covers the cell, so a new one is grown rightwards first. The span
                    // extends while sub_001CA948 returns 0 for the next column and that column
                    // does not pass maxCol, which is reread from sp+0xC0 after every call.
                    while (true)
                    {
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC0));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(16) ? 1 : 0));
                        var pastEnd = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xB0));
                        if (pastEnd) break;
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xB4));
                        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001CBAE4u);
                        ctx->SetS32(6, 1);
                        sub_001CA948(ctx, ram);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) break;
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                    }
                    // Register 18 keeps the first column not in the span, an exclusive end.
                    // Register 19 is reused as a "row still clear" flag, and register 22 holds the
                    // span's right edge times 16.
                    ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(19, 1);
                    ctx->SetS32(22, (int)ctx->GetU32(18) << 4);
                    // Then grows downwards. Each candidate row in register 17, starting at row+1,
                    // must give 0 from sub_001CA948 for every column of the span. The first row
                    // holding a nonzero cell ends the growth.
                    while (true)
                    {
                        ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
                        bool columnDone;
                        while (true)
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(18) ? 1 : 0));
                            columnDone = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xB0));
                            if (columnDone) break;
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xB4));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x001CBB20u);
                            ctx->SetS32(6, 1);
                            sub_001CA948(ctx, ram);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0))) break;
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                        }
                        // Breaking out before the span's end means a nonzero cell was found, so
                        // growth stops at this row.
                        if (!columnDone)
                        {
                            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        var rowsEmpty = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC4));
                        if (rowsEmpty) break;
                        // A clear row that lies beyond maxRow also ends the growth without being
                        // included, because register 17 becomes the exclusive bottom.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(17) ? 1 : 0));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) break;
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                    }
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x4));
                    // Completes the record at sp with word2 = bottom*16 and word3 = span end*16.
                    // Word0, word1 and the marker still hold the starting cell's values. Example:
                    // start cell column 2, row 1, clear through column 4 and down through row 2,
                    // gives 16, 32, 48, 80.
                    ctx->SetS32(3, (int)ctx->GetU32(17) << 4);
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x8));
                    Write32(ctx, ram, ctx->GetU32(29) + 0x8, ctx->GetU32(3));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                    var noRoom5 = ctx->GetU64(2) == ctx->GetU64(0);
                    Write32(ctx, ram, ctx->GetU32(29) + 0xC, ctx->GetU32(22));
                    if (!noRoom5)
                    {
                        // Appends the merged rectangle with the same fast and slow paths as the
                        // strips. The slow path passes sp.
                        ctx->SetS32(2, ctx->GetS32(5) + 20);
                        Write32(ctx, ram, ctx->GetU32(20) + 0x4, ctx->GetU32(2));
                        LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 0x7);
                        LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 0x0);
                        LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 0xF);
                        LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0x8);
                        ctx->SetS32(10, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x10));
                        StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 0x7);
                        StoreDoubleRight(ctx, ram, 7, ctx->GetU32(5) + 0x0);
                        StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 0xF);
                        StoreDoubleRight(ctx, ram, 8, ctx->GetU32(5) + 0x8);
                        Write32(ctx, ram, ctx->GetU32(5) + 0x10, ctx->GetU32(10));
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001CBBA4u);
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_001D5410(ctx, ram);
                    }
                }
                // The next column is column+1 in both branches. After a merge, that next cell is
                // found inside the new record, and the jump above skips to the record's end.
                ctx->SetS32(16, ctx->GetS32(21) + 1);
            }
            else
            {
                // Nonzero cell: sub_00248B20 is called on the sp area for this (column, row) with
                // 1, and register 16 is set to column+1 for the neighbour tests.
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001CBBBCu);
                ctx->SetS32(7, 1);
                sub_00248B20(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(21) + 1);
                // sub_001C5470 gets sp+80 as its output area, the grid pointer and sp. The flag
                // word at sp+0x50 and the 16-bit values from sp+0x58 that the tests below read are
                // in that area.
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC8));
                ctx->SetS32(4, ctx->GetS32(29) + 80);
                ctx->SetU64(31, 0x001CBBD0u);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001C5470(ctx, ram);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x50));
                // Flag bit 8 asks for a zero-height record on the boundary between this row and
                // the next. It is added only when the value picked below is not special and the
                // cell below is nonzero too.
                ctx->SetU64(2, ctx->GetU64(2) & 0x00000008u);
                var noFlag8 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, 8);
                if (!noFlag8)
                {
                    ctx->SetS32(6, ctx->GetS32(29) + 88);
                    ctx->SetS32(2, ctx->GetS32(3) + -1);
                    bool bitsLeft8;
                    do
                    {
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                        bitsLeft8 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(3) + -1);
                    } while (bitsLeft8);
                    // Finds the bit position of 8 by shifting it right until its low bit is set,
                    // counting passes: 4 and 2 are even and 1 is odd, so register 3 ends at 3. The
                    // 255 in register 4 only caps the loop at 8 passes.
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(5, 8);
                    ctx->SetS32(4, 255);
                    ctx->SetS32(5, ctx->GetS32(5) >> 1);
                    bool moreBits8;
                    do
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        ctx->SetU64(2, ctx->GetU64(5) ^ 1);
                        ctx->SetU64(2, ctx->GetU64(2) & 0x00000001u);
                        var oddStop8 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(4) >> 1);
                        if (oddStop8) break;
                        moreBits8 = !(ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(5) >> 1);
                    } while (moreBits8);
                    // Doubles the position into a byte offset and reads halfword 3 of the table at
                    // sp+0x58, which is the halfword at sp+0x5E.
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
                    ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(3) + 0x0));
                    // The value counts as special when it is 3, 5, 6, 15 or 23, and also when it
                    // falls in 17..21.
                    ctx->SetS32(2, 3);
                    var isType3Flag8 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    var knownType8 = true;
                    if (!isType3Flag8)
                    {
                        ctx->SetS32(2, 5);
                        var isType5Flag8 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, 6);
                        if (!isType5Flag8)
                        {
                            var isType6Flag8 = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(2, 15);
                            if (!isType6Flag8)
                            {
                                var isType15Flag8 = ctx->GetU64(3) == ctx->GetU64(2);
                                ctx->SetS32(2, 23);
                                if (!isType15Flag8 && !(ctx->GetU64(3) == ctx->GetU64(2)))
                                {
                                    knownType8 = false;
                                }
                            }
                        }
                    }
                    if (knownType8)
                    {
                        ctx->SetS32(4, 1);
                    }
                    if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(5, 1);
                    }
                    else
                    {
                        // Subtracting 17 and comparing unsigned against 5 accepts exactly 17..21.
                        // Smaller values wrap to huge numbers and fail.
                        ctx->SetS32(2, ctx->GetS32(3) + -17);
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 5 ? 1 : 0));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(5, 1);
                        }
                    }
                    // A special value leaves register 2 at 1 and skips the piece.
                    var special8 = !(ctx->GetU64(5) == ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                    if (!special8)
                    {
                        // Otherwise sub_001CA948 checks the cell below, at the same column and
                        // row+1. Register 3 ends at 0 only when that call returns nonzero, and
                        // only then is the piece added.
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xB0));
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xB4));
                        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001CBCA8u);
                        ctx->SetS32(6, 1);
                        sub_001CA948(ctx, ram);
                        ctx->SetS32(3, 1);
                        if (ctx->GetU64(2) != 0)
                        {
                            ctx->SetU64(3, ctx->GetU64(0));
                        }
                        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    }
                    var skip8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x50));
                    if (!skip8)
                    {
                        // Builds the record at sp+0x10 with rows row+1..row+1 and columns
                        // column..column+1, times 16, and the marker written at sp+0x20. For
                        // column 2, row 1 it gives 32, 32, 32, 48.
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xCC));
                        ctx->SetS32(8, ctx->GetS32(29) + 16);
                        Write32(ctx, ram, ctx->GetU32(29) + 0x14, ctx->GetU32(21));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x1C, ctx->GetU32(16));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(30));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(30));
                        Write32(ctx, ram, ctx->GetU32(8) + 0x10, ctx->GetU32(4));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x14));
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x10));
                        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x1C));
                        ctx->SetS32(3, (int)ctx->GetU32(3) << 4);
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x18));
                        ctx->SetS32(4, (int)ctx->GetU32(4) << 4);
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x4));
                        ctx->SetS32(6, (int)ctx->GetU32(6) << 4);
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x8));
                        ctx->SetS32(5, (int)ctx->GetU32(5) << 4);
                        Write32(ctx, ram, ctx->GetU32(29) + 0x14, ctx->GetU32(3));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(4));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(7) < ctx->GetU64(2) ? 1 : 0));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x1C, ctx->GetU32(6));
                        var noRoom8 = ctx->GetU64(2) == ctx->GetU64(0);
                        Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(5));
                        if (!noRoom8)
                        {
                            // Fast append of the sp+0x10 record. The flag word is reread
                            // afterwards for the next test.
                            ctx->SetS32(2, ctx->GetS32(7) + 20);
                            Write32(ctx, ram, ctx->GetU32(20) + 0x4, ctx->GetU32(2));
                            LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 0x17);
                            LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 0x10);
                            LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 0x1F);
                            LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0x18);
                            ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x20));
                            StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(7) + 0x7);
                            StoreDoubleRight(ctx, ram, 5, ctx->GetU32(7) + 0x0);
                            StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(7) + 0xF);
                            StoreDoubleRight(ctx, ram, 6, ctx->GetU32(7) + 0x8);
                            Write32(ctx, ram, ctx->GetU32(7) + 0x10, ctx->GetU32(8));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x50));
                        }
                        else
                        {
                            // The slow path passes register 8, which is sp+16, as the record
                            // address.
                            ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x001CBD60u);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_001D5410(ctx, ram);
                        }
                    }
                }
                // Flag bit 4 asks for a zero-width record on the boundary between this column and
                // the next. The special-value rule is the same, but the right-hand neighbour is
                // tested.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x50));
                ctx->SetU64(2, ctx->GetU64(2) & 0x00000004u);
                var noFlag4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, 4);
                if (!noFlag4)
                {
                    ctx->SetS32(6, ctx->GetS32(29) + 88);
                    ctx->SetS32(2, ctx->GetS32(3) + -1);
                    bool bitsLeft4;
                    do
                    {
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                        bitsLeft4 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(3) + -1);
                    } while (bitsLeft4);
                    // Same bit-position search for 4: 2 is even and 1 is odd, so register 3 ends
                    // at 2 and halfword 2, at sp+0x5C, is read.
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(5, 4);
                    ctx->SetS32(4, 255);
                    ctx->SetS32(5, ctx->GetS32(5) >> 1);
                    bool moreBits4;
                    do
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        ctx->SetU64(2, ctx->GetU64(5) ^ 1);
                        ctx->SetU64(2, ctx->GetU64(2) & 0x00000001u);
                        var oddStop4 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(4) >> 1);
                        if (oddStop4) break;
                        moreBits4 = !(ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(5) >> 1);
                    } while (moreBits4);
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
                    ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(3) + 0x0));
                    ctx->SetS32(2, 3);
                    var isType3Flag4 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    var knownType4 = true;
                    if (!isType3Flag4)
                    {
                        ctx->SetS32(2, 5);
                        var isType5Flag4 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, 6);
                        if (!isType5Flag4)
                        {
                            var isType6Flag4 = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(2, 15);
                            if (!isType6Flag4)
                            {
                                var isType15Flag4 = ctx->GetU64(3) == ctx->GetU64(2);
                                ctx->SetS32(2, 23);
                                if (!isType15Flag4 && !(ctx->GetU64(3) == ctx->GetU64(2)))
                                {
                                    knownType4 = false;
                                }
                            }
                        }
                    }
                    if (knownType4)
                    {
                        ctx->SetS32(4, 1);
                    }
                    if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(5, 1);
                    }
                    else
                    {
                        ctx->SetS32(2, ctx->GetS32(3) + -17);
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 5 ? 1 : 0));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(5, 1);
                        }
                    }
                    var special4 = !(ctx->GetU64(5) == ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                    if (!special4)
                    {
                        // The neighbour checked is column+1 in the same row. The piece is added
                        // only when that call returns nonzero.
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xB0));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xB4));
                        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001CBE38u);
                        ctx->SetS32(6, 1);
                        sub_001CA948(ctx, ram);
                        ctx->SetS32(3, 1);
                        if (ctx->GetU64(2) != 0)
                        {
                            ctx->SetU64(3, ctx->GetU64(0));
                        }
                        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    }
                    var skip4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x50));
                    if (!skip4)
                    {
                        // Record with rows row..row+1 and columns column+1..column+1, times 16.
                        // For column 2, row 1 it gives 16, 48, 32, 48.
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xCC));
                        ctx->SetS32(8, ctx->GetS32(29) + 16);
                        Write32(ctx, ram, ctx->GetU32(29) + 0x14, ctx->GetU32(16));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x1C, ctx->GetU32(16));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(23));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(30));
                        Write32(ctx, ram, ctx->GetU32(8) + 0x10, ctx->GetU32(4));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x14));
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x10));
                        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x1C));
                        ctx->SetS32(3, (int)ctx->GetU32(3) << 4);
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x18));
                        ctx->SetS32(4, (int)ctx->GetU32(4) << 4);
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x4));
                        ctx->SetS32(6, (int)ctx->GetU32(6) << 4);
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x8));
                        ctx->SetS32(5, (int)ctx->GetU32(5) << 4);
                        Write32(ctx, ram, ctx->GetU32(29) + 0x14, ctx->GetU32(3));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(4));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(7) < ctx->GetU64(2) ? 1 : 0));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x1C, ctx->GetU32(6));
                        var noRoom4b = ctx->GetU64(2) == ctx->GetU64(0);
                        Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(5));
                        if (!noRoom4b)
                        {
                            ctx->SetS32(2, ctx->GetS32(7) + 20);
                            Write32(ctx, ram, ctx->GetU32(20) + 0x4, ctx->GetU32(2));
                            LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 0x17);
                            LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 0x10);
                            LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 0x1F);
                            LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0x18);
                            ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x20));
                            StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(7) + 0x7);
                            StoreDoubleRight(ctx, ram, 5, ctx->GetU32(7) + 0x0);
                            StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(7) + 0xF);
                            StoreDoubleRight(ctx, ram, 6, ctx->GetU32(7) + 0x8);
                            Write32(ctx, ram, ctx->GetU32(7) + 0x10, ctx->GetU32(8));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x50));
                        }
                        else
                        {
                            ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x001CBEF0u);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_001D5410(ctx, ram);
                        }
                    }
                }
                // Bits 0x10 and 0x20 ask for three 2-by-2 pieces placed along one diagonal of the
                // cell. No neighbour or special-value test applies to them.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x50));
                ctx->SetU64(2, ctx->GetU64(2) & 0x00000030u);
                var noFlag30 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xCC));
                if (!noFlag30)
                {
                    // Writes the cell's full square at sp+0x10 (rows row..row+1, columns
                    // column..column+1, times 16), with the marker stored through the sp+0xD0
                    // address. For column 2, row 3 that is 48, 32, 64, 48.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xD0));
                    Write32(ctx, ram, ctx->GetU32(29) + 0x14, ctx->GetU32(21));
                    Write32(ctx, ram, ctx->GetU32(29) + 0x1C, ctx->GetU32(16));
                    Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(23));
                    Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(30));
                    Write32(ctx, ram, ctx->GetU32(2) + 0x10, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x14));
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x10));
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x1C));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x18));
                    ctx->SetS32(4, (int)ctx->GetU32(4) << 4);
                    ctx->SetS32(5, (int)ctx->GetU32(5) << 4);
                    Write32(ctx, ram, ctx->GetU32(29) + 0x14, ctx->GetU32(2));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 4);
                    Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(4));
                    Write32(ctx, ram, ctx->GetU32(29) + 0x1C, ctx->GetU32(5));
                    Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(3));
                    // Copies the square to sp+0x30 and to sp+0x90 so that three pieces can be cut
                    // from the same square.
                    LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 0x17);
                    LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 0x10);
                    LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 0x1F);
                    LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 0x18);
                    ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x20));
                    StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 0x37);
                    StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 0x30);
                    StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 0x3F);
                    StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 0x38);
                    Write32(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetU32(6));
                    LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 0x17);
                    LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0x10);
                    LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 0x1F);
                    LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 0x18);
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x20));
                    StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 0x97);
                    StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0x90);
                    StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 0x9F);
                    StoreDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 0x98);
                    Write32(ctx, ram, ctx->GetU32(29) + 0xA0, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x50));
                    ctx->SetU64(2, ctx->GetU64(2) & 0x00000010u);
                    var noFlag10 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x1C));
                    // With bit 0x10 set, whether or not 0x20 is, the first copy keeps the
                    // row-end/column-start corner and the second the row-start/column-end corner.
                    // For column 2, row 3 these are rows 62..64, columns 32..34 and rows 48..50,
                    // columns 46..48.
                    if (!noFlag10)
                    {
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x10));
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x34));
                        ctx->SetS32(2, ctx->GetS32(2) + -14);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x38));
                        ctx->SetS32(4, ctx->GetS32(4) + 14);
                        ctx->SetS32(5, ctx->GetS32(5) + 14);
                        Write32(ctx, ram, ctx->GetU32(29) + 0x1C, ctx->GetU32(2));
                        ctx->SetS32(3, ctx->GetS32(3) + -14);
                        Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(4));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x34, ctx->GetU32(5));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x38, ctx->GetU32(3));
                    }
                    else
                    {
                        // With only 0x20 set, the first copy keeps the row-start/column-start
                        // corner and the second the row-end/column-end corner, the other diagonal.
                        // For column 2, row 3 these are rows 48..50, columns 32..34 and rows
                        // 62..64, columns 46..48.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x18));
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x1C));
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x34));
                        ctx->SetS32(2, ctx->GetS32(2) + -14);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x30));
                        ctx->SetS32(4, ctx->GetS32(4) + -14);
                        ctx->SetS32(5, ctx->GetS32(5) + 14);
                        Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(2));
                        ctx->SetS32(3, ctx->GetS32(3) + 14);
                        Write32(ctx, ram, ctx->GetU32(29) + 0x1C, ctx->GetU32(4));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x34, ctx->GetU32(5));
                        Write32(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetU32(3));
                    }
                    // The third copy shrinks by 7 on each side to the 2-by-2 centre. For column 2,
                    // row 3 that is rows 55..57, columns 39..41.
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x94));
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x9C));
                    ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x90));
                    ctx->SetS32(3, ctx->GetS32(3) + 7);
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x98));
                    ctx->SetS32(4, ctx->GetS32(4) + -7);
                    ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x4));
                    ctx->SetS32(6, ctx->GetS32(6) + 7);
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x8));
                    ctx->SetS32(5, ctx->GetS32(5) + -7);
                    Write32(ctx, ram, ctx->GetU32(29) + 0x94, ctx->GetU32(3));
                    Write32(ctx, ram, ctx->GetU32(29) + 0x9C, ctx->GetU32(4));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(7) < ctx->GetU64(2) ? 1 : 0));
                    Write32(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetU32(6));
                    var noRoomOuter = ctx->GetU64(2) == ctx->GetU64(0);
                    Write32(ctx, ram, ctx->GetU32(29) + 0x98, ctx->GetU32(5));
                    // Appends the first piece from sp+0x10. The end pointer is reread on both
                    // paths, so the next append starts from the current end.
                    if (!noRoomOuter)
                    {
                        ctx->SetS32(2, ctx->GetS32(7) + 20);
                        Write32(ctx, ram, ctx->GetU32(20) + 0x4, ctx->GetU32(2));
                        LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 0x17);
                        LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 0x10);
                        LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 0x1F);
                        LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 0x18);
                        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x20));
                        StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 0x7);
                        StoreDoubleRight(ctx, ram, 4, ctx->GetU32(7) + 0x0);
                        StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(7) + 0xF);
                        StoreDoubleRight(ctx, ram, 5, ctx->GetU32(7) + 0x8);
                        Write32(ctx, ram, ctx->GetU32(7) + 0x10, ctx->GetU32(6));
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x4));
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001CC090u);
                        ctx->SetS32(6, ctx->GetS32(29) + 16);
                        sub_001D5410(ctx, ram);
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x4));
                    }
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x8));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                    // The new end is computed before the branch. The fast path stores it, while
                    // the slow path passes the current end in register 5 with the sp+48 record.
                    var noRoomEdge = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(5) + 20);
                    if (!noRoomEdge)
                    {
                        Write32(ctx, ram, ctx->GetU32(20) + 0x4, ctx->GetU32(2));
                        LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 0x37);
                        LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 0x30);
                        LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x3F);
                        LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x38);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x40));
                        StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(5) + 0x7);
                        StoreDoubleRight(ctx, ram, 10, ctx->GetU32(5) + 0x0);
                        StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 0xF);
                        StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 0x8);
                        Write32(ctx, ram, ctx->GetU32(5) + 0x10, ctx->GetU32(3));
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x4));
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001CC0E4u);
                        ctx->SetS32(6, ctx->GetS32(29) + 48);
                        sub_001D5410(ctx, ram);
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x4));
                    }
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x8));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                    var noRoomInner = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(5) + 20);
                    // Third append, from the sp+0x90 record. The slow path passes sp+144.
                    if (!noRoomInner)
                    {
                        Write32(ctx, ram, ctx->GetU32(20) + 0x4, ctx->GetU32(2));
                        LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 0x97);
                        LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0x90);
                        LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 0x9F);
                        LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 0x98);
                        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xA0));
                        StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 0x7);
                        StoreDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 0x0);
                        StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 0xF);
                        StoreDoubleRight(ctx, ram, 7, ctx->GetU32(5) + 0x8);
                        Write32(ctx, ram, ctx->GetU32(5) + 0x10, ctx->GetU32(8));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001CC138u);
                        ctx->SetS32(6, ctx->GetS32(29) + 144);
                        sub_001D5410(ctx, ram);
                    }
                }
                // Calls sub_00248BE0 on the sp area with 2, as the bounding scans do after each
                // sub_00248B20 call.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001CC144u);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
            }
            // Moves to register 16, the next column chosen by the branch just taken. Register 18
            // is cleared so the scan continues within the row.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC0));
            ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(21) ? 1 : 0));
            var rowDone = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            if (!rowDone)
            {
                // Past maxCol the scan moves to the next row, starting at minCol, with register 30
                // kept at row+1. Register 18 stays 1, which ends the scan, only when the new row
                // passes maxRow.
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xC4));
                ctx->SetS32(23, ctx->GetS32(23) + 1);
                ctx->SetS32(18, 1);
                ctx->SetS32(21, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xBC));
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(23) ? 1 : 0));
                ctx->SetS32(30, ctx->GetS32(30) + 1);
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(18, ctx->GetU64(0));
                }
            }
            // The key is reloaded into register 7 for the next pass's sub_001CA948 call.
            scanMain = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xB0));
        } while (scanMain);
        // Counts every record in the array, old ones included. (end-begin) times 0xCCCCCCCD,
        // shifted right by 2, divides the byte span by 20, so a span of 100 bytes gives 20 and
        // then 5 records.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x0));
        ctx->SetS32(3, -859045888);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 0x4));
        ctx->SetU64(3, ctx->GetU64(3) | 0x0000CCCDu);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        long entryCount = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
        ctx->LO = (ulong)(long)(int)entryCount;
        ctx->HI = (ulong)(long)(int)(entryCount >> 32);
        ctx->SetS32(2, (int)entryCount);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // A count of zero or less skips the inflation pass. Otherwise register 7 counts down and
        // register 6 walks the records from begin.
        bool noEntries = ctx->GetS64(2) <= 0;
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        if (!noEntries)
        {
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            bool moreEntries;
            do
            {
                // Grows each record by d from sp+0xB8 on all sides: word0 and word1 drop by d,
                // word2 and word3 rise by d, and the marker is unchanged. With d = 2, the record
                // 16, 32, 48, 80 becomes 14, 30, 50, 82, and boundary records become 2d thick. A
                // negative d shrinks records instead.
                ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 0xB8));
                ctx->SetS32(7, ctx->GetS32(7) + -1);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6) + 0x4));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(6) + 0xC));
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(6) + 0x0));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(8));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 0x8));
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(8));
                ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(8));
                Write32(ctx, ram, ctx->GetU32(6) + 0x4, ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(8));
                Write32(ctx, ram, ctx->GetU32(6) + 0xC, ctx->GetU32(4));
                Write32(ctx, ram, ctx->GetU32(6) + 0x0, ctx->GetU32(5));
                Write32(ctx, ram, ctx->GetU32(6) + 0x8, ctx->GetU32(2));
                moreEntries = !(ctx->GetU64(7) == ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) + 20);
            } while (moreEntries);
        }
        // Restores the saved registers and the return address from the frame.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x170));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 0x160));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 0x150));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 0x140));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 0x130));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 0x120));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 0x110));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 0x100));
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 0xF0));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0xE0));
        // Releases the 384 bytes and reports the return address to the dispatcher through
        // OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + 384);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
