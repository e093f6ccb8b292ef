/*
 * Shifts the cells of four grids reached through the object in register 4 by an offset read from
 * the object in register 5, then clears flag bits along the borders of the fourth grid. Work
 * starts only when at least one of the two offset values is nonzero. For each grid, a buffer
 * object from sub_003C03B0 receives a cell-by-cell copy of the grid. That copy is then written
 * back at the shifted positions, and a zero fill value goes into target cells on the grid's outer
 * ring and into cells whose shifted source falls outside the grid. The first three grids share
 * position objects at sp and sp+16, while the fourth uses sp+32 and sp+48 so the eight fill bytes
 * at sp stay intact. All working state lives in context registers and the 288-byte stack frame,
 * whose slots from sp+72 to sp+124 carry the argument, the pass counter, row indices and fill
 * pointers across calls.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs arrive in context registers. Register 4 points to an object whose words at offsets
    /// 16, 20, 24, 28, 32 and 36 are read below. Register 5 points to the object that supplies the
    /// two shift values. Every memory access goes through Ps2Memory with ram as the address space,
    /// so each pointer handled here is a 32-bit address into that space rather than a host pointer.
    /// </summary>
    public static void sub_001C8420(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher returns true for this entry address the body does not run at all, so
        // no frame is built and nothing is saved or restored; anything placed before this check
        // would run even in that case.
        if (RuntimeDispatcher.CheckEntry(0x1C8420u, ctx, ram)) return;
        // Register 29 acts as the stack pointer. This opens a 288-byte frame: offsets 128 to 287
        // hold the saved registers, and the lower part holds position objects, fill values, the
        // pass counter and row slots. The same 288 is added back just before returning, so every
        // path out must pass through the restore block.
        ctx->SetS32(29, ctx->GetS32(29) + -288);
        // Register 23 is saved before the next lines overwrite it; its full 128-bit value goes to
        // sp+160 and is read back from that same slot in the restore block.
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 160, ctx->GetVec(23));
        // The first argument is parked at sp+72 because register 4 is reused as the first argument
        // of every call below; each later access to the object and its grids reads the pointer
        // back from this slot.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 72, unchecked((uint)(int)ctx->GetU32(4)));
        // Register 23 now holds the shift object for the whole routine. Adding register 0, which
        // reads as zero, is how a plain register copy is written throughout this code.
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        // Registers 16 to 22 and 30 are saved as full 128-bit values because the loops below keep
        // counters, grid sizes, the current grid and the buffer in them across calls; each store
        // here has a matching load at the same offset in the restore block.
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 272, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 256, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 240, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 224, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 208, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 192, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 176, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 144, ctx->GetVec(30));
        // The return address in register 31 is saved as 64 bits because nearly every step below
        // loads register 31 before a call.
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 128, ctx->GetU64(31));
        // Before each call, register 31 is loaded with the address just past that call, so the
        // callee and the dispatcher see the expected return point. The same pattern precedes every
        // sub_ call in this routine.
        ctx->SetU64(31, 0x1C845C);
        // First query of the shift object, passed in register 4. Its result comes back in register
        // 2 and is the value later added to the column index of each cell.
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        // The test result is captured in a local because register 2 is overwritten on the next
        // line.
        bool firstNonZero = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 2 gets the upper part of an address, so the global word read further down can
        // add the displacement -22908 to it.
        ctx->SetS32(2, 0x510000);
        // Work continues if the first shift value is nonzero. Only when it is zero is the second
        // value queried. Example: values (0, 3) fail this test but pass the next one, so all
        // passes run; values (0, 0) end the routine at once.
        if (!firstNonZero)
        {
            ctx->SetU64(31, 0x1C846C);
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            // Second query of the shift object; this value is later added to the row index of each
            // cell.
            sub_00248DC0(ctx, ram);
            bool secondZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 0x510000);
            // Both values zero means there is nothing to shift, so control jumps straight to the
            // restore block. In that case sub_00223678 and sub_0024C0E8 are not called either.
            if (secondZero) goto restoreAndReturn;
        }
        // sub_00223678 receives the global word at 0x510000 - 22908 in register 4 and the shift
        // object in register 5.
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + -22908))));
        ctx->SetU64(31, 0x1C8484);
        // Register 16 starts the pass counter at zero; the loop increments it before doing
        // anything else.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00223678(ctx, ram);
        // Three fill pointers are built: sp+64 for a byte, sp+66 for a halfword and sp+68 for a
        // byte. They are stored at sp+116, sp+120 and sp+124, so each border and outside fill can
        // load its fill address from the frame. The first and third grids read a byte through
        // them; the second reads a halfword.
        ctx->SetS32(2, ctx->GetS32(29) + 64);
        ctx->SetS32(3, ctx->GetS32(29) + 66);
        ctx->SetS32(4, ctx->GetS32(29) + 68);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 116, unchecked((uint)(int)ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 120, unchecked((uint)(int)ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 124, unchecked((uint)(int)ctx->GetU32(4)));
        // The byte fill at sp+64 starts at zero. The halfword at sp+66 and the byte at sp+68 are
        // zeroed later, just before the groups that read them.
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetS32(29) + 64, unchecked((byte)ctx->GetU32(0)));
        // Each pass of this loop handles the four grids in order (object offsets 24, 28, 32 and
        // 36) and then the border flags. The exit test at the bottom breaks once the counter
        // stored at sp+80 is positive. The counter starts at zero and is incremented first, so it
        // reads 1 at the end of the first pass.
        while (true)
        {
            // The counter is incremented first, so the value saved at sp+80 is at least 1 on this
            // pass.
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            // The object pointer is reloaded from sp+72 because register 4 was used as an argument
            // in the calls above.
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 72)));
            // 24 is the argument for sub_003C03B0. The loads between here and that call do not
            // touch register 4.
            ctx->SetS32(4, 24);
            // Register 22 holds the first grid, read from object offset 24, for this whole group.
            // Each grid keeps the row bound at offset 4, the column bound at offset 8 and a
            // pointer to a table of 32-bit row pointers at offset 12.
            ctx->SetS32(22, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 24)));
            // The pass counter is saved to sp+80 because register 16 is reused below as a row
            // index; the exit test reads it back from this slot.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 80, unchecked((uint)(int)ctx->GetU32(16)));
            // Register 20 is the column bound (the grid's width), read from offset 8.
            ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 8)));
            ctx->SetU64(31, 0x1C84C0);
            // Register 21 is the row bound (the grid's height), read from offset 4.
            ctx->SetS32(21, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 4)));
            // sub_003C03B0 is called with 24. Its result in register 2 is copied into register 30
            // and used as the buffer object, which has the same row-table layout as a grid. A zero
            // result makes this group skip its copy, shift and fill loops.
            sub_003C03B0(ctx, ram);
            // Register 5 for sub_00261070 is formed as 0x4B0000 + 27624; every group passes this
            // same value.
            ctx->SetS32(7, 0x4B0000);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(7) + 27624);
            ctx->SetU64(31, 0x1C84D4);
            // The buffer object is kept in register 30 from here on; every zero test on the buffer
            // checks this register.
            ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            // Called with sp in register 4. The object at sp is then passed to sub_00252140 and
            // sub_00261160, and afterwards it serves as the first position object of the copy
            // loop.
            sub_00261070(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
            // The 1 passed here matches this grid's element size, since the copies below move
            // single bytes. The later groups pass 2, 1 and 8, matching halfword, byte and 8-byte
            // elements.
            ctx->SetS32(5, 1);
            // Registers 6 and 7 pass the grid's width and height, and register 8 passes sp, so
            // sub_00252140 receives the buffer, the element size, both dimensions and the frame
            // base.
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1C84EC);
            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00252140(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1C84F8);
            ctx->SetS32(5, 2);
            // sub_00261160 is called with sp and 2 once sub_00252140 returns. Each group repeats
            // this call right after its own sub_00252140 call.
            sub_00261160(ctx, ram);
            // When no buffer was obtained, only the width is re-read and the copy loop is skipped.
            // The following test on register 30 then skips the shift and fill loops as well,
            // leaving this grid unchanged.
            if (ctx->GetU64(30) == ctx->GetU64(0))
            {
                ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 8)));
            }
            else
            {
                // A height of zero or less skips the copy. Register 19 is the row index y,
                // starting at 0.
                bool noRows1 = ctx->GetS64(21) <= 0L;
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noRows1)
                {
                    // Register 8 holds y + 1, which is stored at sp+84 and reloaded into register
                    // 19 when the row ends. The next row index therefore lives in a frame slot
                    // across the calls of the inner loop.
                    ctx->SetS32(8, ctx->GetS32(19) + 1);
                    do
                    {
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        // Register 18 is the column index x, starting at 0. A width of zero or
                        // less leaves the row untouched.
                        bool noColumns1 = ctx->GetS64(20) <= 0L;
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 84, unchecked((uint)(int)ctx->GetU32(8)));
                        if (!noColumns1)
                        {
                            // sp is put in register 4 once before the first column. Each iteration
                            // sets it again at its end, because the calls in the loop overwrite
                            // register 4.
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            do
                            {
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C8530);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                // Positions the object at sp on (x, y) with a fourth argument of
                                // 0. The two queries that follow read back, for that cell, a row
                                // index into register 16 and an element index into register 2.
                                sub_00248B20(ctx, ram);
                                ctx->SetU64(31, 0x1C8538);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00248DB8(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C8544);
                                // The row index is moved to register 16 before sub_00248DC0
                                // overwrites register 2 with the element index.
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                // Offset 12 of the buffer holds its row-pointer table, and the row
                                // index is scaled by 4 to pick a 32-bit entry. Example: row index
                                // 2 and element index 5 read the entry at table + 8, and then
                                // address the byte at that row pointer + 5.
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(30) + 12)));
                                ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                ctx->SetS32(4, ctx->GetS32(29) + 16);
                                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                // Register 17 receives the buffer row's start address; the element
                                // index is added to it below to form the destination byte address.
                                ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                // x is incremented here, before the second positioning call. That
                                // call still gets the old x, because register 5 was copied from
                                // register 18 just above. The loop test then compares the new x
                                // with the width.
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                                ctx->SetU64(31, 0x1C8570);
                                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                                // The second position object, at sp+16, is placed on the same (x,
                                // y), so the source cell in the grid is located separately from
                                // the buffer cell.
                                sub_00248B20(ctx, ram);
                                ctx->SetU64(31, 0x1C8578);
                                ctx->SetS32(4, ctx->GetS32(29) + 16);
                                sub_00248DB8(ctx, ram);
                                ctx->SetS32(4, ctx->GetS32(29) + 16);
                                ctx->SetU64(31, 0x1C8584);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                // Register 6 takes the grid's own row-pointer table from offset
                                // 12. The same row and element arithmetic as for the buffer gives
                                // the source byte address in register 3.
                                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 12)));
                                ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                ctx->SetS32(4, ctx->GetS32(29) + 16);
                                ctx->SetS32(5, 2);
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(6));
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                // One byte is copied from the grid cell to the matching buffer
                                // cell. After this loop the buffer holds an unshifted copy of the
                                // whole grid, which the shift pass reads from.
                                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetS32(3))));
                                ctx->SetU64(31, 0x1C85AC);
                                Ps2Memory.Write8(ctx, ram, (uint)ctx->GetS32(17), unchecked((byte)ctx->GetU32(2)));
                                // sub_00248BE0 is called with 2, first on the object at sp+16 and
                                // then on the object at sp, once per copied cell.
                                sub_00248BE0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C85B8);
                                ctx->SetS32(5, 2);
                                sub_00248BE0(ctx, ram);
                                // The column loop continues while the new x is below the width.
                                // Register 4 is reset to sp for the next positioning call.
                                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(20) ? 1 : 0));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            } while (ctx->GetU64(2) != ctx->GetU64(0));
                        }
                        // The next row index comes back from sp+84, and the row loop runs while it
                        // is below the height. Example: height 3 processes rows 0, 1 and 2, and
                        // stops when the reloaded value is 3.
                        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 84)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(21) ? 1 : 0));
                        ctx->SetS32(8, ctx->GetS32(19) + 1);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                }
                // The width is read again on both the buffer and the no-buffer path, and the
                // height just after, so the shift pass uses the grid's current bounds.
                ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 8)));
            }
            // The shift pass and the outside-fill pass both need the buffer copy, so both are
            // skipped when register 30 is zero.
            bool noBuffer2 = ctx->GetU64(30) == ctx->GetU64(0);
            ctx->SetS32(21, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 4)));
            if (!noBuffer2)
            {
                // Shift pass. Each cell (x, y) maps to a target (sx, sy) = (x + first shift value,
                // y + second shift value). The grid's target cell is rewritten, either from the
                // buffer copy or with the fill byte. A height of zero or less skips it.
                bool noRows2 = ctx->GetS64(21) <= 0L;
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noRows2)
                {
                    // The next row index for this pass is kept at sp+88.
                    ctx->SetS32(9, ctx->GetS32(19) + 1);
                    do
                    {
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        // Register 18 restarts at column 0 for each row; a width of zero or less
                        // skips the row.
                        bool noColumns2 = ctx->GetS64(20) <= 0L;
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 88, unchecked((uint)(int)ctx->GetU32(9)));
                        if (!noColumns2)
                        {
                            do
                            {
                                // The shift object is queried again for every cell. Its first
                                // value plus x gives sx in register 16.
                                ctx->SetU64(31, 0x1C8608);
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                sub_00248DB8(ctx, ram);
                                ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(2));
                                ctx->SetU64(31, 0x1C8614);
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                // Its second value plus y gives sy in register 6. Register 2 is
                                // then free to hold comparison results.
                                sub_00248DC0(ctx, ram);
                                // A target with sx below 0 is skipped. Control falls to the common
                                // increment after the block, and nothing is written for that cell.
                                bool xBelowZero = ctx->GetS64(16) < 0L;
                                ctx->SetS32(6, ctx->GetS32(19) + ctx->GetS32(2));
                                if (!xBelowZero)
                                {
                                    // A target with sx at or past the width is skipped as well.
                                    // The increment is done on this path because the jump lands
                                    // after the common increment.
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(20) ? 1 : 0));
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                                        goto nextColumn2;
                                    }
                                    // Same range check for sy: below 0 leaves the block and
                                    // reaches the common increment, while sy at or past the height
                                    // increments and jumps.
                                    bool yBelowZero = ctx->GetS64(6) < 0L;
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(21) ? 1 : 0));
                                    if (!yBelowZero)
                                    {
                                        if (ctx->GetU64(2) == ctx->GetU64(0))
                                        {
                                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                                            goto nextColumn2;
                                        }
                                        // A target on the grid's outer ring gets the fill instead
                                        // of a copy: sx equal to 0 or width - 1, or sy equal to 0
                                        // or height - 1, leads to copyBorder, and only interior
                                        // targets reach copyShifted. Example: width 4, height 3,
                                        // shift (1, 0). Source (0, 1) lands on interior (1, 1) and
                                        // is copied. Source (2, 1) lands on (3, 1), where 3 is
                                        // width - 1, so it gets the fill. Every target with sy = 0
                                        // also gets the fill.
                                        bool xAtFirst = ctx->GetU64(16) == ctx->GetU64(0);
                                        // Register 2 becomes width - 1 for the last-column test,
                                        // and then height - 1 for the last-row test.
                                        ctx->SetS32(2, ctx->GetS32(20) + -1);
                                        if (!xAtFirst)
                                        {
                                            bool xAtLast = ctx->GetU64(16) == ctx->GetU64(2);
                                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                            if (xAtLast) goto copyBorder2;
                                            bool yAtFirst = ctx->GetU64(6) == ctx->GetU64(0);
                                            ctx->SetS32(2, ctx->GetS32(21) + -1);
                                            if (yAtFirst) goto copyBorder2;
                                            bool yInside = ctx->GetU64(6) != ctx->GetU64(2);
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                            if (yInside) goto copyShifted2;
                                        }
                                        // Reached when sx is 0. Register 5 is set to sx here, so
                                        // both ways into copyBorder carry it.
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    // Positions the object at sp on the target (sx, sy), held in
                                    // registers 5 and 6, and writes the fill into the grid itself
                                    // at that cell. The buffer is not read on this path.
                                    copyBorder2:
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C8668);
                                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_00248B20(ctx, ram);
                                        ctx->SetU64(31, 0x1C8670);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        sub_00248DB8(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C867C);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_00248DC0(ctx, ram);
                                        // The destination is the grid's own row table, not the
                                        // buffer's: register 3 takes the row pointer, and the
                                        // element index is added to it below.
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 12)));
                                        ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                        // The fill address comes from sp+116, which points at the
                                        // byte at sp+64 that was zeroed earlier.
                                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 116)));
                                        ctx->SetS32(5, 2);
                                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                        ctx->SetZ32(6, unchecked((uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetS32(4))));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C86A8);
                                        // Stores the fill byte into the target cell.
                                        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetS32(3), unchecked((byte)ctx->GetU32(6)));
                                        // Only the object at sp is passed to sub_00248BE0 here,
                                        // because this path never positions the object at sp+16.
                                        sub_00248BE0(ctx, ram);
                                        // Incremented here because the jump lands after the common
                                        // increment.
                                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                                        goto nextColumn2;
                                    // Interior target. The object at sp is aimed at (sx, sy)
                                    // through registers 5 and 6, and register 4 was set to sp
                                    // before the jump.
                                    copyShifted2:
                                        ctx->SetU64(31, 0x1C86B8);
                                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_00248B20(ctx, ram);
                                        ctx->SetU64(31, 0x1C86C0);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        sub_00248DB8(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C86CC);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_00248DC0(ctx, ram);
                                        // The destination is the grid's row table: register 17
                                        // receives the address of the target element at (sx, sy).
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 12)));
                                        ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                        // The object at sp+16 is positioned on the source cell (x,
                                        // y), using the unshifted indices from registers 18 and
                                        // 19.
                                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                                        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C86F4);
                                        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                                        sub_00248B20(ctx, ram);
                                        ctx->SetU64(31, 0x1C86FC);
                                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                                        sub_00248DB8(ctx, ram);
                                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                                        ctx->SetU64(31, 0x1C8708);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_00248DC0(ctx, ram);
                                        // The source byte is read from the buffer in register 30,
                                        // not from the grid. Cells rewritten earlier in this pass
                                        // therefore never feed later copies.
                                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(30) + 12)));
                                        ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                                        ctx->SetS32(5, 2);
                                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(6));
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetS32(3))));
                                        ctx->SetU64(31, 0x1C8730);
                                        // Writes the buffer's byte for (x, y) into the grid at
                                        // (sx, sy).
                                        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetS32(17), unchecked((byte)ctx->GetU32(2)));
                                        sub_00248BE0(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C873C);
                                        ctx->SetS32(5, 2);
                                        sub_00248BE0(ctx, ram);
                                    }
                                }
                                // Common increment, used by skipped cells and after copyShifted.
                                // Paths that jump to nextColumn2 have already incremented x.
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                            nextColumn2:
                                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(20) ? 1 : 0));
                            } while (ctx->GetU64(2) != ctx->GetU64(0));
                        }
                        // The next row index comes back from sp+88; the outside-fill pass below
                        // reuses the same slot once this loop ends.
                        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 88)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(21) ? 1 : 0));
                        ctx->SetS32(9, ctx->GetS32(19) + 1);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                }
                // Outside-fill pass. For every cell (x, y), the source position (x - first value,
                // y - second value) is computed. If that source lies outside columns 0..width-1 or
                // rows 0..height-1, the cell receives the fill byte; otherwise it keeps what the
                // shift pass wrote. Example: width 4 and shift (1, 0) give source column -1 for x
                // = 0, so column 0 of every row is filled.
                bool noRows3 = ctx->GetS64(21) <= 0L;
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noRows3)
                {
                    ctx->SetS32(6, ctx->GetS32(19) + 1);
                    do
                    {
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        bool noColumns3 = ctx->GetS64(20) <= 0L;
                        // The next row index for this pass goes into sp+88.
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 88, unchecked((uint)(int)ctx->GetU32(6)));
                        if (!noColumns3)
                        {
                            do
                            {
                                ctx->SetU64(31, 0x1C8780);
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                sub_00248DB8(ctx, ram);
                                // Subtracting the first shift value from x gives the source column
                                // in register 16; the shift object is queried again for every
                                // cell.
                                ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(2));
                                ctx->SetU64(31, 0x1C878C);
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                bool xBelowZero = ctx->GetS64(16) < 0L;
                                // The source row is y minus the second shift value, in register 3.
                                ctx->SetS32(3, ctx->GetS32(19) - ctx->GetS32(2));
                                // A negative source column falls through to the fill code after
                                // the block.
                                if (!xBelowZero)
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(20) ? 1 : 0));
                                    // A source column at or past the width jumps straight into the
                                    // fill, with register 4 set to sp.
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        goto copyOutside3;
                                    }
                                    bool yBelowZero = ctx->GetS64(3) < 0L;
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(21) ? 1 : 0));
                                    // Both the column and the row of the source are in range, so
                                    // the shift pass already handled this cell; it is skipped with
                                    // its own increment.
                                    if (!yBelowZero && ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                                        goto nextColumn3;
                                    }
                                }
                                // Reached for a negative source column, or for a source row below
                                // 0 or at or past the height.
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            // Positions the object at sp on the cell (x, y) itself. The fill byte
                            // is then written into the grid at that cell.
                            copyOutside3:
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C87C4);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00248B20(ctx, ram);
                                ctx->SetU64(31, 0x1C87CC);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00248DB8(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C87D8);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                // The grid's row table again. The destination is the grid cell at
                                // (x, y), not the buffer.
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 12)));
                                ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                // Register 7 loads the fill address from sp+116.
                                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 116)));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                ctx->SetS32(5, 2);
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                ctx->SetZ32(6, unchecked((uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetS32(7))));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetU64(31, 0x1C8804);
                                // Stores the fill byte into the grid cell.
                                Ps2Memory.Write8(ctx, ram, (uint)ctx->GetS32(3), unchecked((byte)ctx->GetU32(6)));
                                sub_00248BE0(ctx, ram);
                                // Incremented here because the in-range branch jumps past this
                                // point.
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                            nextColumn3:
                                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(20) ? 1 : 0));
                            } while (ctx->GetU64(2) != ctx->GetU64(0));
                        }
                        // The next row comes back from sp+88 and is tested against the height.
                        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 88)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(21) ? 1 : 0));
                        ctx->SetS32(6, ctx->GetS32(19) + 1);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                }
                // After both passes of this group, sub_002521E0 is called with the buffer in
                // register 4 and 3 in register 5.
                bool noBuffer3 = ctx->GetU64(30) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                if (!noBuffer3)
                {
                    ctx->SetU64(31, 0x1C8834);
                    ctx->SetS32(5, 3);
                    sub_002521E0(ctx, ram);
                }
            }
            // Second group: the grid at object offset 28, with 2-byte elements. The steps repeat
            // the first group, with halfword loads and stores and element indices scaled by 2.
            ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 72)));
            ctx->SetS32(4, 24);
            ctx->SetS32(22, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(8) + 28)));
            // Zeroes the halfword fill at sp+66 before this group; the pointer stored at sp+120
            // leads here.
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(29) + 66, unchecked((ushort)ctx->GetU32(0)));
            ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 8)));
            ctx->SetU64(31, 0x1C8850);
            ctx->SetS32(21, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 4)));
            // sub_003C03B0 is called with 24 again; its result becomes this group's buffer in
            // register 30.
            sub_003C03B0(ctx, ram);
            ctx->SetS32(9, 0x4B0000);
            ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1C8864);
            // The same 0x4B0000 + 27624 argument as in the first group.
            ctx->SetS32(5, ctx->GetS32(9) + 27624);
            sub_00261070(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
            // Element size 2 for this grid, matching the halfword moves below.
            ctx->SetS32(5, 2);
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1C887C);
            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00252140(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1C8888);
            ctx->SetS32(5, 2);
            sub_00261160(ctx, ram);
            // No buffer: only the width is re-read, and the next test skips the shift and fill
            // loops for this grid.
            if (ctx->GetU64(30) == ctx->GetU64(0))
            {
                ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 8)));
            }
            else
            {
                // Copy loop for the second grid. The next row is kept at sp+92, and the row test
                // is captured in a local before register 2 is reused for row + 1.
                bool noRows4 = ctx->GetS64(21) <= 0L;
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noRows4)
                {
                    ctx->SetS32(2, ctx->GetS32(19) + 1);
                    bool moreRows4;
                    do
                    {
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        bool noColumns4 = ctx->GetS64(20) <= 0L;
                        // The next row index for this copy loop goes into sp+92.
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 92, unchecked((uint)(int)ctx->GetU32(2)));
                        if (!noColumns4)
                        {
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            do
                            {
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C88C0);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00248B20(ctx, ram);
                                ctx->SetU64(31, 0x1C88C8);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00248DB8(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C88D4);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                // The buffer's row table supplies the destination row, as in the
                                // first group.
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(30) + 12)));
                                ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                // The element index is doubled because elements are 2 bytes wide.
                                // Example: element index 5 lands 10 bytes into the row.
                                ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 1)));
                                ctx->SetS32(4, ctx->GetS32(29) + 16);
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                // x is incremented before the second positioning call, which still
                                // takes the old x from register 5.
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                                ctx->SetU64(31, 0x1C8904);
                                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                                sub_00248B20(ctx, ram);
                                ctx->SetU64(31, 0x1C890C);
                                ctx->SetS32(4, ctx->GetS32(29) + 16);
                                sub_00248DB8(ctx, ram);
                                ctx->SetS32(4, ctx->GetS32(29) + 16);
                                ctx->SetU64(31, 0x1C8918);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                // The source row comes from the grid's table at offset 12.
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 12)));
                                ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 1)));
                                ctx->SetS32(4, ctx->GetS32(29) + 16);
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                ctx->SetS32(5, 2);
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                // Two bytes are moved per cell, from the grid element into the
                                // buffer element.
                                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3))));
                                ctx->SetU64(31, 0x1C8944);
                                Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(17), unchecked((ushort)ctx->GetU32(2)));
                                sub_00248BE0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C8950);
                                ctx->SetS32(5, 2);
                                sub_00248BE0(ctx, ram);
                                // The column loop runs while x is below the width.
                                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(20) ? 1 : 0));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            } while (ctx->GetU64(2) != ctx->GetU64(0));
                        }
                        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 92)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(21) ? 1 : 0));
                        // The row test is taken before the next line overwrites register 2 with
                        // the next row index.
                        moreRows4 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(19) + 1);
                    } while (moreRows4);
                }
                ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 8)));
            }
            // The shift pass for the second grid follows the same ring and range rules as the
            // first, moving halfwords. It is skipped without a buffer.
            bool noBuffer5 = ctx->GetU64(30) == ctx->GetU64(0);
            ctx->SetS32(21, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 4)));
            if (!noBuffer5)
            {
                bool noRows5 = ctx->GetS64(21) <= 0L;
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noRows5)
                {
                    ctx->SetS32(3, ctx->GetS32(19) + 1);
                    do
                    {
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        bool noColumns5 = ctx->GetS64(20) <= 0L;
                        // The next row index for this pass goes into sp+96.
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 96, unchecked((uint)(int)ctx->GetU32(3)));
                        if (!noColumns5)
                        {
                            do
                            {
                                ctx->SetU64(31, 0x1C89A0);
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                sub_00248DB8(ctx, ram);
                                // sx = x + first shift value, queried afresh for each cell.
                                ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(2));
                                ctx->SetU64(31, 0x1C89AC);
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                bool xBelowZero = ctx->GetS64(16) < 0L;
                                // sy = y + second shift value.
                                ctx->SetS32(6, ctx->GetS32(19) + ctx->GetS32(2));
                                if (!xBelowZero)
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(20) ? 1 : 0));
                                    // sx at or past the width: skip with the early increment.
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                                        goto nextColumn5;
                                    }
                                    bool yBelowZero = ctx->GetS64(6) < 0L;
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(21) ? 1 : 0));
                                    if (!yBelowZero)
                                    {
                                        // sy at or past the height: skip the same way; a negative
                                        // sy falls to the common increment.
                                        if (ctx->GetU64(2) == ctx->GetU64(0))
                                        {
                                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                                            goto nextColumn5;
                                        }
                                        // Ring test for the target: column 0 or width - 1, or row
                                        // 0 or height - 1, takes the fill path; only interior
                                        // targets are copied.
                                        bool xAtFirst = ctx->GetU64(16) == ctx->GetU64(0);
                                        ctx->SetS32(2, ctx->GetS32(20) + -1);
                                        if (!xAtFirst)
                                        {
                                            bool xAtLast = ctx->GetU64(16) == ctx->GetU64(2);
                                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                            if (xAtLast) goto copyBorder5;
                                            bool yAtFirst = ctx->GetU64(6) == ctx->GetU64(0);
                                            ctx->SetS32(2, ctx->GetS32(21) + -1);
                                            if (yAtFirst) goto copyBorder5;
                                            bool yInside = ctx->GetU64(6) != ctx->GetU64(2);
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                            if (yInside) goto copyShifted5;
                                        }
                                        // Reached when sx is 0. Register 5 is set so copyBorder5
                                        // sees the target column.
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    // Writes the halfword fill into the grid at (sx, sy) through
                                    // the object at sp.
                                    copyBorder5:
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C8A00);
                                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_00248B20(ctx, ram);
                                        ctx->SetU64(31, 0x1C8A08);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        sub_00248DB8(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C8A14);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_00248DC0(ctx, ram);
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 12)));
                                        ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                        // The halfword fill address is loaded from sp+120.
                                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 120)));
                                        // The element index is doubled for halfword cells.
                                        ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 1)));
                                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                        ctx->SetS32(5, 2);
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                        // Reads the two-byte fill value, which is zero as set at
                                        // the start of this group.
                                        ctx->SetZ32(6, unchecked((uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(4))));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C8A44);
                                        // Stores the fill into the target cell.
                                        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(3), unchecked((ushort)ctx->GetU32(6)));
                                        sub_00248BE0(ctx, ram);
                                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                                        goto nextColumn5;
                                    // Interior target: copies the buffer's halfword at (x, y) into
                                    // the grid at (sx, sy).
                                    copyShifted5:
                                        ctx->SetU64(31, 0x1C8A54);
                                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_00248B20(ctx, ram);
                                        ctx->SetU64(31, 0x1C8A5C);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        sub_00248DB8(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C8A68);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_00248DC0(ctx, ram);
                                        // The destination row comes from the grid's table.
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 12)));
                                        ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                        ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 1)));
                                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C8A94);
                                        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                                        sub_00248B20(ctx, ram);
                                        ctx->SetU64(31, 0x1C8A9C);
                                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                                        sub_00248DB8(ctx, ram);
                                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                                        ctx->SetU64(31, 0x1C8AA8);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_00248DC0(ctx, ram);
                                        // The source row comes from the buffer (register 30), so
                                        // already-shifted cells are never reread.
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(30) + 12)));
                                        ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                        ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 1)));
                                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                        ctx->SetS32(5, 2);
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                        // Loads the buffer element and writes it into the grid's
                                        // target element.
                                        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3))));
                                        ctx->SetU64(31, 0x1C8AD4);
                                        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(17), unchecked((ushort)ctx->GetU32(2)));
                                        sub_00248BE0(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C8AE0);
                                        ctx->SetS32(5, 2);
                                        sub_00248BE0(ctx, ram);
                                    }
                                }
                                // Common increment for skipped cells and after copyShifted5.
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                            nextColumn5:
                                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(20) ? 1 : 0));
                            } while (ctx->GetU64(2) != ctx->GetU64(0));
                        }
                        // The next row comes back from sp+96 and is tested against the height.
                        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 96)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(21) ? 1 : 0));
                        ctx->SetS32(3, ctx->GetS32(19) + 1);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                }
                // Outside fill for the second grid: cells whose source (x - first, y - second)
                // lies outside the grid receive the halfword fill.
                bool noRows6 = ctx->GetS64(21) <= 0L;
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noRows6)
                {
                    ctx->SetS32(6, ctx->GetS32(19) + 1);
                    do
                    {
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        bool noColumns6 = ctx->GetS64(20) <= 0L;
                        // The next row index for this pass also goes into sp+96.
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 96, unchecked((uint)(int)ctx->GetU32(6)));
                        if (!noColumns6)
                        {
                            do
                            {
                                ctx->SetU64(31, 0x1C8B28);
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                sub_00248DB8(ctx, ram);
                                // Source column for this cell.
                                ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(2));
                                ctx->SetU64(31, 0x1C8B34);
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                bool xBelowZero = ctx->GetS64(16) < 0L;
                                ctx->SetS32(3, ctx->GetS32(19) - ctx->GetS32(2));
                                if (!xBelowZero)
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(20) ? 1 : 0));
                                    // A source column at or past the width goes straight to the
                                    // fill.
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        goto copyOutside6;
                                    }
                                    bool yBelowZero = ctx->GetS64(3) < 0L;
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(21) ? 1 : 0));
                                    // An in-range source means the shift pass covered this cell,
                                    // so it is skipped.
                                    if (!yBelowZero && ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                                        goto nextColumn6;
                                    }
                                }
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            // Positions the object at sp on (x, y) and writes the fill into the
                            // grid there.
                            copyOutside6:
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C8B6C);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00248B20(ctx, ram);
                                ctx->SetU64(31, 0x1C8B74);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00248DB8(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C8B80);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 12)));
                                ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                // Register 7 loads the halfword fill address from sp+120.
                                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 120)));
                                // Element index times 2.
                                ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 1)));
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                ctx->SetS32(5, 2);
                                ctx->SetZ32(6, unchecked((uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(7))));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetU64(31, 0x1C8BB0);
                                // Writes the zero halfword into the cell.
                                Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(3), unchecked((ushort)ctx->GetU32(6)));
                                sub_00248BE0(ctx, ram);
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                            nextColumn6:
                                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(20) ? 1 : 0));
                            } while (ctx->GetU64(2) != ctx->GetU64(0));
                        }
                        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 96)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(21) ? 1 : 0));
                        ctx->SetS32(6, ctx->GetS32(19) + 1);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                }
                // sub_002521E0 is called with this group's buffer and 3.
                bool noBuffer6 = ctx->GetU64(30) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                if (!noBuffer6)
                {
                    ctx->SetU64(31, 0x1C8BE0);
                    ctx->SetS32(5, 3);
                    sub_002521E0(ctx, ram);
                }
            }
            // Zeroes the byte fill at sp+68, which is read through the pointer at sp+124. The
            // third group follows: the grid at object offset 32, with byte elements and the same
            // steps as the first group.
            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetS32(29) + 68, unchecked((byte)ctx->GetU32(0)));
            ctx->SetS32(4, 24);
            ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 72)));
            // Register 22 now holds the third grid.
            ctx->SetS32(22, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(8) + 32)));
            ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 8)));
            ctx->SetU64(31, 0x1C8BFC);
            ctx->SetS32(21, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 4)));
            sub_003C03B0(ctx, ram);
            ctx->SetS32(9, 0x4B0000);
            // This group's buffer from sub_003C03B0 goes into register 30.
            ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1C8C10);
            ctx->SetS32(5, ctx->GetS32(9) + 27624);
            sub_00261070(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
            // Element size 1, matching the byte moves.
            ctx->SetS32(5, 1);
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1C8C28);
            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00252140(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1C8C34);
            ctx->SetS32(5, 2);
            sub_00261160(ctx, ram);
            // No buffer: only the width is re-read, and the following test skips the remaining
            // loops.
            if (ctx->GetU64(30) == ctx->GetU64(0))
            {
                ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 8)));
            }
            else
            {
                // Copy loop for the third grid. The next row is kept at sp+100, and the row test
                // is captured before register 2 is reused.
                bool noRows7 = ctx->GetS64(21) <= 0L;
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noRows7)
                {
                    ctx->SetS32(2, ctx->GetS32(19) + 1);
                    bool moreRows7;
                    do
                    {
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        bool noColumns7 = ctx->GetS64(20) <= 0L;
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 100, unchecked((uint)(int)ctx->GetU32(2)));
                        if (!noColumns7)
                        {
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            do
                            {
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C8C68);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00248B20(ctx, ram);
                                ctx->SetU64(31, 0x1C8C70);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00248DB8(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C8C7C);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                // The destination row comes from the buffer's row table.
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(30) + 12)));
                                ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                ctx->SetS32(4, ctx->GetS32(29) + 16);
                                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                                ctx->SetU64(31, 0x1C8CA8);
                                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                                sub_00248B20(ctx, ram);
                                ctx->SetU64(31, 0x1C8CB0);
                                ctx->SetS32(4, ctx->GetS32(29) + 16);
                                sub_00248DB8(ctx, ram);
                                ctx->SetS32(4, ctx->GetS32(29) + 16);
                                ctx->SetU64(31, 0x1C8CBC);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                // The source row comes from the grid's row table.
                                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 12)));
                                ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                ctx->SetS32(4, ctx->GetS32(29) + 16);
                                ctx->SetS32(5, 2);
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(6));
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetS32(3))));
                                ctx->SetU64(31, 0x1C8CE4);
                                // Copies one byte from the grid cell into the buffer cell.
                                Ps2Memory.Write8(ctx, ram, (uint)ctx->GetS32(17), unchecked((byte)ctx->GetU32(2)));
                                sub_00248BE0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C8CF0);
                                ctx->SetS32(5, 2);
                                sub_00248BE0(ctx, ram);
                                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(20) ? 1 : 0));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            } while (ctx->GetU64(2) != ctx->GetU64(0));
                        }
                        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 100)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(21) ? 1 : 0));
                        // The row test is captured before register 2 receives the next row index.
                        moreRows7 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(19) + 1);
                    } while (moreRows7);
                }
                ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 8)));
            }
            // Shift pass for the third grid, with the same rules as the first and byte moves.
            bool noBuffer8 = ctx->GetU64(30) == ctx->GetU64(0);
            ctx->SetS32(21, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 4)));
            if (!noBuffer8)
            {
                bool noRows8 = ctx->GetS64(21) <= 0L;
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noRows8)
                {
                    ctx->SetS32(3, ctx->GetS32(19) + 1);
                    do
                    {
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        bool noColumns8 = ctx->GetS64(20) <= 0L;
                        // The next row index for this pass goes into sp+104.
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 104, unchecked((uint)(int)ctx->GetU32(3)));
                        if (!noColumns8)
                        {
                            do
                            {
                                ctx->SetU64(31, 0x1C8D40);
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                sub_00248DB8(ctx, ram);
                                // sx = x + first shift value.
                                ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(2));
                                ctx->SetU64(31, 0x1C8D4C);
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                bool xBelowZero = ctx->GetS64(16) < 0L;
                                // sy = y + second shift value.
                                ctx->SetS32(6, ctx->GetS32(19) + ctx->GetS32(2));
                                if (!xBelowZero)
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(20) ? 1 : 0));
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                                        goto nextColumn8;
                                    }
                                    bool yBelowZero = ctx->GetS64(6) < 0L;
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(21) ? 1 : 0));
                                    if (!yBelowZero)
                                    {
                                        if (ctx->GetU64(2) == ctx->GetU64(0))
                                        {
                                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                                            goto nextColumn8;
                                        }
                                        // Ring test: column 0 or width - 1, or row 0 or height -
                                        // 1, leads to copyBorder8.
                                        bool xAtFirst = ctx->GetU64(16) == ctx->GetU64(0);
                                        ctx->SetS32(2, ctx->GetS32(20) + -1);
                                        if (!xAtFirst)
                                        {
                                            bool xAtLast = ctx->GetU64(16) == ctx->GetU64(2);
                                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                            if (xAtLast) goto copyBorder8;
                                            bool yAtFirst = ctx->GetU64(6) == ctx->GetU64(0);
                                            ctx->SetS32(2, ctx->GetS32(21) + -1);
                                            if (yAtFirst) goto copyBorder8;
                                            bool yInside = ctx->GetU64(6) != ctx->GetU64(2);
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                            if (yInside) goto copyShifted8;
                                        }
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    // Writes the byte fill into the grid at (sx, sy).
                                    copyBorder8:
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C8DA0);
                                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_00248B20(ctx, ram);
                                        ctx->SetU64(31, 0x1C8DA8);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        sub_00248DB8(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C8DB4);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_00248DC0(ctx, ram);
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 12)));
                                        ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                        // The fill address for this grid is loaded from sp+124,
                                        // which points at sp+68.
                                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 124)));
                                        ctx->SetS32(5, 2);
                                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                        ctx->SetZ32(6, unchecked((uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetS32(4))));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C8DE0);
                                        // Stores the fill byte into the target cell.
                                        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetS32(3), unchecked((byte)ctx->GetU32(6)));
                                        sub_00248BE0(ctx, ram);
                                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                                        goto nextColumn8;
                                    // Interior target: copies the buffer byte at (x, y) into the
                                    // grid at (sx, sy).
                                    copyShifted8:
                                        ctx->SetU64(31, 0x1C8DF0);
                                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_00248B20(ctx, ram);
                                        ctx->SetU64(31, 0x1C8DF8);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        sub_00248DB8(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C8E04);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_00248DC0(ctx, ram);
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 12)));
                                        ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                                        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C8E2C);
                                        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                                        sub_00248B20(ctx, ram);
                                        ctx->SetU64(31, 0x1C8E34);
                                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                                        sub_00248DB8(ctx, ram);
                                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                                        ctx->SetU64(31, 0x1C8E40);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_00248DC0(ctx, ram);
                                        // The source is the buffer, not the grid.
                                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(30) + 12)));
                                        ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                                        ctx->SetS32(5, 2);
                                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(6));
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetS32(3))));
                                        ctx->SetU64(31, 0x1C8E68);
                                        // Writes the copied byte into the grid's target cell.
                                        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetS32(17), unchecked((byte)ctx->GetU32(2)));
                                        sub_00248BE0(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C8E74);
                                        ctx->SetS32(5, 2);
                                        sub_00248BE0(ctx, ram);
                                    }
                                }
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                            nextColumn8:
                                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(20) ? 1 : 0));
                            } while (ctx->GetU64(2) != ctx->GetU64(0));
                        }
                        // The next row comes back from sp+104.
                        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 104)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(21) ? 1 : 0));
                        ctx->SetS32(3, ctx->GetS32(19) + 1);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                }
                // Outside fill for the third grid. Cells whose shifted source is off the grid
                // receive the byte fill. This pass reuses the slot at sp+104.
                bool noRows9 = ctx->GetS64(21) <= 0L;
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noRows9)
                {
                    ctx->SetS32(6, ctx->GetS32(19) + 1);
                    do
                    {
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        bool noColumns9 = ctx->GetS64(20) <= 0L;
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 104, unchecked((uint)(int)ctx->GetU32(6)));
                        if (!noColumns9)
                        {
                            do
                            {
                                ctx->SetU64(31, 0x1C8EB8);
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                sub_00248DB8(ctx, ram);
                                // Source column for this cell.
                                ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(2));
                                ctx->SetU64(31, 0x1C8EC4);
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                bool xBelowZero = ctx->GetS64(16) < 0L;
                                ctx->SetS32(3, ctx->GetS32(19) - ctx->GetS32(2));
                                if (!xBelowZero)
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(20) ? 1 : 0));
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        goto copyOutside9;
                                    }
                                    bool yBelowZero = ctx->GetS64(3) < 0L;
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(21) ? 1 : 0));
                                    // The source row is in range as well, so this cell is skipped.
                                    if (!yBelowZero && ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                                        goto nextColumn9;
                                    }
                                }
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            // Positions the object at sp on (x, y) for the fill.
                            copyOutside9:
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C8EFC);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00248B20(ctx, ram);
                                ctx->SetU64(31, 0x1C8F04);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00248DB8(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C8F10);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 12)));
                                ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                // Register 7 loads the fill address from sp+124.
                                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 124)));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                ctx->SetS32(5, 2);
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                ctx->SetZ32(6, unchecked((uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetS32(7))));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetU64(31, 0x1C8F3C);
                                // Writes the zero byte into the cell.
                                Ps2Memory.Write8(ctx, ram, (uint)ctx->GetS32(3), unchecked((byte)ctx->GetU32(6)));
                                sub_00248BE0(ctx, ram);
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                            nextColumn9:
                                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(20) ? 1 : 0));
                            } while (ctx->GetU64(2) != ctx->GetU64(0));
                        }
                        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 104)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(21) ? 1 : 0));
                        ctx->SetS32(6, ctx->GetS32(19) + 1);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                }
                // sub_002521E0 is called with this group's buffer and 3.
                bool noBuffer9 = ctx->GetU64(30) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                if (!noBuffer9)
                {
                    ctx->SetU64(31, 0x1C8F6C);
                    ctx->SetS32(5, 3);
                    sub_002521E0(ctx, ram);
                }
            }
            // sub_0047C480 is called twice with sp, 0 and 8 on the frame's lowest eight bytes,
            // which the fourth group reads as its fill value. This happens only after the first
            // three groups, because they pass sp to their position calls.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1C8F7C);
            ctx->SetS32(6, 8);
            sub_0047C480(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, 8);
            ctx->SetU64(31, 0x1C8F8C);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0047C480(ctx, ram);
            // Fourth group: the grid at object offset 36, with 8-byte elements.
            ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 72)));
            ctx->SetS32(4, 24);
            ctx->SetS32(22, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(8) + 36)));
            // sp+76 receives the address sp itself, so the fill code can load a fill pointer from
            // the frame as the other groups do.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 76, unchecked((uint)(int)ctx->GetU32(29)));
            ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 8)));
            ctx->SetU64(31, 0x1C8FA8);
            ctx->SetS32(21, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 4)));
            sub_003C03B0(ctx, ram);
            ctx->SetS32(9, 0x4B0000);
            // This group's buffer goes into register 30.
            ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            // The position objects for this group live at sp+32 and sp+48. This leaves the fill
            // bytes at sp untouched by the calls.
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            ctx->SetU64(31, 0x1C8FBC);
            ctx->SetS32(5, ctx->GetS32(9) + 27624);
            sub_00261070(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
            // Element size 8, matching the 8-byte moves below.
            ctx->SetS32(5, 8);
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1C8FD4);
            ctx->SetS32(8, ctx->GetS32(29) + 32);
            sub_00252140(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            ctx->SetU64(31, 0x1C8FE0);
            ctx->SetS32(5, 2);
            sub_00261160(ctx, ram);
            // No buffer: only the width is re-read, and all loops for this grid are skipped.
            if (ctx->GetU64(30) == ctx->GetU64(0))
            {
                ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 8)));
            }
            else
            {
                // Copy loop for the fourth grid. The next row is kept at sp+108.
                bool noRows10 = ctx->GetS64(21) <= 0L;
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noRows10)
                {
                    ctx->SetS32(2, ctx->GetS32(19) + 1);
                    bool moreRows10;
                    do
                    {
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        bool noColumns10 = ctx->GetS64(20) <= 0L;
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 108, unchecked((uint)(int)ctx->GetU32(2)));
                        if (!noColumns10)
                        {
                            // Register 4 is set to the object at sp+32 once before the first
                            // column.
                            ctx->SetS32(4, ctx->GetS32(29) + 32);
                            do
                            {
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C9018);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00248B20(ctx, ram);
                                ctx->SetU64(31, 0x1C9020);
                                ctx->SetS32(4, ctx->GetS32(29) + 32);
                                sub_00248DB8(ctx, ram);
                                ctx->SetS32(4, ctx->GetS32(29) + 32);
                                ctx->SetU64(31, 0x1C902C);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                // The destination row comes from the buffer's table.
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(30) + 12)));
                                ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                // The element index is multiplied by 8 for 8-byte cells. Example:
                                // index 3 lands 24 bytes into the row.
                                ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 3)));
                                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                // The second position object, at sp+48, is aimed at the source
                                // cell in the grid.
                                ctx->SetS32(4, ctx->GetS32(29) + 48);
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                                ctx->SetU64(31, 0x1C905C);
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                                sub_00248B20(ctx, ram);
                                ctx->SetU64(31, 0x1C9064);
                                ctx->SetS32(4, ctx->GetS32(29) + 48);
                                sub_00248DB8(ctx, ram);
                                ctx->SetS32(4, ctx->GetS32(29) + 48);
                                ctx->SetU64(31, 0x1C9070);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                // The source row comes from the grid's table.
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 12)));
                                ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 3)));
                                ctx->SetS32(4, ctx->GetS32(29) + 48);
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                ctx->SetS32(5, 2);
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                // The left/right load pair fills register 6 with the eight bytes
                                // of the source element without needing 8-byte alignment, and the
                                // store pair writes them into the buffer element the same way.
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)ctx->GetS32(3) + 7);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)ctx->GetS32(3));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)ctx->GetS32(17) + 7);
                                ctx->SetU64(31, 0x1C90A4);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)ctx->GetS32(17));
                                // sub_00248BE0 is called with 2 on the object at sp+48, then on
                                // the object at sp+32.
                                sub_00248BE0(ctx, ram);
                                ctx->SetS32(4, ctx->GetS32(29) + 32);
                                ctx->SetU64(31, 0x1C90B0);
                                ctx->SetS32(5, 2);
                                sub_00248BE0(ctx, ram);
                                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(20) ? 1 : 0));
                                ctx->SetS32(4, ctx->GetS32(29) + 32);
                            } while (ctx->GetU64(2) != ctx->GetU64(0));
                        }
                        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 108)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(21) ? 1 : 0));
                        // The row test is captured before register 2 receives the next row index.
                        moreRows10 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(19) + 1);
                    } while (moreRows10);
                }
                ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 8)));
            }
            // Shift pass for the fourth grid, moving 8-byte elements under the same ring and range
            // rules. It is skipped without a buffer.
            bool noBuffer11 = ctx->GetU64(30) == ctx->GetU64(0);
            ctx->SetS32(21, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 4)));
            if (!noBuffer11)
            {
                bool noRows11 = ctx->GetS64(21) <= 0L;
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noRows11)
                {
                    ctx->SetS32(2, ctx->GetS32(19) + 1);
                    bool moreRows11;
                    do
                    {
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        bool noColumns11 = ctx->GetS64(20) <= 0L;
                        // The next row index for this pass goes into sp+112.
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 112, unchecked((uint)(int)ctx->GetU32(2)));
                        if (!noColumns11)
                        {
                            do
                            {
                                ctx->SetU64(31, 0x1C9100);
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                sub_00248DB8(ctx, ram);
                                // sx = x + first shift value.
                                ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(2));
                                ctx->SetU64(31, 0x1C910C);
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                bool xBelowZero = ctx->GetS64(16) < 0L;
                                // sy = y + second shift value.
                                ctx->SetS32(6, ctx->GetS32(19) + ctx->GetS32(2));
                                if (!xBelowZero)
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(20) ? 1 : 0));
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                                        goto nextColumn11;
                                    }
                                    bool yBelowZero = ctx->GetS64(6) < 0L;
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(21) ? 1 : 0));
                                    if (!yBelowZero)
                                    {
                                        if (ctx->GetU64(2) == ctx->GetU64(0))
                                        {
                                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                                            goto nextColumn11;
                                        }
                                        // Ring test: column 0 or width - 1, or row 0 or height -
                                        // 1, goes to copyBorder11.
                                        bool xAtFirst = ctx->GetU64(16) == ctx->GetU64(0);
                                        ctx->SetS32(2, ctx->GetS32(20) + -1);
                                        if (!xAtFirst)
                                        {
                                            bool xAtLast = ctx->GetU64(16) == ctx->GetU64(2);
                                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                            if (xAtLast) goto copyBorder11;
                                            bool yAtFirst = ctx->GetU64(6) == ctx->GetU64(0);
                                            ctx->SetS32(2, ctx->GetS32(21) + -1);
                                            if (yAtFirst) goto copyBorder11;
                                            bool yInside = ctx->GetU64(6) != ctx->GetU64(2);
                                            // Interior targets use the object at sp+32, set here
                                            // before the jump.
                                            ctx->SetS32(4, ctx->GetS32(29) + 32);
                                            if (yInside) goto copyShifted11;
                                        }
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    // Border target: the fourth argument is cleared and the object
                                    // at sp+32 is positioned on (sx, sy).
                                    copyBorder11:
                                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C9160);
                                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                                        sub_00248B20(ctx, ram);
                                        ctx->SetU64(31, 0x1C9168);
                                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                                        sub_00248DB8(ctx, ram);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C9174);
                                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                                        sub_00248DC0(ctx, ram);
                                        // The destination row comes from the grid's own table.
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 12)));
                                        ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                        ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 3)));
                                        // The fill pointer at sp+76 is sp itself, so register 7
                                        // receives the eight bytes at sp, which were zeroed before
                                        // this group.
                                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 76)));
                                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                        ctx->SetS32(5, 2);
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                        // Copies the eight fill bytes into the target element
                                        // through unaligned load/store pairs.
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)ctx->GetS32(6) + 7);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)ctx->GetS32(6));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)ctx->GetS32(3) + 7);
                                        ctx->SetU64(31, 0x1C91AC);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)ctx->GetS32(3));
                                        sub_00248BE0(ctx, ram);
                                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                                        goto nextColumn11;
                                    // Interior target: copies the buffer's 8-byte element at (x,
                                    // y) into the grid at (sx, sy).
                                    copyShifted11:
                                        ctx->SetU64(31, 0x1C91BC);
                                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_00248B20(ctx, ram);
                                        ctx->SetU64(31, 0x1C91C4);
                                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                                        sub_00248DB8(ctx, ram);
                                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                                        ctx->SetU64(31, 0x1C91D0);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_00248DC0(ctx, ram);
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 12)));
                                        ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                        ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 3)));
                                        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                        // The object at sp+48 is positioned on the source cell (x,
                                        // y).
                                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x1C91FC);
                                        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                                        sub_00248B20(ctx, ram);
                                        ctx->SetU64(31, 0x1C9204);
                                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                                        sub_00248DB8(ctx, ram);
                                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                                        ctx->SetU64(31, 0x1C9210);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_00248DC0(ctx, ram);
                                        // The source row comes from the buffer (register 30).
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(30) + 12)));
                                        ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                        ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 3)));
                                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                        ctx->SetS32(5, 2);
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                        // Moves eight bytes from the buffer element to the grid
                                        // element.
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)ctx->GetS32(3) + 7);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)ctx->GetS32(3));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)ctx->GetS32(17) + 7);
                                        ctx->SetU64(31, 0x1C9244);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)ctx->GetS32(17));
                                        sub_00248BE0(ctx, ram);
                                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                                        ctx->SetU64(31, 0x1C9250);
                                        ctx->SetS32(5, 2);
                                        sub_00248BE0(ctx, ram);
                                    }
                                }
                                // Common increment for skipped cells and after copyShifted11.
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                            nextColumn11:
                                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(20) ? 1 : 0));
                            } while (ctx->GetU64(2) != ctx->GetU64(0));
                        }
                        // The next row comes back from sp+112.
                        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 112)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(21) ? 1 : 0));
                        moreRows11 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(19) + 1);
                    } while (moreRows11);
                }
                // Outside fill for the fourth grid. Cells whose source (x - first, y - second) is
                // off the grid receive the 8-byte fill; this pass reuses sp+112.
                bool noRows12 = ctx->GetS64(21) <= 0L;
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noRows12)
                {
                    ctx->SetS32(2, ctx->GetS32(19) + 1);
                    bool moreRows12;
                    do
                    {
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        bool noColumns12 = ctx->GetS64(20) <= 0L;
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 112, unchecked((uint)(int)ctx->GetU32(2)));
                        if (!noColumns12)
                        {
                            do
                            {
                                ctx->SetU64(31, 0x1C9298);
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                sub_00248DB8(ctx, ram);
                                // Source column for this cell.
                                ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(2));
                                ctx->SetU64(31, 0x1C92A4);
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                bool xBelowZero = ctx->GetS64(16) < 0L;
                                // Source row for this cell.
                                ctx->SetS32(3, ctx->GetS32(19) - ctx->GetS32(2));
                                if (!xBelowZero)
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(20) ? 1 : 0));
                                    // The fourth argument is cleared before the branches, so every
                                    // path into the fill carries 0. A column at or past the width
                                    // jumps to setScratch12; a negative row jumps to copyOutside12
                                    // with register 4 already set.
                                    bool xOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (xOutOfRange) goto setScratch12;
                                    if (ctx->GetS64(3) < 0L)
                                    {
                                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                                        goto copyOutside12;
                                    }
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(21) ? 1 : 0));
                                    // An in-range source row means the shift pass covered this
                                    // cell, so it is skipped.
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                                        goto nextColumn12;
                                    }
                                }
                                // Reached for a negative column or for a row at or past the
                                // height.
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            setScratch12:
                                ctx->SetS32(4, ctx->GetS32(29) + 32);
                            // Positions the object at sp+32 on the cell (x, y) itself.
                            copyOutside12:
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C92E0);
                                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                sub_00248B20(ctx, ram);
                                ctx->SetU64(31, 0x1C92E8);
                                ctx->SetS32(4, ctx->GetS32(29) + 32);
                                sub_00248DB8(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C92F4);
                                ctx->SetS32(4, ctx->GetS32(29) + 32);
                                sub_00248DC0(ctx, ram);
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(22) + 12)));
                                ctx->SetS32(16, unchecked((int)(ctx->GetU32(16) << 2)));
                                ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 3)));
                                // The fill pointer from sp+76 is sp, the eight zeroed bytes.
                                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 76)));
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                ctx->SetS32(4, ctx->GetS32(29) + 32);
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                                ctx->SetS32(5, 2);
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                // Writes those eight bytes into the grid cell.
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)ctx->GetS32(6) + 7);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)ctx->GetS32(6));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)ctx->GetS32(3) + 7);
                                ctx->SetU64(31, 0x1C932C);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)ctx->GetS32(3));
                                sub_00248BE0(ctx, ram);
                                ctx->SetS32(18, ctx->GetS32(18) + 1);
                            nextColumn12:
                                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(20) ? 1 : 0));
                            } while (ctx->GetU64(2) != ctx->GetU64(0));
                        }
                        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 112)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(21) ? 1 : 0));
                        moreRows12 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(19) + 1);
                    } while (moreRows12);
                }
                // sub_002521E0 is called with this group's buffer and 3.
                bool noBuffer12 = ctx->GetU64(30) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                if (!noBuffer12)
                {
                    ctx->SetU64(31, 0x1C935C);
                    ctx->SetS32(5, 3);
                    sub_002521E0(ctx, ram);
                }
            }
            // Border flag pass over the fourth grid. For each column index i, from 0 while i is
            // below the count at object offset 20, element i of rows 0, 1, M - 1 and M - 2 is
            // handled, where M is the count at object offset 16. A count of zero or less skips the
            // pass.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 72)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 20)));
            bool noEdgeEntries = ctx->GetS64(2) <= 0L;
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noEdgeEntries)
            {
                // Register 4 holds the object pointer on entry to each iteration.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 72)));
                do
                {
                    // Register 16 is i * 8, the byte offset of element i within a row. Example: i
                    // = 3 gives 24.
                    ctx->SetS32(16, unchecked((int)(ctx->GetU32(17) << 3)));
                    ctx->SetS32(6, 8);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 36)));
                    // i is incremented before the loop test, which compares the new value with the
                    // count at offset 20.
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 12)));
                    // Row 0's pointer, the first entry of the fourth grid's row table.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3))));
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(16));
                    ctx->SetU64(31, 0x1C9398);
                    // The row pointer is also stored into the word at sp. The fill bytes there are
                    // only read earlier in the pass, and they are zeroed again before the fourth
                    // group of any later pass.
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29), unchecked((uint)(int)ctx->GetU32(2)));
                    // sub_0047C480 is called on element i of row 0 with 0 and 8, the same
                    // arguments used on the fill bytes at sp.
                    sub_0047C480(ctx, ram);
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 72)));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 72)));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 36)));
                    ctx->SetS32(6, 8);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 12)));
                    // Row 1's pointer, the table entry at +4.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 4)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29), unchecked((uint)(int)ctx->GetU32(3)));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                    ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetS32(3))));
                    // Clears bit 0 of the first byte of element i in row 1. Example: 0x07 becomes
                    // 0x06.
                    ctx->SetU64(2, ctx->GetU64(2) & 0xFEUL);
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetS32(3), unchecked((byte)ctx->GetU32(2)));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(7) + 36)));
                    // The count at offset 16 minus 1, times 4, selects the last row's table entry.
                    // Example: M = 5 gives (5 - 1) * 4 = 16 bytes into the table.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(7) + 16)));
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 12)));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2))));
                    ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(16));
                    ctx->SetU64(31, 0x1C93F0);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29), unchecked((uint)(int)ctx->GetU32(3)));
                    // sub_0047C480 is called with 0 and 8 on element i of the last row.
                    sub_0047C480(ctx, ram);
                    ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 72)));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(8) + 36)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(8) + 16)));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 12)));
                    // M - 2 selects the row before the last. Example: M = 5 gives row 3, at table
                    // offset 12.
                    ctx->SetS32(2, ctx->GetS32(2) + -2);
                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 2)));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2))));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29), unchecked((uint)(int)ctx->GetU32(4)));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(16));
                    ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetS32(4))));
                    // Clears bit 2 of the first byte of element i in that row. Example: 0x07
                    // becomes 0x03.
                    ctx->SetU64(2, ctx->GetU64(2) & 0xFBUL);
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetS32(4), unchecked((byte)ctx->GetU32(2)));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(8) + 20)));
                    // The loop runs while i is below the count at offset 20, read fresh on each
                    // iteration; register 4 gets the object back for the next iteration.
                    ctx->SetU64(3, (ulong)(ctx->GetS64(17) < ctx->GetS64(3) ? 1 : 0));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 72)));
                } while (ctx->GetU64(3) != ctx->GetU64(0));
            }
            // Side flag pass. j runs from 1 while j is below M (offset 16), handling the first two
            // and last two elements of row j. An M of 1 or less skips it. Example: M = 4 handles
            // rows 1, 2 and 3.
            ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 72)));
            ctx->SetS32(17, 1);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(9) + 16)));
            ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0));
            bool noSideEntries = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 16 is loaded with the saved pass counter, so the exit test works when this
            // pass is skipped. Inside the pass register 16 is reused, and it is reloaded
            // afterwards.
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 80)));
            if (!noSideEntries)
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 72)));
                bool moreSideEntries;
                do
                {
                    // j * 4 selects row j's entry in the row table.
                    ctx->SetS32(16, unchecked((int)(ctx->GetU32(17) << 2)));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(6, 8);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 36)));
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 12)));
                    ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                    // Row j's pointer. Element 0 of that row receives the sub_0047C480 call with 0
                    // and 8.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3))));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x1C947C);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29), unchecked((uint)(int)ctx->GetU32(2)));
                    sub_0047C480(ctx, ram);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 72)));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(6, 8);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 36)));
                    ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 12)));
                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2))));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29), unchecked((uint)(int)ctx->GetU32(3)));
                    // Byte 8 of row j is the first byte of element 1, given 8-byte elements.
                    ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(int)ctx->GetU32(3) + 8U))));
                    // Clears bit 1 of that byte. Example: 0x07 becomes 0x05.
                    ctx->SetU64(2, ctx->GetU64(2) & 0xFDUL);
                    Ps2Memory.Write8(ctx, ram, unchecked((uint)(int)ctx->GetU32(3) + 8U), unchecked((byte)ctx->GetU32(2)));
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 36)));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(8) + 20)));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(7) + 12)));
                    // (N - 1) * 8 is the offset of the last element, where N is the count at
                    // object offset 20. Example: N = 6 gives 40.
                    ctx->SetS32(4, ctx->GetS32(4) + -1);
                    ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                    ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) << 3)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3))));
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetU64(31, 0x1C94D4);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29), unchecked((uint)(int)ctx->GetU32(2)));
                    // sub_0047C480 is called with 0 and 8 on the last element of row j.
                    sub_0047C480(ctx, ram);
                    ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 72)));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(9) + 36)));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(9) + 20)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 12)));
                    // (N - 2) * 8 reaches the next-to-last element. Example: N = 6 gives 32.
                    ctx->SetS32(3, ctx->GetS32(3) + -2);
                    // Register 16 is reused to address row j's table entry, which is why the pass
                    // counter has to be reloaded after this loop.
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 3)));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16))));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29), unchecked((uint)(int)ctx->GetU32(4)));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                    ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetS32(4))));
                    // Clears bit 3 of the first byte of that element. Example: 0x0F becomes 0x07.
                    ctx->SetU64(2, ctx->GetU64(2) & 0xF7UL);
                    Ps2Memory.Write8(ctx, ram, (uint)ctx->GetS32(4), unchecked((byte)ctx->GetU32(2)));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(9) + 16)));
                    ctx->SetU64(3, (ulong)(ctx->GetS64(17) < ctx->GetS64(3) ? 1 : 0));
                    // The loop test is captured before register 3 is reloaded with the object for
                    // the next iteration.
                    moreSideEntries = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 72)));
                } while (moreSideEntries);
                // Register 16 was overwritten with table addresses in this loop, so the pass
                // counter is reloaded from sp+80 for the exit test.
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 80)));
            }
            // Exits once the counter read from sp+80 is positive.
            if (ctx->GetS64(16) > 0L) break;
            // Resets the byte fill at sp+64 to zero before another pass, matching its state before
            // the first pass; the other fill values are zeroed again at the start of their own
            // groups.
            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetS32(29) + 64, unchecked((byte)ctx->GetU32(0)));
        }
        // After the grids, sub_0024C0E8 receives the global word at 0x510000 - 22860. The early
        // exit for a zero shift skips this call.
        ctx->SetS32(2, 0x510000);
        ctx->SetU64(31, 0x1C9530);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + -22860))));
        sub_0024C0E8(ctx, ram);
    // Both the normal path and the zero-shift exit restore every saved register from the slots
    // written at entry.
    restoreAndReturn:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 272));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 256));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 240));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 224));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 208));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 192));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 176));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 160));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 144));
        // The return address is restored before the frame is released, since its slot lies inside
        // the frame.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 128));
        // Releases the 288-byte frame, giving register 29 back its value from entry.
        ctx->SetS32(29, ctx->GetS32(29) + 288);
        // Control leaves through the dispatcher, using the restored return address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
