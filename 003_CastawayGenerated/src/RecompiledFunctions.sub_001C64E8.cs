/*
 * Walks a grid whose row and column counts sit at +16 and +20 of the object passed in register 4.
 * Two growable runs of 3-byte items, at sp+0 and sp+32, serve as a work stack and a collection.
 * Each pass clears its grids and marks their borders, then seeds the stack from flagged interior
 * cells of a 16-bit grid. It rewrites popped cells, pushes qualifying neighbours, and gives each
 * non-empty collection to sub_001B9188 with the counter in register 30. A second walk, started
 * from an item built from 1 and 1, then ORs 6 into each byte cell it reaches.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.CompilerServices;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_001C64E8 @ 0x001c64e8
    public static unsafe void sub_001C64E8(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports that it has handled entry at this address, the
        // method returns before the stack pointer moves or any register is saved, so nothing has
        // to be undone on that path.
        if (RuntimeDispatcher.CheckEntry(0x001C64E8u, ctx, ram)) return;
        // Register 29 serves as the stack pointer, and lowering it by 528 opens the frame. Layout
        // used below: sp+0/4/8 and sp+32/36/40 are the start, end and limit words of two runs.
        // sp+48 to sp+279 hold scratch items and copies, sp+280 to sp+364 hold loop state, and
        // sp+368 to sp+527 hold the saved registers. The matching +528 is applied just before
        // OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -528);
        // The first argument is parked at sp+292 because register 4 is rewritten before almost
        // every call. Every later use of the grid object reloads it from this slot, and the second
        // argument goes to sp+296 a few lines down for the same reason.
        Write32(ctx, ram, ctx->GetU32(29) + 292U, ctx->GetU32(4));
        // Registers 16 to 23 and 30 are saved as full 128-bit values, and register 31 as 64 bits,
        // because this method keeps loop variables and counters in all of them across calls. Each
        // save has a matching Read128 or Read64 with the same offset at the end, so a newly used
        // register must be added to both lists.
        Write128(ctx, ram, ctx->GetU32(29) + 496U, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 480U, ctx->GetVec(18));
        Write32(ctx, ram, ctx->GetU32(29) + 296U, ctx->GetU32(5));
        // Register 18 starts at 1 and is stored into sp+308 below. Both are replaced by the second
        // argument only when that argument is nonzero, so a zero argument leaves the pass bound at
        // 1.
        ctx->SetS32(18, 1);
        Write128(ctx, ram, ctx->GetU32(29) + 512U, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 464U, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 448U, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 432U, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 416U, ctx->GetVec(22));
        Write128(ctx, ram, ctx->GetU32(29) + 400U, ctx->GetVec(23));
        Write128(ctx, ram, ctx->GetU32(29) + 384U, ctx->GetVec(30));
        Write64(ctx, ram, ctx->GetU32(29) + 368U, ctx->GetU64(31));
        // Reads the first argument back from its slot and takes the counts at +16 and +20 of that
        // object, called rows and columns here. Their product, for example 35 for 5 rows and 7
        // columns, becomes the size passed with sp to sub_00175138, so the run at sp+0 is prepared
        // for one item per cell.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 16U));
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(3) + 20U));
        // Register 0 always reads as zero, so adding it is a plain register copy and storing it
        // writes zero. Register 4 is set to sp here as the first argument of sub_00175138.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // The words at sp+0, sp+4 and sp+8 are zeroed before sub_00175138 sees them. The rest of
        // the method treats them as the start, end and limit of a run of 3-byte items. Pushes
        // compare end with limit, pops move end back by 3, and the run is empty when end minus
        // start is zero.
        Write32(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU32(0));
        {
            // Signed 32-by-32 multiply. The full 64-bit product is split, with LO taking the low
            // 32 bits and HI the high 32, each sign-extended. Only LO is used, so the count wraps
            // for very large grids: 300 rows by 400 columns give LO 120000, while 65536 by 65536
            // give LO 0.
            long mul_result = ((long)ctx->GetS32(2) * (long)ctx->GetS32(5));
            ctx->LO = (ulong)(int)mul_result;
            ctx->HI = (ulong)(int)(mul_result >> 32);
        }
        // sp+308 receives register 18, still 1 here. It is the pass bound that the pass-loop test
        // compares with sp+312, and the second argument may overwrite it below.
        Write32(ctx, ram, ctx->GetU32(29) + 308U, ctx->GetU32(18));
        Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(0));
        ctx->SetU64(5, ctx->LO);
        // Before each call, register 31 is loaded with the address that follows the call site.
        // Callees and RuntimeDispatcher.OnReturn read this register as a return address. In C#
        // each call simply returns to the next statement, so these constants do not steer control
        // flow here.
        ctx->SetU64(31, 0x001c654cu);
        Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(0));
        sub_00175138(ctx, ram);
        // Repeats the same setup for the second run at sp+32/36/40, again sized by rows times
        // columns read from the first argument. Register 4 points at sp+32 and its three words are
        // zeroed before sub_00175138 runs. This run collects items during the labelling walk and
        // is emptied before each new seed.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 16U));
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(3) + 20U));
        Write32(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU32(0));
        {
            long mul_result = ((long)ctx->GetS32(2) * (long)ctx->GetS32(5));
            ctx->LO = (ulong)(int)mul_result;
            ctx->HI = (ulong)(int)(mul_result >> 32);
        }
        Write32(ctx, ram, ctx->GetU32(29) + 36U, ctx->GetU32(0));
        ctx->SetU64(5, ctx->LO);
        ctx->SetU64(31, 0x001c6574u);
        Write32(ctx, ram, ctx->GetU32(29) + 40U, ctx->GetU32(0));
        sub_00175138(ctx, ram);
        // Registers 3 and 2 receive the fixed bases 4784128 and 5308416, then the words at
        // base+9172 and base+20136 are read. The first word is a pointer kept in sp+304 and passed
        // to several calls below. The second is a pointer whose word at +28 is loaded into
        // register 17 for sub_00196A80.
        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(3) + 9172U));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 20136U));
        Write32(ctx, ram, ctx->GetU32(29) + 304U, ctx->GetU32(3));
        // Selects the pass bound: a nonzero second argument replaces both sp+308 and register 18.
        // With an argument of 3 both become 3, and with 0 both keep the 1 set earlier. Register 18
        // is copied into sp+312 further down, so the two slots start out equal.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 296U));
        var v1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(4) + 28U));
        if (!v1)
        {
            Write32(ctx, ram, ctx->GetU32(29) + 308U, ctx->GetU32(2));
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // sub_001E5A58 prepares the scratch area at sp+48. Then sub_001E5630 fills sp+64 from the
        // word at +8 of the sp+304 object, and that first word is copied into sp+48. From here
        // sp+48 is the moving position, and sp+64 is rebuilt as the stop value on every test.
        ctx->SetU64(31, 0x001c65a4u);
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        sub_001E5A58(ctx, ram);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 304U));
        ctx->SetS32(4, ctx->GetS32(29) + 64);
        ctx->SetU64(31, 0x001c65b4u);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(3) + 8U));
        sub_001E5630(ctx, ram);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 64U));
        Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU32(3));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 304U));
        // Register 16 keeps the sp+304 object plus 4, the source of the stop value. sp+352 and
        // sp+356 keep that object plus 28 and plus 32. These two addresses are reused much later
        // as the structure searched by sub_001E5B68 and as the argument of sub_001E5B08, whose
        // result is compared with the search result.
        ctx->SetS32(16, ctx->GetS32(4) + 4);
        ctx->SetS32(5, ctx->GetS32(4) + 28);
        ctx->SetS32(6, ctx->GetS32(4) + 32);
        Write32(ctx, ram, ctx->GetU32(29) + 352U, ctx->GetU32(5));
        // The condition is a constant true, so this jump is always taken and the loop begins at
        // its test. When the start and stop values already match, the body never runs.
        var v2 = 0x00000001L != 0;
        Write32(ctx, ram, ctx->GetU32(29) + 356U, ctx->GetU32(6));
        if (v2) goto L_001c6600;
        // Body of the position loop. sub_001E5688 yields an item for the sp+48 position, and
        // register 4 becomes the word at +4 of that item. sub_001B9DC8 is called on it only when
        // its word at +60 is nonzero, and sub_001E5A68 then moves sp+48 forward.
        L_001c65d4:
        ctx->SetU64(31, 0x001c65e0u);
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        sub_001E5688(ctx, ram);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4U));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 60U));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x001c65f8u);
            sub_001B9DC8(ctx, ram);
        }
        ctx->SetU64(31, 0x001c6600u);
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        sub_001E5A68(ctx, ram);
        // Loop test: sub_001E5630 rebuilds the stop value in sp+64 from register 16 on every pass.
        // The loop repeats while the first words of sp+48 and sp+64 differ. Register 7 is loaded
        // from sp+352 here for use after the loop.
        L_001c6600:
        ctx->SetS32(4, ctx->GetS32(29) + 64);
        ctx->SetU64(31, 0x001c660cu);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E5630(ctx, ram);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 64U));
        var v3 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 352U));
        if (v3) goto L_001c65d4;
        // sub_001E59E0 receives object+28 and the word at object+40, which is read before the
        // writes below clear +40, so this order must be kept. Register 18 is copied into sp+312 in
        // the same step.
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(7) + 12U));
        ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c662cu);
        // sp+312 receives the pass bound. It becomes the pass index, passed as the fourth argument
        // of nearly every sub_00248B20 call in both walks, and it grows by one at the end of each
        // pass.
        Write32(ctx, ram, ctx->GetU32(29) + 312U, ctx->GetU32(18));
        sub_001E59E0(ctx, ram);
        // Resets the structure at object+28. The words at object+32 and object+36 are both pointed
        // at object+32, and object+40, the byte at object+44 and object+48 are set to zero.
        ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 356U));
        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 352U));
        Write32(ctx, ram, ctx->GetU32(8) + 4U, ctx->GetU32(9));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 304U));
        Write32(ctx, ram, ctx->GetU32(8) + 8U, ctx->GetU32(9));
        Write32(ctx, ram, ctx->GetU32(8) + 12U, ctx->GetU32(0));
        Write8(ctx, ram, ctx->GetU32(8) + 16U, (byte)ctx->GetU32(0));
        ctx->SetU64(31, 0x001c6650u);
        Write32(ctx, ram, ctx->GetU32(8) + 20U, ctx->GetU32(0));
        // sub_001B96F0 runs on the sp+304 object after its structure at +28 is reset. Then
        // sub_00196A80 runs on the pointer held in register 17, with zero as its second argument.
        sub_001B96F0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001c665cu);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00196A80(ctx, ram);
        // The pass loop is entered only when sp+308 is not below sp+312. Both start with the same
        // value, so the first pass runs, and at its end sp+312 becomes its old value plus one.
        // With a bound of 1, pass one runs, sp+312 becomes 2, and the test 1 >= 2 ends the loop.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 308U));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 312U));
        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(4)) ? 1UL : 0UL);
        var v4 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 296U));
        if (!v4)
        {
            // Register 2 carries the end word of the first run into the loop head. It is reloaded
            // from sp+4 at the bottom of each pass for the next one.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
            bool v5;
            do
            {
                // Register 30 is reset to zero at the start of each pass. It is the counter
                // written into cells and given to sub_001B9188, sub_001B9270 and sub_001B9AD8.
                // Register 18 is pointed at sp, so the end word can be read and written as its +4
                // field.
                ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(18, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29) + 0U));
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 312U));
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(29) + 48);
                ctx->SetS32(22, ctx->GetS32(29) + 280);
                // sp+360 receives the pass index plus one and is copied into sp+312 at the bottom
                // of the pass. sp+336 keeps the address sp+48 for the second walk. Register 22
                // keeps sp+280, where the 249 mask is stored.
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                // Empties the first run without freeing it. Register 19 holds end minus start, and
                // sub_00248BE0 is called with 2 on each 3-byte slot. With start 1000 and end 1009,
                // slots 1000, 1003 and 1006 are visited.
                ctx->SetS32(19, ctx->GetS32(17) - ctx->GetS32(16));
                ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(17)) ? 1UL : 0UL);
                Write32(ctx, ram, ctx->GetU32(29) + 336U, ctx->GetU32(5));
                var v6 = ctx->GetU64(2) == ctx->GetU64(0);
                Write32(ctx, ram, ctx->GetU32(29) + 360U, ctx->GetU32(6));
                if (!v6)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    while (true)
                    {
                        ctx->SetU64(31, 0x001c66b8u);
                        ctx->SetS32(5, 2);
                        sub_00248BE0(ctx, ram);
                        // Advances by the item size of 3 and compares unsigned, so the slot loop
                        // stops as soon as the pointer reaches or passes the end.
                        ctx->SetS32(16, ctx->GetS32(16) + 3);
                        ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(17)) ? 1UL : 0UL);
                        var v7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!v7) break;
                    }
                }
                // Loads the three grid objects from the first argument: +32 goes to sp+316 (byte
                // cells), +28 to register 23 (16-bit cells) and +36 to sp+320 (8-byte cells). In
                // each grid the word at +12 is a table of row pointers, indexed by the row number
                // times 4.
                ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                ctx->SetU64(3, ctx->GetU64(0) | 65535UL);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4U));
                ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(7) + 32U));
                ctx->SetS32(23, (int)Read32(ctx, ram, ctx->GetU32(7) + 28U));
                // Subtracting the distance in register 19 from the end word, read through register
                // 18 (which points at sp), sets end back to start. The storage stays allocated and
                // the limit at sp+8 is unchanged. With the earlier numbers, end goes from 1009
                // back to 1000.
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19));
                Write32(ctx, ram, ctx->GetU32(29) + 316U, ctx->GetU32(8));
                Write32(ctx, ram, ctx->GetU32(18) + 4U, ctx->GetU32(2));
                // Stores 0xFFFF as a halfword at sp+48. The fill loop below reads it back on each
                // step and writes it into the 16-bit cells.
                Write16(ctx, ram, ctx->GetU32(29) + 48U, (ushort)ctx->GetU32(3));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(23) + 4U));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(23) + 8U));
                ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(7) + 36U));
                {
                    // The cell count of the 16-bit grid is the product of its words at +4 and +8,
                    // and register 3 counts down from that product minus one. With 4 and 3 the
                    // product is 12, so the loop runs with 11 down to 0 and writes 12 halfwords.
                    long mul_result = ((long)ctx->GetS32(2) * (long)ctx->GetS32(3));
                    ctx->LO = (ulong)(int)mul_result;
                    ctx->HI = (ulong)(int)(mul_result >> 32);
                }
                ctx->SetS32(2, (int)ctx->LO);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(23) + 12U));
                Write32(ctx, ram, ctx->GetU32(29) + 320U, ctx->GetU32(9));
                ctx->SetS32(3, ctx->GetS32(2) + -1);
                // A negative counter, which occurs when the product is zero, skips the fill.
                // Otherwise the halfwords are written as one contiguous block that starts at the
                // row pointer stored first in the table at +12 and moves 2 bytes per step.
                var v8 = ctx->GetS64(3) < 0L;
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4) + 0U));
                if (!v8)
                {
                    while (true)
                    {
                        ctx->SetZ32(2, (uint)Read16(ctx, ram, ctx->GetU32(29) + 48U));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        Write16(ctx, ram, ctx->GetU32(4) + 0U, (ushort)ctx->GetU32(2));
                        var v9 = ctx->GetS64(3) >= 0L;
                        ctx->SetS32(4, ctx->GetS32(4) + 2);
                        if (!v9) break;
                    }
                }
                // The mask 249 keeps every bit except those worth 2 and 4. It is stored at sp+280
                // and read through register 22 for each cell, so a cell byte of 0x07 becomes 0x01.
                // This removes the marks that the second walk sets with 6 later in the pass.
                ctx->SetS32(2, 249);
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                Write8(ctx, ram, ctx->GetU32(29) + 280U, (byte)ctx->GetU32(2));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                // Bounds for the clearing nest come from the byte grid itself: register 21 takes
                // its word at +4 and register 19 its word at +8. When the first is zero or
                // negative, nothing is cleared. When only the second is, the outer counter still
                // runs over its range without touching cells.
                ctx->SetS32(21, (int)Read32(ctx, ram, ctx->GetU32(2) + 4U));
                var v10 = ctx->GetS64(21) <= 0L;
                ctx->SetS32(19, (int)Read32(ctx, ram, ctx->GetU32(2) + 8U));
                if (!v10)
                {
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    while (true)
                    {
                        var v11 = ctx->GetS64(19) <= 0L;
                        ctx->SetS32(20, ctx->GetS32(18) + 1);
                        if (!v11)
                        {
                            ctx->SetS32(4, ctx->GetS32(29) + 48);
                            while (true)
                            {
                                // For each pair of counters, sub_00248B20 builds an item at sp+48
                                // from the inner counter, the outer counter and zero. sub_00248DB8
                                // and sub_00248DC0 then return the two coordinates of that item,
                                // and those select the byte to mask.
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x001c6768u);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00248B20(ctx, ram);
                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                                ctx->SetU64(31, 0x001c6774u);
                                ctx->SetS32(4, ctx->GetS32(29) + 48);
                                sub_00248DB8(ctx, ram);
                                ctx->SetS32(4, ctx->GetS32(29) + 48);
                                ctx->SetU64(31, 0x001c6780u);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_00248DC0(ctx, ram);
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                                // The first coordinate times 4 selects a row pointer from the
                                // table at +12 of the byte grid, reloaded from sp+316 for each
                                // cell. The second coordinate is added as a byte offset into that
                                // row.
                                ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                // The mask byte is reloaded from sp+280 for each cell, and the AND
                                // result is written back to the same byte, so only the bits worth
                                // 2 and 4 change.
                                ctx->SetZ32(6, (uint)Read8(ctx, ram, ctx->GetU32(22)));
                                ctx->SetS32(5, 2);
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 12U));
                                ctx->SetS32(4, ctx->GetS32(29) + 48);
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 0U));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(3) + 0U));
                                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
                                ctx->SetU64(31, 0x001c67b4u);
                                Write8(ctx, ram, ctx->GetU32(3) + 0U, (byte)ctx->GetU32(2));
                                // The item built at sp+48 is handed to sub_00248BE0 with 2 once it
                                // is no longer needed. The build sites further down follow the
                                // same pattern of one release per build.
                                sub_00248BE0(ctx, ram);
                                ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(19)) ? 1UL : 0UL);
                                var v12 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(4, ctx->GetS32(29) + 48);
                                if (!v12) break;
                            }
                        }
                        // Moves the outer counter on and stops once it reaches register 21.
                        // Otherwise the inner counter is reset to zero for the next row.
                        ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(21)) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
                // Border pass over rows. For each row index from 0 up to rows minus one, the
                // 16-bit cells in column 0 and in the last column become 0, and the byte cells in
                // the same two columns gain the bit worth 4. With 7 columns the halfword offsets
                // are 0 and 12 and the byte offsets are 0 and 6.
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 16U));
                var v13 = ctx->GetS64(2) <= 0L;
                Write32(ctx, ram, ctx->GetU32(29) + 300U, ctx->GetU32(0));
                if (!v13)
                {
                    ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 300U));
                    while (true)
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(23) + 12U));
                        // Register 6 keeps the row index times 4 for the whole step because it
                        // indexes both row tables. The stored index in sp+300 is already advanced,
                        // so the test at the bottom compares the next index with the row count.
                        ctx->SetS32(6, (int)ctx->GetU32(7) << 2);
                        ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                        ctx->SetS32(7, ctx->GetS32(7) + 1);
                        ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
                        Write32(ctx, ram, ctx->GetU32(29) + 300U, ctx->GetU32(7));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                        // sp+48 receives each row pointer in turn as scratch. No later code in
                        // this step reads it back, so it only mirrors the pointer being written
                        // through.
                        Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU32(3));
                        Write16(ctx, ram, ctx->GetU32(3) + 0U, (ushort)ctx->GetU32(0));
                        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(8) + 12U));
                        ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                        Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU32(4));
                        ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(4) + 0U));
                        ctx->SetU64(2, ctx->GetU64(2) | 4UL);
                        Write8(ctx, ram, ctx->GetU32(4) + 0U, (byte)ctx->GetU32(2));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(23) + 12U));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(9) + 20U));
                        ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 0U));
                        // The last column is the column count minus one. It is doubled for the
                        // 16-bit row and used as-is for the byte row.
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                        Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU32(4));
                        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                        Write16(ctx, ram, ctx->GetU32(2) + 0U, (ushort)ctx->GetU32(0));
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(8) + 12U));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(9) + 20U));
                        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(5));
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(6) + 0U));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU32(4));
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                        ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(4) + 0U));
                        ctx->SetU64(2, ctx->GetU64(2) | 4UL);
                        Write8(ctx, ram, ctx->GetU32(4) + 0U, (byte)ctx->GetU32(2));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(9) + 16U));
                        ctx->SetU64(3, (ctx->GetS64(7) < ctx->GetS64(3)) ? 1UL : 0UL);
                        var v14 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 300U));
                        if (!v14) break;
                    }
                }
                // Border pass over columns, the counterpart of the previous loop. For each column
                // index below the column count, row 0 and the last row get 0 in the 16-bit grid
                // and the bit worth 4 in the byte grid. Register 3 keeps the first row pointer of
                // the 16-bit grid between steps.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20U));
                var v15 = ctx->GetS64(2) <= 0L;
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (!v15)
                {
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(23) + 12U));
                    while (true)
                    {
                        ctx->SetS32(5, (int)ctx->GetU32(19) << 1);
                        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0U));
                        Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU32(2));
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(5));
                        Write16(ctx, ram, ctx->GetU32(4) + 0U, (ushort)ctx->GetU32(0));
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 12U));
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                        Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU32(4));
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(19));
                        ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(4) + 0U));
                        ctx->SetU64(3, ctx->GetU64(3) | 4UL);
                        Write8(ctx, ram, ctx->GetU32(4) + 0U, (byte)ctx->GetU32(3));
                        // The last row's pointer is fetched at (rows minus 1) times 4 in each row
                        // table, which is offset 16 for 5 rows. The same column offset, times 2 or
                        // times 1, is applied to the 16-bit row and the byte row.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 16U));
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(23) + 12U));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                        Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU32(3));
                        ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(5));
                        Write16(ctx, ram, ctx->GetU32(5) + 0U, (ushort)ctx->GetU32(0));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 16U));
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 12U));
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                        Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU32(4));
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(19));
                        ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(4) + 0U));
                        // The column index is advanced before the comparison, so the loop stops
                        // right after the step for the last column.
                        ctx->SetS32(19, ctx->GetS32(19) + 1);
                        ctx->SetU64(2, ctx->GetU64(2) | 4UL);
                        Write8(ctx, ram, ctx->GetU32(4) + 0U, (byte)ctx->GetU32(2));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6) + 20U));
                        ctx->SetU64(3, (ctx->GetS64(19) < ctx->GetS64(3)) ? 1UL : 0UL);
                        if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(23) + 12U));
                    }
                }
                // Interior scan: sp+300 holds the row index, starting at 1 and staying below rows
                // minus one. Register 19 holds the column index, starting at 1 and staying below
                // columns minus one. With 5 rows, rows 1, 2 and 3 are visited, and grids with 2 or
                // fewer rows or columns have no interior.
                ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                ctx->SetS32(9, 1);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(8) + 16U));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(2, (ctx->GetS64(9) < ctx->GetS64(2)) ? 1UL : 0UL);
                var v16 = ctx->GetU64(2) == ctx->GetU64(0);
                Write32(ctx, ram, ctx->GetU32(29) + 300U, ctx->GetU32(9));
                if (!v16)
                {
                    bool v17;
                    do
                    {
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                        ctx->SetS32(19, 1);
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 300U));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20U));
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(2, (ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0UL);
                        var v18 = ctx->GetU64(2) == ctx->GetU64(0);
                        // sp+344 receives the next row index. It is read back at the bottom of the
                        // column loop as both the continuation test and the new value of sp+300.
                        Write32(ctx, ram, ctx->GetU32(29) + 344U, ctx->GetU32(4));
                        if (!v18)
                        {
                            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 300U));
                            bool v19;
                            do
                            {
                                // Reads the 16-bit cell at the current row and column. Register 6
                                // ends up 1 for the values 0xFFFB, 0xFFFD, 0xFFFE and 0xFFFF and 0
                                // for anything else, including 0xFFFC. Unflagged cells skip
                                // straight to the column advance and never start a collection.
                                ctx->SetU64(4, ctx->GetU64(0) | 65532UL);
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(23) + 12U));
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(5, (int)ctx->GetU32(19) << 1);
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                                Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU32(3));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                                // Register 2 holds the halfword zero-extended, so the unsigned
                                // test 0xFFFC < value is true exactly for 0xFFFD, 0xFFFE and
                                // 0xFFFF.
                                ctx->SetZ32(2, (uint)Read16(ctx, ram, ctx->GetU32(3) + 0U));
                                ctx->SetU64(4, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL);
                                var v20 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
                                if (!v20)
                                {
                                    // This block is only reached for values up to 0xFFFC, and the
                                    // comparison with 0xFFFB (65531) separates flagged from
                                    // unflagged. Register 20 keeps the row index times 4 and
                                    // register 21 the column index times 2 for the rereads that
                                    // follow.
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(23) + 12U));
                                    ctx->SetU64(4, ctx->GetU64(0) | 65531UL);
                                    ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(3));
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0U));
                                    Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU32(2));
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
                                    ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(2) + 0U));
                                    var v21 = !(ctx->GetU64(3) == ctx->GetU64(4));
                                    ctx->SetS32(7, ctx->GetS32(19) + 1);
                                    if (v21) goto L_001c69e0;
                                }
                                ctx->SetS32(6, 1);
                                ctx->SetS32(7, ctx->GetS32(19) + 1);
                                L_001c69e0:
                                var v22 = ctx->GetU64(6) == ctx->GetU64(0);
                                // sp+348 receives the next column index on every path. The loop
                                // test at the bottom reads it from there, so each branch that
                                // skips a cell still advances correctly.
                                Write32(ctx, ram, ctx->GetU32(29) + 348U, ctx->GetU32(7));
                                if (!v22)
                                {
                                    // A 0xFFFB cell becomes a seed only when a stored entry allows
                                    // it. The key built at sp+112 from the row, the column and the
                                    // pass index in sp+312 is searched for in the structure at
                                    // object+28.
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(23) + 12U));
                                    ctx->SetU64(4, ctx->GetU64(0) | 65531UL);
                                    ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(3));
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0U));
                                    Write32(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetU32(2));
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
                                    ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(2) + 0U));
                                    var v23 = !(ctx->GetU64(3) == ctx->GetU64(4));
                                    ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(29) + 36U));
                                    if (!v23)
                                    {
                                        ctx->SetS32(16, ctx->GetS32(29) + 112);
                                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 300U));
                                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 312U));
                                        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x001c6a34u);
                                        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                                        // Search sequence: sub_001E5AF8 prepares sp+128, and
                                        // sub_001E5B68 writes a result to sp+144 from the
                                        // structure at sp+352 and the key. That result is copied
                                        // to sp+128, then sub_001E5B08 rewrites sp+144 from
                                        // sp+356. Matching first words mean the search failed.
                                        sub_00248B20(ctx, ram);
                                        ctx->SetU64(31, 0x001c6a3cu);
                                        ctx->SetS32(4, ctx->GetS32(29) + 128);
                                        sub_001E5AF8(ctx, ram);
                                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 352U));
                                        ctx->SetS32(4, ctx->GetS32(29) + 144);
                                        ctx->SetU64(31, 0x001c6a4cu);
                                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_001E5B68(ctx, ram);
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 144U));
                                        ctx->SetS32(4, ctx->GetS32(29) + 144);
                                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 356U));
                                        ctx->SetU64(31, 0x001c6a60u);
                                        Write32(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetU32(2));
                                        sub_001E5B08(ctx, ram);
                                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 128U));
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 144U));
                                        if (ctx->GetU64(3) == ctx->GetU64(2))
                                        {
                                            // On a failed search, both halfwords at sp+96 and
                                            // sp+98 become zero and the copy step is skipped. Zero
                                            // in sp+98 then fails the 0xFFFF test below, so an
                                            // unmatched 0xFFFB cell is not a seed.
                                            Write16(ctx, ram, ctx->GetU32(29) + 96U, (ushort)ctx->GetU32(0));
                                            var v24 = 0x00000001L != 0;
                                            Write16(ctx, ram, ctx->GetU32(29) + 98U, (ushort)ctx->GetU32(0));
                                            if (v24) goto L_001c6ad0;
                                        }
                                        ctx->SetU64(31, 0x001c6a84u);
                                        ctx->SetS32(4, ctx->GetS32(29) + 128);
                                        // On success, sub_001E5B58 returns the entry address in
                                        // register 16, and sub_00248AD0 builds sp+160 from it. The
                                        // 16 bytes from entry+4 to entry+19 are copied to sp+164
                                        // through sp+179. The halfwords that land at sp+164 and
                                        // sp+172 go to sp+96 and sp+98.
                                        sub_001E5B58(ctx, ram);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetS32(4, ctx->GetS32(29) + 160);
                                        ctx->SetU64(31, 0x001c6a94u);
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_00248AD0(ctx, ram);
                                        LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 11U);
                                        LoadDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 4U);
                                        LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(16) + 19U);
                                        LoadDoubleRight(ctx, ram, 9, ctx->GetU32(16) + 12U);
                                        StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 171U);
                                        StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 164U);
                                        StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 179U);
                                        StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 172U);
                                        ctx->SetS32(4, ctx->GetS32(29) + 160);
                                        ctx->SetS32(5, 2);
                                        ctx->SetZ32(2, (uint)Read16(ctx, ram, ctx->GetU32(29) + 164U));
                                        ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(29) + 172U));
                                        Write16(ctx, ram, ctx->GetU32(29) + 96U, (ushort)ctx->GetU32(2));
                                        ctx->SetU64(31, 0x001c6ad0u);
                                        Write16(ctx, ram, ctx->GetU32(29) + 98U, (ushort)ctx->GetU32(3));
                                        sub_00248BE0(ctx, ram);
                                        L_001c6ad0:
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x001c6adcu);
                                        ctx->SetS32(5, 2);
                                        sub_00248BE0(ctx, ram);
                                        ctx->SetS32(4, ctx->GetS32(19) + 1);
                                        ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(29) + 98U));
                                        ctx->SetU64(2, ctx->GetU64(0) | 65535UL);
                                        var v25 = !(ctx->GetU64(3) == ctx->GetU64(2));
                                        Write32(ctx, ram, ctx->GetU32(29) + 348U, ctx->GetU32(4));
                                        if (v25) goto L_001c7790;
                                        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(29) + 36U));
                                    }
                                    ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29) + 32U));
                                    ctx->SetS32(5, ctx->GetS32(19) + 1);
                                    ctx->SetS32(6, ctx->GetS32(29) + 80);
                                    ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(17)) ? 1UL : 0UL);
                                    Write32(ctx, ram, ctx->GetU32(29) + 348U, ctx->GetU32(5));
                                    ctx->SetS32(18, ctx->GetS32(17) - ctx->GetS32(16));
                                    var v26 = ctx->GetU64(2) == ctx->GetU64(0);
                                    Write32(ctx, ram, ctx->GetU32(29) + 340U, ctx->GetU32(6));
                                    if (!v26)
                                    {
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        while (true)
                                        {
                                            ctx->SetU64(31, 0x001c6b28u);
                                            ctx->SetS32(5, 2);
                                            sub_00248BE0(ctx, ram);
                                            ctx->SetS32(16, ctx->GetS32(16) + 3);
                                            ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(17)) ? 1UL : 0UL);
                                            var v27 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                            if (!v27) break;
                                        }
                                    }
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 36U));
                                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 340U));
                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
                                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 300U));
                                    ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 312U));
                                    ctx->SetU64(31, 0x001c6b58u);
                                    Write32(ctx, ram, ctx->GetU32(29) + 36U, ctx->GetU32(2));
                                    sub_00248B20(ctx, ram);
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(23) + 12U));
                                    ctx->SetU64(4, ctx->GetU64(0) | 65531UL);
                                    ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(3));
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0U));
                                    Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU32(2));
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
                                    ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(2) + 0U));
                                    var v28 = !(ctx->GetU64(3) == ctx->GetU64(4));
                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                                    if (!v28)
                                    {
                                        ctx->SetU64(31, 0x001c6b84u);
                                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 340U));
                                        sub_00248DB8(ctx, ram);
                                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 340U));
                                        ctx->SetU64(31, 0x001c6b90u);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_00248DC0(ctx, ram);
                                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 320U));
                                        ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                        ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(7) + 12U));
                                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 0U));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                        ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(3) + 0U));
                                        ctx->SetU64(2, ctx->GetU64(2) & 48UL);
                                        var v29 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(2, 2);
                                        if (!v29)
                                        {
                                            ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(3) + 3U));
                                            var v30 = ctx->GetU64(3) == ctx->GetU64(2);
                                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                            if (!v30)
                                            {
                                                ctx->SetS32(2, 12);
                                                var v31 = ctx->GetU64(3) == ctx->GetU64(2);
                                                ctx->SetS32(2, 13);
                                                if (!v31)
                                                {
                                                    var v32 = ctx->GetU64(3) == ctx->GetU64(2);
                                                    ctx->SetS32(2, 14);
                                                    if (!v32)
                                                    {
                                                        var v33 = ctx->GetU64(3) == ctx->GetU64(2);
                                                        ctx->SetS32(2, 16);
                                                        if (!v33 && !(ctx->GetU64(3) == ctx->GetU64(2))) goto L_001c6bd8;
                                                    }
                                                }
                                            }
                                            ctx->SetS32(4, 1);
                                            L_001c6bd8:
                                            var v34 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                            ctx->SetS32(2, 1);
                                            if (v34) goto L_001c6be4;
                                        }
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                        L_001c6be4:
                                        var v35 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(16, ctx->GetS32(29) + 128);
                                        if (!v35)
                                        {
                                            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 300U));
                                            ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 312U));
                                            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x001c6c1cu);
                                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                                            sub_00248B20(ctx, ram);
                                            ctx->SetU64(31, 0x001c6c24u);
                                            ctx->SetS32(4, ctx->GetS32(29) + 208);
                                            sub_001E5AF8(ctx, ram);
                                            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 352U));
                                            ctx->SetS32(4, ctx->GetS32(29) + 224);
                                            ctx->SetU64(31, 0x001c6c34u);
                                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                            sub_001E5B68(ctx, ram);
                                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 224U));
                                            ctx->SetS32(4, ctx->GetS32(29) + 224);
                                            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 356U));
                                            ctx->SetU64(31, 0x001c6c48u);
                                            Write32(ctx, ram, ctx->GetU32(29) + 208U, ctx->GetU32(2));
                                            sub_001E5B08(ctx, ram);
                                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 208U));
                                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 224U));
                                            if (ctx->GetU64(3) == ctx->GetU64(2))
                                            {
                                                Write16(ctx, ram, ctx->GetU32(29) + 192U, (ushort)ctx->GetU32(0));
                                                var v36 = 0x00000001L != 0;
                                                Write16(ctx, ram, ctx->GetU32(29) + 194U, (ushort)ctx->GetU32(0));
                                                if (v36) goto L_001c6cb8;
                                            }
                                            ctx->SetU64(31, 0x001c6c6cu);
                                            ctx->SetS32(4, ctx->GetS32(29) + 208);
                                            sub_001E5B58(ctx, ram);
                                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                            ctx->SetS32(4, ctx->GetS32(29) + 240);
                                            ctx->SetU64(31, 0x001c6c7cu);
                                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                            sub_00248AD0(ctx, ram);
                                            LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 11U);
                                            LoadDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 4U);
                                            LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(16) + 19U);
                                            LoadDoubleRight(ctx, ram, 9, ctx->GetU32(16) + 12U);
                                            StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 251U);
                                            StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 244U);
                                            StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 259U);
                                            StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 252U);
                                            ctx->SetS32(4, ctx->GetS32(29) + 240);
                                            ctx->SetS32(5, 2);
                                            ctx->SetZ32(2, (uint)Read16(ctx, ram, ctx->GetU32(29) + 244U));
                                            ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(29) + 252U));
                                            Write16(ctx, ram, ctx->GetU32(29) + 192U, (ushort)ctx->GetU32(2));
                                            ctx->SetU64(31, 0x001c6cb8u);
                                            Write16(ctx, ram, ctx->GetU32(29) + 194U, (ushort)ctx->GetU32(3));
                                            sub_00248BE0(ctx, ram);
                                            L_001c6cb8:
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x001c6cc4u);
                                            ctx->SetS32(5, 2);
                                            sub_00248BE0(ctx, ram);
                                            ctx->SetZ32(5, (uint)Read16(ctx, ram, ctx->GetU32(29) + 192U));
                                            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x001c6cd4u);
                                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 304U));
                                            sub_001B9AD8(ctx, ram);
                                        }
                                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                                    }
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 8U));
                                    ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL);
                                    var v37 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(2, ctx->GetS32(4) + 3);
                                    if (!v37)
                                    {
                                        ctx->SetS32(5, ctx->GetS32(29) + 80);
                                        ctx->SetU64(31, 0x001c6cf4u);
                                        Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(2));
                                        sub_00248AD0(ctx, ram);
                                        var v38 = 0x00000001L != 0;
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                                        if (v38) goto L_001c76fc;
                                    }
                                    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                                    ctx->SetS32(6, ctx->GetS32(29) + 80);
                                    ctx->SetU64(31, 0x001c6d0cu);
                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                    sub_00175280(ctx, ram);
                                    var v39 = 0x00000001L != 0;
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                                    if (v39) goto L_001c76fc;
                                    L_001c6d14:
                                    ctx->SetS32(5, ctx->GetS32(5) + -3);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x001c6d28u);
                                    ctx->SetU64(21, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_00248AD0(ctx, ram);
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                                    ctx->SetS32(5, 2);
                                    ctx->SetS32(3, ctx->GetS32(3) + -3);
                                    Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(3));
                                    ctx->SetU64(31, 0x001c6d40u);
                                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                                    sub_00248BE0(ctx, ram);
                                    ctx->SetU64(31, 0x001c6d48u);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_00248DB8(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x001c6d54u);
                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                    sub_00248DC0(ctx, ram);
                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 320U));
                                    ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                    ctx->SetS32(5, 4915200);
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 12U));
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 0U));
                                    ctx->SetS32(9, ctx->GetS32(5) + 27880);
                                    LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(9) + 7U);
                                    LoadDoubleRight(ctx, ram, 6, ctx->GetU32(9) + 0U);
                                    LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(9) + 15U);
                                    LoadDoubleRight(ctx, ram, 7, ctx->GetU32(9) + 8U);
                                    StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 231U);
                                    StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 224U);
                                    StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 239U);
                                    StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 232U);
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                    ctx->SetU64(31, 0x001c6da4u);
                                    Write32(ctx, ram, ctx->GetU32(29) + 324U, ctx->GetU32(3));
                                    sub_00248DB8(ctx, ram);
                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x001c6db0u);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_00248DC0(ctx, ram);
                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(23) + 12U));
                                    ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 0U));
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                    ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(3) + 0U));
                                    var v40 = ctx->GetU64(3) == ctx->GetU64(30);
                                    ctx->SetU64(17, ctx->GetU64(0) | 65532UL);
                                    if (!v40)
                                    {
                                        var v41 = ctx->GetU64(3) == ctx->GetU64(17);
                                        ctx->SetU64(2, ctx->GetU64(0) | 65535UL);
                                        if (v41) goto L_001c7140;
                                        var v42 = !(ctx->GetU64(3) == ctx->GetU64(2));
                                        ctx->SetU64(2, ctx->GetU64(0) | 65534UL);
                                        if (!v42)
                                        {
                                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 324U));
                                            ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(2) + 0U));
                                            ctx->SetU64(2, ctx->GetU64(3) & 16UL);
                                            var v43 = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                            if (!v43)
                                            {
                                                Write32(ctx, ram, ctx->GetU32(29) + 236U, ctx->GetU32(0));
                                                ctx->SetU64(31, 0x001c6e04u);
                                                Write32(ctx, ram, ctx->GetU32(29) + 228U, ctx->GetU32(0));
                                                sub_00248DB8(ctx, ram);
                                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                                ctx->SetU64(31, 0x001c6e10u);
                                                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                                sub_00248DC0(ctx, ram);
                                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(23) + 12U));
                                                ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                                ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                                                var v44 = 0x00000001L != 0;
                                                ctx->SetU64(5, ctx->GetU64(0) | 65534UL);
                                                if (v44) goto L_001c6e58;
                                            }
                                            ctx->SetU64(2, ctx->GetU64(3) & 32UL);
                                            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L_001c6e6c;
                                            Write32(ctx, ram, ctx->GetU32(29) + 232U, ctx->GetU32(0));
                                            ctx->SetU64(31, 0x001c6e3cu);
                                            Write32(ctx, ram, ctx->GetU32(29) + 228U, ctx->GetU32(0));
                                            sub_00248DB8(ctx, ram);
                                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x001c6e48u);
                                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                            sub_00248DC0(ctx, ram);
                                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(23) + 12U));
                                            ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                            ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                                            ctx->SetU64(5, ctx->GetU64(0) | 65533UL);
                                            L_001c6e58:
                                            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 0U));
                                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                            var v45 = 0x00000001L != 0;
                                            Write16(ctx, ram, ctx->GetU32(3) + 0U, (ushort)ctx->GetU32(5));
                                            if (v45) goto L_001c6eac;
                                            L_001c6e6c:
                                            ctx->SetU64(31, 0x001c6e74u);
                                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                            sub_00248DB8(ctx, ram);
                                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x001c6e80u);
                                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                            sub_00248DC0(ctx, ram);
                                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(23) + 12U));
                                            ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                            ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                                            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 0U));
                                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                            Write16(ctx, ram, ctx->GetU32(3) + 0U, (ushort)ctx->GetU32(17));
                                            L_001c6eac:
                                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 8U));
                                            ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL);
                                            var v46 = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(2, ctx->GetS32(4) + 3);
                                            if (!v46)
                                            {
                                                ctx->SetS32(5, ctx->GetS32(29) + 208);
                                                ctx->SetU64(31, 0x001c6ebcu);
                                                Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(2));
                                                sub_00248AD0(ctx, ram);
                                                var v47 = 0x00000001L != 0;
                                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 36U));
                                                if (v47) goto L_001c6ed8;
                                            }
                                            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                                            ctx->SetS32(6, ctx->GetS32(29) + 208);
                                            ctx->SetU64(31, 0x001c6ed4u);
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                            sub_00175280(ctx, ram);
                                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 36U));
                                            L_001c6ed8:
                                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 40U));
                                            ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL);
                                            var v48 = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(2, ctx->GetS32(4) + 3);
                                            if (!v48)
                                            {
                                                ctx->SetS32(5, ctx->GetS32(29) + 208);
                                                ctx->SetU64(31, 0x001c6ef4u);
                                                Write32(ctx, ram, ctx->GetU32(29) + 36U, ctx->GetU32(2));
                                                sub_00248AD0(ctx, ram);
                                                var v49 = 0x00000001L != 0;
                                                ctx->SetS32(2, 4915200);
                                                if (v49) goto L_001c71ac;
                                            }
                                            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                                            ctx->SetS32(6, ctx->GetS32(29) + 208);
                                            ctx->SetU64(31, 0x001c6f0cu);
                                            ctx->SetS32(4, ctx->GetS32(29) + 32);
                                            sub_00175280(ctx, ram);
                                            var v50 = 0x00000001L != 0;
                                            ctx->SetS32(2, 4915200);
                                            if (v50) goto L_001c71ac;
                                        }
                                        var v51 = !(ctx->GetU64(3) == ctx->GetU64(2));
                                        ctx->SetU64(2, ctx->GetU64(0) | 65533UL);
                                        if (v51) goto L_001c6f74;
                                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 324U));
                                        ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(4) + 0U));
                                        ctx->SetU64(2, ctx->GetU64(3) & 16UL);
                                        var v52 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 304U));
                                        if (v52) goto L_001c6f54;
                                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                        Write32(ctx, ram, ctx->GetU32(29) + 236U, ctx->GetU32(0));
                                        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                                        Write32(ctx, ram, ctx->GetU32(29) + 228U, ctx->GetU32(0));
                                        ctx->SetS32(7, 4);
                                        L_001c6f44:
                                        ctx->SetU64(31, 0x001c6f4cu);
                                        sub_001B9270(ctx, ram);
                                        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L_001c7140;
                                        goto L_001c7170;
                                        L_001c6f54:
                                        ctx->SetU64(2, ctx->GetU64(3) & 32UL);
                                        var v53 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                        if (v53) goto L_001c71a8;
                                        Write32(ctx, ram, ctx->GetU32(29) + 224U, ctx->GetU32(0));
                                        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                                        Write32(ctx, ram, ctx->GetU32(29) + 236U, ctx->GetU32(0));
                                        var v54 = 0x00000001L != 0;
                                        ctx->SetS32(7, 1);
                                        if (v54) goto L_001c6f44;
                                        L_001c6f74:
                                        var v55 = !(ctx->GetU64(3) == ctx->GetU64(2));
                                        ctx->SetU64(2, ctx->GetU64(0) | 65531UL);
                                        if (!v55)
                                        {
                                            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 324U));
                                            ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(5) + 0U));
                                            ctx->SetU64(2, ctx->GetU64(2) & 16UL);
                                            var v56 = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 304U));
                                            if (!v56)
                                            {
                                                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                                Write32(ctx, ram, ctx->GetU32(29) + 232U, ctx->GetU32(0));
                                                ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                                                Write32(ctx, ram, ctx->GetU32(29) + 224U, ctx->GetU32(0));
                                                var v57 = 0x00000001L != 0;
                                                ctx->SetS32(7, 2);
                                                if (v57) goto L_001c6f44;
                                            }
                                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                            Write32(ctx, ram, ctx->GetU32(29) + 232U, ctx->GetU32(0));
                                            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                                            Write32(ctx, ram, ctx->GetU32(29) + 228U, ctx->GetU32(0));
                                            var v58 = 0x00000001L != 0;
                                            ctx->SetS32(7, 3);
                                            if (v58) goto L_001c6f44;
                                        }
                                        var v59 = !(ctx->GetU64(3) == ctx->GetU64(2));
                                        ctx->SetS32(2, 4915200);
                                        if (v59) goto L_001c71ac;
                                        ctx->SetU64(31, 0x001c6fd8u);
                                        ctx->SetS32(4, ctx->GetS32(29) + 112);
                                        sub_001E5AF8(ctx, ram);
                                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 352U));
                                        ctx->SetS32(4, ctx->GetS32(29) + 128);
                                        ctx->SetU64(31, 0x001c6fe8u);
                                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                                        sub_001E5B68(ctx, ram);
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 128U));
                                        ctx->SetS32(4, ctx->GetS32(29) + 128);
                                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 356U));
                                        ctx->SetU64(31, 0x001c6ffcu);
                                        Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU32(2));
                                        sub_001E5B08(ctx, ram);
                                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 112U));
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 128U));
                                        if (ctx->GetU64(3) == ctx->GetU64(2))
                                        {
                                            Write16(ctx, ram, ctx->GetU32(29) + 272U, (ushort)ctx->GetU32(0));
                                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                            var v60 = 0x00000001L != 0;
                                            Write16(ctx, ram, ctx->GetU32(29) + 274U, (ushort)ctx->GetU32(0));
                                            if (v60) goto L_001c7074;
                                        }
                                        ctx->SetU64(31, 0x001c7024u);
                                        ctx->SetS32(4, ctx->GetS32(29) + 112);
                                        sub_001E5B58(ctx, ram);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetS32(4, ctx->GetS32(29) + 144);
                                        ctx->SetU64(31, 0x001c7034u);
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_00248AD0(ctx, ram);
                                        LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 11U);
                                        LoadDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 4U);
                                        LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 19U);
                                        LoadDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 12U);
                                        StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 155U);
                                        StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 148U);
                                        StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 163U);
                                        StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 156U);
                                        ctx->SetS32(4, ctx->GetS32(29) + 144);
                                        ctx->SetS32(5, 2);
                                        ctx->SetZ32(2, (uint)Read16(ctx, ram, ctx->GetU32(29) + 148U));
                                        ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(29) + 156U));
                                        Write16(ctx, ram, ctx->GetU32(29) + 272U, (ushort)ctx->GetU32(2));
                                        Write16(ctx, ram, ctx->GetU32(29) + 274U, (ushort)ctx->GetU32(3));
                                        ctx->SetU64(31, 0x001c7074u);
                                        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29) + 160U));
                                        sub_00248BE0(ctx, ram);
                                        L_001c7074:
                                        ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(29) + 274U));
                                        var v61 = !(ctx->GetU64(3) == ctx->GetU64(30));
                                        ctx->SetU64(2, ctx->GetU64(0) | 65535UL);
                                        if (v61) goto L_001c7094;
                                    }
                                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x001c708cu);
                                    ctx->SetS32(5, 2);
                                    sub_00248BE0(ctx, ram);
                                    var v62 = 0x00000001L != 0;
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                                    if (v62) goto L_001c76fc;
                                    L_001c7094:
                                    var v63 = !(ctx->GetU64(3) == ctx->GetU64(2));
                                    ctx->SetU64(2, (ctx->GetU64(16) < 5UL) ? 1UL : 0UL);
                                    if (!v63)
                                    {
                                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 36U));
                                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 40U));
                                        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL);
                                        var v64 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(2, ctx->GetS32(4) + 3);
                                        if (!v64)
                                        {
                                            ctx->SetS32(5, ctx->GetS32(29) + 208);
                                            ctx->SetU64(31, 0x001c70bcu);
                                            Write32(ctx, ram, ctx->GetU32(29) + 36U, ctx->GetU32(2));
                                            sub_00248AD0(ctx, ram);
                                            var v65 = 0x00000001L != 0;
                                            ctx->SetU64(2, (ctx->GetU64(16) < 5UL) ? 1UL : 0UL);
                                            if (v65) goto L_001c70dc;
                                        }
                                        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                                        ctx->SetS32(6, ctx->GetS32(29) + 208);
                                        ctx->SetU64(31, 0x001c70d4u);
                                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                                        sub_00175280(ctx, ram);
                                        ctx->SetU64(2, (ctx->GetU64(16) < 5UL) ? 1UL : 0UL);
                                    }
                                    L_001c70dc:
                                    var v66 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(2, 4915200);
                                    if (!v66)
                                    {
                                        ctx->SetS32(4, (int)ctx->GetU32(16) << 2);
                                        ctx->SetS32(2, ctx->GetS32(2) + 27920);
                                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 0U));
                                        {
                                            uint target = ctx->GetU32(3);
                                            if (target <= 0x001c7104u)
                                            {
                                                if (target == 0x001c70f8u) goto L_001c70f8;
                                                if (target == 0x001c7104u) goto L_001c7104;
                                            }
                                            else
                                            {
                                                if (target == 0x001c7110u) goto L_001c7110;
                                                if (target == 0x001c711cu) goto L_001c711c;
                                                if (target == 0x001c7124u) goto L_001c7124;
                                            }
                                            RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                                            return;
                                        }
                                        L_001c70f8:
                                        Write32(ctx, ram, ctx->GetU32(29) + 224U, ctx->GetU32(0));
                                        var v67 = 0x00000001L != 0;
                                        Write32(ctx, ram, ctx->GetU32(29) + 236U, ctx->GetU32(0));
                                        if (v67) goto L_001c7124;
                                        L_001c7104:
                                        Write32(ctx, ram, ctx->GetU32(29) + 232U, ctx->GetU32(0));
                                        var v68 = 0x00000001L != 0;
                                        Write32(ctx, ram, ctx->GetU32(29) + 228U, ctx->GetU32(0));
                                        if (v68) goto L_001c7124;
                                        L_001c7110:
                                        Write32(ctx, ram, ctx->GetU32(29) + 228U, ctx->GetU32(0));
                                        var v69 = 0x00000001L != 0;
                                        Write32(ctx, ram, ctx->GetU32(29) + 236U, ctx->GetU32(0));
                                        if (v69) goto L_001c7124;
                                        L_001c711c:
                                        Write32(ctx, ram, ctx->GetU32(29) + 232U, ctx->GetU32(0));
                                        Write32(ctx, ram, ctx->GetU32(29) + 224U, ctx->GetU32(0));
                                    }
                                    L_001c7124:
                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 304U));
                                    ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x001c7138u);
                                    ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                                    sub_001B9270(ctx, ram);
                                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto L_001c7170;
                                    L_001c7140:
                                    ctx->SetU64(31, 0x001c7148u);
                                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                    sub_00248DB8(ctx, ram);
                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x001c7154u);
                                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                    sub_00248DC0(ctx, ram);
                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(23) + 12U));
                                    ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 0U));
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                    var v70 = 0x00000001L != 0;
                                    Write16(ctx, ram, ctx->GetU32(3) + 0U, (ushort)ctx->GetU32(30));
                                    if (v70) goto L_001c71a8;
                                    L_001c7170:
                                    ctx->SetU64(31, 0x001c717cu);
                                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                    sub_00248DB8(ctx, ram);
                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x001c7188u);
                                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                    sub_00248DC0(ctx, ram);
                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(23) + 12U));
                                    ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                                    ctx->SetU64(5, ctx->GetU64(0) | 65531UL);
                                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 0U));
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                    Write16(ctx, ram, ctx->GetU32(3) + 0U, (ushort)ctx->GetU32(5));
                                    L_001c71a8:
                                    ctx->SetS32(2, 4915200);
                                    L_001c71ac:
                                    ctx->SetS32(7, ctx->GetS32(29) + 224);
                                    ctx->SetS32(6, ctx->GetS32(2) + 27896);
                                    LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7U);
                                    LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6) + 0U);
                                    LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(6) + 15U);
                                    LoadDoubleRight(ctx, ram, 4, ctx->GetU32(6) + 8U);
                                    StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 247U);
                                    StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 240U);
                                    StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 255U);
                                    StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 248U);
                                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                                    Write32(ctx, ram, ctx->GetU32(29) + 364U, ctx->GetU32(7));
                                    ctx->SetS32(2, (int)ctx->GetU32(20) << 2);
                                    bool v71;
                                    do
                                    {
                                        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 364U));
                                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                                        var v72 = ctx->GetU64(3) == ctx->GetU64(0);
                                        ctx->SetS32(17, ctx->GetS32(29) + 112);
                                        if (!v72)
                                        {
                                            ctx->SetS32(16, ctx->GetS32(29) + 256);
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x001c7210u);
                                            ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
                                            sub_00248B90(ctx, ram);
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x001c7220u);
                                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                            sub_00248D10(ctx, ram);
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x001c722cu);
                                            ctx->SetS32(5, 2);
                                            sub_00248BE0(ctx, ram);
                                            ctx->SetS32(3, (int)(sbyte)Read8(ctx, ram, ctx->GetU32(29) + 256U));
                                            var v73 = ctx->GetS64(3) <= 0L;
                                            ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                                            if (!v73)
                                            {
                                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(9) + 16U));
                                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                                ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1UL : 0UL);
                                                var v74 = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetS32(3, (int)(sbyte)Read8(ctx, ram, ctx->GetU32(29) + 257U));
                                                if (!v74)
                                                {
                                                    var v75 = ctx->GetS64(3) <= 0L;
                                                    ctx->SetS32(2, 1);
                                                    if (v75) goto L_001c7270;
                                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(9) + 20U));
                                                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                                                    ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1UL : 0UL);
                                                    var v76 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                                    if (v76) goto L_001c7270;
                                                }
                                            }
                                            ctx->SetS32(2, 1);
                                            L_001c7270:
                                            var v77 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                            if (!v77)
                                            {
                                                ctx->SetU64(31, 0x001c727cu);
                                                ctx->SetS32(4, ctx->GetS32(29) + 256);
                                                sub_00248DB8(ctx, ram);
                                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                                ctx->SetU64(31, 0x001c7288u);
                                                ctx->SetS32(4, ctx->GetS32(29) + 256);
                                                sub_00248DC0(ctx, ram);
                                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(23) + 12U));
                                                ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                                ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 0U));
                                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                                ctx->SetZ32(17, (uint)Read16(ctx, ram, ctx->GetU32(3) + 0U));
                                                var v78 = ctx->GetU64(17) == ctx->GetU64(30);
                                                ctx->SetU64(2, ctx->GetU64(0) | 65532UL);
                                                if (!v78)
                                                {
                                                    var v79 = ctx->GetU64(17) == ctx->GetU64(2);
                                                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                                    if (v79) goto L_001c7634;
                                                    ctx->SetU64(31, 0x001c72bcu);
                                                    ctx->SetS32(4, ctx->GetS32(29) + 256);
                                                    sub_00248DB8(ctx, ram);
                                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                                    ctx->SetU64(31, 0x001c72c8u);
                                                    ctx->SetS32(4, ctx->GetS32(29) + 256);
                                                    sub_00248DC0(ctx, ram);
                                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 320U));
                                                    ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                                                    ctx->SetS32(5, ctx->GetS32(29) + ctx->GetS32(18));
                                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 12U));
                                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(5) + 240U));
                                                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 0U));
                                                    ctx->SetS32(19, ctx->GetS32(3) + ctx->GetS32(2));
                                                    ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(19) + 0U));
                                                    ctx->SetU64(4, ctx->GetU64(3) & ctx->GetU64(4));
                                                    var v80 = ctx->GetU64(4) == ctx->GetU64(0);
                                                    ctx->SetS32(2, 1);
                                                    if (!v80)
                                                    {
                                                        var v81 = ctx->GetU64(20) == ctx->GetU64(2);
                                                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                                        if (!v81)
                                                        {
                                                            ctx->SetU64(2, (ctx->GetS64(20) < 2L) ? 1UL : 0UL);
                                                            var v82 = ctx->GetU64(2) == ctx->GetU64(0);
                                                            ctx->SetS32(2, 2);
                                                            if (!v82)
                                                            {
                                                                var v83 = ctx->GetU64(20) == ctx->GetU64(0);
                                                                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                                                if (v83) goto L_001c7330;
                                                                goto L_001c7354;
                                                            }
                                                            var v84 = ctx->GetU64(20) == ctx->GetU64(2);
                                                            ctx->SetS32(2, 3);
                                                            if (v84) goto L_001c7348;
                                                            var v85 = ctx->GetU64(20) == ctx->GetU64(2);
                                                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                                            if (v85) goto L_001c733c;
                                                            var v86 = 0x00000001L != 0;
                                                            ctx->SetS32(2, 2);
                                                            if (v86) goto L_001c7358;
                                                            L_001c7330:
                                                            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 324U));
                                                            var v87 = 0x00000001L != 0;
                                                            ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(5) + 3U));
                                                            if (v87) goto L_001c7350;
                                                            L_001c733c:
                                                            var v88 = 0x00000001L != 0;
                                                            ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(19) + 2U));
                                                            if (v88) goto L_001c7350;
                                                        }
                                                        var v89 = 0x00000001L != 0;
                                                        ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(19) + 3U));
                                                        if (v89) goto L_001c7350;
                                                        L_001c7348:
                                                        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 324U));
                                                        ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(6) + 2U));
                                                        L_001c7350:
                                                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                                        L_001c7354:
                                                        ctx->SetS32(2, 2);
                                                        L_001c7358:
                                                        var v90 = ctx->GetU64(3) == ctx->GetU64(2);
                                                        ctx->SetS32(2, 12);
                                                        if (!v90)
                                                        {
                                                            var v91 = ctx->GetU64(3) == ctx->GetU64(2);
                                                            ctx->SetS32(2, 13);
                                                            if (!v91)
                                                            {
                                                                var v92 = ctx->GetU64(3) == ctx->GetU64(2);
                                                                ctx->SetS32(2, 14);
                                                                if (!v92)
                                                                {
                                                                    var v93 = ctx->GetU64(3) == ctx->GetU64(2);
                                                                    ctx->SetS32(2, 16);
                                                                    if (!v93 && !(ctx->GetU64(3) == ctx->GetU64(2))) goto L_001c7390;
                                                                }
                                                            }
                                                        }
                                                        ctx->SetS32(4, 1);
                                                        L_001c7390:
                                                        var v94 = ctx->GetU64(4) == ctx->GetU64(0);
                                                        ctx->SetU64(2, ctx->GetU64(0) | 65530UL);
                                                        if (v94) goto L_001c7630;
                                                        ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(17)) ? 1UL : 0UL);
                                                        var v95 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                                        if (v95) goto L_001c7634;
                                                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 304U));
                                                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                                        ctx->SetU64(31, 0x001c73b4u);
                                                        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                                                        sub_001B9AD8(ctx, ram);
                                                        var v96 = 0x00000001L != 0;
                                                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                                        if (v96) goto L_001c7634;
                                                    }
                                                    ctx->SetU64(2, ctx->GetU64(3) & 48UL);
                                                    var v97 = ctx->GetU64(2) == ctx->GetU64(0);
                                                    ctx->SetS32(4, 1);
                                                    if (v97) goto L_001c7644;
                                                    ctx->SetU64(2, ctx->GetU64(3) & 16UL);
                                                    var v98 = ctx->GetU64(2) == ctx->GetU64(0);
                                                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                                                    if (!v98)
                                                    {
                                                        var v99 = ctx->GetU64(20) == ctx->GetU64(4);
                                                        ctx->SetU64(2, (ctx->GetS64(20) < 2L) ? 1UL : 0UL);
                                                        if (!v99)
                                                        {
                                                            var v100 = ctx->GetU64(2) == ctx->GetU64(0);
                                                            ctx->SetS32(2, 2);
                                                            if (!v100)
                                                            {
                                                                var v101 = ctx->GetU64(20) == ctx->GetU64(0);
                                                                ctx->SetU64(2, ctx->GetU64(0) | 65533UL);
                                                                if (v101) goto L_001c73e8;
                                                                goto L_001c7438;
                                                            }
                                                            var v102 = ctx->GetU64(20) == ctx->GetU64(2);
                                                            ctx->SetS32(2, 3);
                                                            if (!v102)
                                                            {
                                                                var v103 = ctx->GetU64(20) == ctx->GetU64(2);
                                                                ctx->SetU64(2, ctx->GetU64(0) | 65533UL);
                                                                if (v103) goto L_001c73f0;
                                                                goto L_001c7438;
                                                            }
                                                            L_001c73e8:
                                                            var v104 = 0x00000001L != 0;
                                                            ctx->SetS32(18, 2);
                                                            if (v104) goto L_001c7434;
                                                        }
                                                        L_001c73f0:
                                                        var v105 = 0x00000001L != 0;
                                                        ctx->SetS32(18, 4);
                                                        if (v105) goto L_001c7434;
                                                    }
                                                    ctx->SetU64(2, (ctx->GetS64(20) < 3L) ? 1UL : 0UL);
                                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                                    {
                                                        ctx->SetS32(2, 3);
                                                    }
                                                    else
                                                    {
                                                        if (ctx->GetS64(20) > 0L)
                                                        {
                                                            ctx->SetS32(18, 3);
                                                            goto L_001c7434;
                                                        }
                                                        var v106 = ctx->GetU64(20) == ctx->GetU64(0);
                                                        ctx->SetU64(2, ctx->GetU64(0) | 65533UL);
                                                        if (v106) goto L_001c7430;
                                                        goto L_001c7438;
                                                    }
                                                    var v107 = !(ctx->GetU64(20) == ctx->GetU64(2));
                                                    ctx->SetU64(2, ctx->GetU64(0) | 65533UL);
                                                    if (v107) goto L_001c7438;
                                                    L_001c7430:
                                                    ctx->SetS32(18, 1);
                                                    L_001c7434:
                                                    ctx->SetU64(2, ctx->GetU64(0) | 65533UL);
                                                    L_001c7438:
                                                    var v108 = ctx->GetU64(17) == ctx->GetU64(2);
                                                    ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(17)) ? 1UL : 0UL);
                                                    if (!v108)
                                                    {
                                                        var v109 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                        ctx->SetU64(2, ctx->GetU64(0) | 65534UL);
                                                        if (!v109)
                                                        {
                                                            ctx->SetU64(2, ctx->GetU64(0) | 65531UL);
                                                            var v110 = ctx->GetU64(17) == ctx->GetU64(2);
                                                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                                                            if (v110) goto L_001c74f0;
                                                            var v111 = 0x00000001L != 0;
                                                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 8U));
                                                            if (v111) goto L_001c7650;
                                                        }
                                                        var v112 = ctx->GetU64(17) == ctx->GetU64(2);
                                                        ctx->SetU64(2, ctx->GetU64(0) | 65535UL);
                                                        if (!v112)
                                                        {
                                                            var v113 = !(ctx->GetU64(17) == ctx->GetU64(2));
                                                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                                                            if (v113) goto L_001c764c;
                                                            ctx->SetU64(2, (ctx->GetU64(18) < 5UL) ? 1UL : 0UL);
                                                            var v114 = ctx->GetU64(2) == ctx->GetU64(0);
                                                            ctx->SetS32(2, 4915200);
                                                            if (v114) goto L_001c764c;
                                                            ctx->SetS32(4, (int)ctx->GetU32(18) << 2);
                                                            ctx->SetS32(2, ctx->GetS32(2) + 27952);
                                                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                                                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 0U));
                                                            {
                                                                uint target = ctx->GetU32(3);
                                                                if (target == 0x001c74a8u) goto L_001c74a8;
                                                                if (target == 0x001c74b0u) goto L_001c74b0;
                                                                if (target == 0x001c7648u) goto L_001c7648;
                                                                RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                                                                return;
                                                            }
                                                            L_001c74a8:
                                                            var v115 = 0x00000001L != 0;
                                                            ctx->SetU64(17, ctx->GetU64(0) | 65534UL);
                                                            if (v115) goto L_001c7648;
                                                            L_001c74b0:
                                                            var v116 = 0x00000001L != 0;
                                                            ctx->SetU64(17, ctx->GetU64(0) | 65533UL);
                                                            if (v116) goto L_001c7648;
                                                        }
                                                        ctx->SetS32(2, ctx->GetS32(18) + -2);
                                                        ctx->SetU64(2, (ctx->GetU64(2) < 2UL) ? 1UL : 0UL);
                                                        var v117 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                        ctx->SetU64(17, ctx->GetU64(0) | 65532UL);
                                                        if (v117) goto L_001c7648;
                                                        var v118 = 0x00000001L != 0;
                                                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                                        if (v118) goto L_001c7634;
                                                    }
                                                    ctx->SetS32(2, 1);
                                                    var v119 = ctx->GetU64(18) == ctx->GetU64(2);
                                                    ctx->SetS32(2, 4);
                                                    if (v119) goto L_001c7644;
                                                    var v120 = ctx->GetU64(18) == ctx->GetU64(2);
                                                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                                    if (v120) goto L_001c7644;
                                                    goto L_001c7634;
                                                    L_001c74f0:
                                                    ctx->SetU64(2, ctx->GetU64(0) | 65535UL);
                                                    ctx->SetS32(4, ctx->GetS32(29) + 112);
                                                    Write16(ctx, ram, ctx->GetU32(29) + 278U, (ushort)ctx->GetU32(2));
                                                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                                    ctx->SetU64(31, 0x001c7504u);
                                                    Write16(ctx, ram, ctx->GetU32(29) + 276U, (ushort)ctx->GetU32(2));
                                                    sub_001E5AF8(ctx, ram);
                                                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 352U));
                                                    ctx->SetS32(4, ctx->GetS32(29) + 128);
                                                    ctx->SetU64(31, 0x001c7514u);
                                                    ctx->SetS32(6, ctx->GetS32(29) + 256);
                                                    sub_001E5B68(ctx, ram);
                                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 128U));
                                                    ctx->SetS32(4, ctx->GetS32(29) + 128);
                                                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 356U));
                                                    ctx->SetU64(31, 0x001c7528u);
                                                    Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU32(2));
                                                    sub_001E5B08(ctx, ram);
                                                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 112U));
                                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 128U));
                                                    if (ctx->GetU64(3) == ctx->GetU64(2))
                                                    {
                                                        Write16(ctx, ram, ctx->GetU32(29) + 276U, (ushort)ctx->GetU32(0));
                                                        var v121 = 0x00000001L != 0;
                                                        Write16(ctx, ram, ctx->GetU32(29) + 278U, (ushort)ctx->GetU32(0));
                                                        if (v121) goto L_001c759c;
                                                    }
                                                    ctx->SetU64(31, 0x001c754cu);
                                                    ctx->SetS32(4, ctx->GetS32(29) + 112);
                                                    sub_001E5B58(ctx, ram);
                                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                                    ctx->SetS32(4, ctx->GetS32(29) + 144);
                                                    ctx->SetU64(31, 0x001c755cu);
                                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                                    sub_00248AD0(ctx, ram);
                                                    LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 11U);
                                                    LoadDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 4U);
                                                    LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 19U);
                                                    LoadDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 12U);
                                                    StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 155U);
                                                    StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 148U);
                                                    StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 163U);
                                                    StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 156U);
                                                    ctx->SetS32(4, ctx->GetS32(29) + 144);
                                                    ctx->SetS32(5, 2);
                                                    ctx->SetZ32(2, (uint)Read16(ctx, ram, ctx->GetU32(29) + 148U));
                                                    ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(29) + 156U));
                                                    Write16(ctx, ram, ctx->GetU32(29) + 276U, (ushort)ctx->GetU32(2));
                                                    Write16(ctx, ram, ctx->GetU32(29) + 278U, (ushort)ctx->GetU32(3));
                                                    ctx->SetU64(31, 0x001c759cu);
                                                    ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29) + 152U));
                                                    sub_00248BE0(ctx, ram);
                                                    L_001c759c:
                                                    var v122 = !(ctx->GetU64(16) == ctx->GetU64(18));
                                                    ctx->SetZ32(16, (uint)Read16(ctx, ram, ctx->GetU32(29) + 278U));
                                                    if (!v122)
                                                    {
                                                        ctx->SetZ32(16, (uint)Read16(ctx, ram, ctx->GetU32(29) + 276U));
                                                        var v123 = 0x00000001L != 0;
                                                        ctx->SetZ32(5, (uint)Read16(ctx, ram, ctx->GetU32(29) + 278U));
                                                        if (v123) goto L_001c75b4;
                                                    }
                                                    ctx->SetZ32(5, (uint)Read16(ctx, ram, ctx->GetU32(29) + 276U));
                                                    L_001c75b4:
                                                    var v124 = ctx->GetU64(5) == ctx->GetU64(30);
                                                    ctx->SetU64(2, ctx->GetU64(0) | 65535UL);
                                                    if (!v124)
                                                    {
                                                        if (ctx->GetU64(5) == ctx->GetU64(2)) goto L_001c7628;
                                                        ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(19) + 0U));
                                                        ctx->SetU64(2, ctx->GetU64(2) & 48UL);
                                                        var v125 = ctx->GetU64(2) == ctx->GetU64(0);
                                                        ctx->SetS32(2, 2);
                                                        if (!v125)
                                                        {
                                                            ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(19) + 3U));
                                                            var v126 = ctx->GetU64(3) == ctx->GetU64(2);
                                                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                                            if (!v126)
                                                            {
                                                                ctx->SetS32(2, 12);
                                                                var v127 = ctx->GetU64(3) == ctx->GetU64(2);
                                                                ctx->SetS32(2, 13);
                                                                if (!v127)
                                                                {
                                                                    var v128 = ctx->GetU64(3) == ctx->GetU64(2);
                                                                    ctx->SetS32(2, 14);
                                                                    if (!v128)
                                                                    {
                                                                        var v129 = ctx->GetU64(3) == ctx->GetU64(2);
                                                                        ctx->SetS32(2, 16);
                                                                        if (!v129 && !(ctx->GetU64(3) == ctx->GetU64(2))) goto L_001c7608;
                                                                    }
                                                                }
                                                            }
                                                            ctx->SetS32(4, 1);
                                                            L_001c7608:
                                                            var v130 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                                            ctx->SetS32(2, 1);
                                                            if (v130) goto L_001c7614;
                                                        }
                                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                                        L_001c7614:
                                                        var v131 = ctx->GetU64(2) == ctx->GetU64(0);
                                                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 304U));
                                                        if (!v131)
                                                        {
                                                            ctx->SetU64(31, 0x001c7624u);
                                                            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                                                            sub_001B9AD8(ctx, ram);
                                                        }
                                                    }
                                                    ctx->SetU64(2, ctx->GetU64(0) | 65535UL);
                                                    L_001c7628:
                                                    var v132 = ctx->GetU64(16) == ctx->GetU64(2);
                                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                                                    if (v132) goto L_001c764c;
                                                }
                                                L_001c7630:
                                                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                            }
                                            L_001c7634:
                                            ctx->SetU64(31, 0x001c763cu);
                                            ctx->SetS32(5, 2);
                                            sub_00248BE0(ctx, ram);
                                            var v133 = 0x00000001L != 0;
                                            ctx->SetS32(20, ctx->GetS32(20) + 1);
                                            if (v133) goto L_001c76e0;
                                            L_001c7644:
                                            ctx->SetU64(17, ctx->GetU64(0) | 65532UL);
                                            L_001c7648:
                                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                                            L_001c764c:
                                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 8U));
                                            L_001c7650:
                                            ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL);
                                            var v134 = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(2, ctx->GetS32(4) + 3);
                                            if (!v134)
                                            {
                                                ctx->SetS32(5, ctx->GetS32(29) + 256);
                                                ctx->SetU64(31, 0x001c7668u);
                                                Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(2));
                                                sub_00248AD0(ctx, ram);
                                                var v135 = 0x00000001L != 0;
                                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                                                if (v135) goto L_001c7684;
                                            }
                                            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                                            ctx->SetS32(6, ctx->GetS32(29) + 256);
                                            ctx->SetU64(31, 0x001c7680u);
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                            sub_00175280(ctx, ram);
                                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                                            L_001c7684:
                                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x001c7690u);
                                            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                            sub_001E4610(ctx, ram);
                                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 36U));
                                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 40U));
                                            ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL);
                                            var v136 = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(2, ctx->GetS32(4) + 3);
                                            if (!v136)
                                            {
                                                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                                                ctx->SetU64(31, 0x001c76b0u);
                                                Write32(ctx, ram, ctx->GetU32(29) + 36U, ctx->GetU32(2));
                                                sub_00248AD0(ctx, ram);
                                                var v137 = 0x00000001L != 0;
                                                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                                if (v137) goto L_001c76cc;
                                            }
                                            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                                            ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x001c76c8u);
                                            ctx->SetS32(4, ctx->GetS32(29) + 32);
                                            sub_00175280(ctx, ram);
                                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                            L_001c76cc:
                                            ctx->SetU64(31, 0x001c76d4u);
                                            ctx->SetS32(5, 2);
                                            sub_00248BE0(ctx, ram);
                                        }
                                        ctx->SetS32(20, ctx->GetS32(20) + 1);
                                        L_001c76e0:
                                        ctx->SetU64(2, (ctx->GetS64(20) < 4L) ? 1UL : 0UL);
                                        v71 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetS32(2, (int)ctx->GetU32(20) << 2);
                                    } while (v71);
                                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x001c76f0u);
                                    ctx->SetS32(5, 2);
                                    sub_00248BE0(ctx, ram);
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                                    L_001c76fc:
                                    ctx->SetS32(3, -1431699456);
                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0U));
                                    ctx->SetU64(3, ctx->GetU64(3) | 43691UL);
                                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                                    {
                                        long mul_result = ((long)ctx->GetS32(2) * (long)ctx->GetS32(3));
                                        ctx->LO = (ulong)(int)mul_result;
                                        ctx->HI = (ulong)(int)(mul_result >> 32);
                                    }
                                    ctx->SetS32(2, (int)ctx->LO);
                                    var v138 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(17, ctx->GetS32(29) + 208);
                                    if (v138) goto L_001c6d14;
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 36U));
                                    ctx->SetS32(3, -1431699456);
                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 32U));
                                    ctx->SetU64(3, ctx->GetU64(3) | 43691UL);
                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                                    {
                                        long mul_result = ((long)ctx->GetS32(2) * (long)ctx->GetS32(3));
                                        ctx->LO = (ulong)(int)mul_result;
                                        ctx->HI = (ulong)(int)(mul_result >> 32);
                                    }
                                    ctx->SetS32(2, (int)ctx->LO);
                                    var v139 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 304U));
                                    if (!v139)
                                    {
                                        ctx->SetU64(31, 0x001c773cu);
                                        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                                        sub_001B9188(ctx, ram);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetS32(2, ctx->GetS32(30) + 1);
                                        var v140 = !(ctx->GetU64(16) == ctx->GetU64(0));
                                        ctx->SetU64(30, ctx->GetU64(2) & 65535UL);
                                        if (!v140)
                                        {
                                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 340U));
                                            ctx->SetU64(31, 0x001c7758u);
                                            ctx->SetS32(5, 2);
                                            sub_00248BE0(ctx, ram);
                                            var v141 = 0x00000001L != 0;
                                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                                            if (v141) goto L_001c7794;
                                        }
                                        ctx->SetU64(31, 0x001c7768u);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_001B9DC8(ctx, ram);
                                        ctx->SetS32(4, ctx->GetS32(16) + 12);
                                        ctx->SetU64(31, 0x001c7774u);
                                        ctx->SetS32(5, ctx->GetS32(29) + 32);
                                        sub_001D51C0(ctx, ram);
                                        ctx->SetS32(3, 1);
                                        Write32(ctx, ram, ctx->GetU32(16) + 140U, ctx->GetU32(3));
                                        Write32(ctx, ram, ctx->GetU32(16) + 60U, ctx->GetU32(3));
                                    }
                                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 340U));
                                    ctx->SetU64(31, 0x001c778cu);
                                    ctx->SetS32(5, 2);
                                    sub_00248BE0(ctx, ram);
                                }
                                L_001c7790:
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                                L_001c7794:
                                ctx->SetS32(19, (int)Read32(ctx, ram, ctx->GetU32(29) + 348U));
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20U));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                ctx->SetU64(2, (ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0UL);
                                v19 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 300U));
                            } while (v19);
                        }
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 344U));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 16U));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(2)) ? 1UL : 0UL);
                        v17 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        Write32(ctx, ram, ctx->GetU32(29) + 300U, ctx->GetU32(5));
                    } while (v17);
                }
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 304U));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001c77d4u);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001B9AD8(ctx, ram);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 336U));
                ctx->SetS32(5, 1);
                ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 312U));
                ctx->SetU64(31, 0x001c77e8u);
                ctx->SetS32(6, 1);
                sub_00248B20(ctx, ram);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 8U));
                ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL);
                var v142 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(4) + 3);
                if (!v142)
                {
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 336U));
                    ctx->SetU64(31, 0x001c7808u);
                    Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(2));
                    sub_00248AD0(ctx, ram);
                    var v143 = 0x00000001L != 0;
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 336U));
                    if (v143) goto L_001c7890;
                }
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 336U));
                ctx->SetU64(31, 0x001c7820u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00175280(ctx, ram);
                var v144 = 0x00000001L != 0;
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 336U));
                if (v144) goto L_001c7890;
                L_001c7828:
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 0x001c7834u);
                ctx->SetS32(5, ctx->GetS32(5) + -3);
                sub_00248AD0(ctx, ram);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                ctx->SetS32(5, 2);
                ctx->SetS32(3, ctx->GetS32(3) + -3);
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001c784cu);
                Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(3));
                sub_00248BE0(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetS32(5, ctx->GetS32(29) + 284);
                ctx->SetU64(31, 0x001c785cu);
                ctx->SetS32(6, ctx->GetS32(29) + 288);
                sub_00248DC8(ctx, ram);
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 284U));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(6) + 12U));
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 288U));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0U));
                Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU32(2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(2) + 0U));
                ctx->SetU64(3, ctx->GetU64(2) & 2UL);
                var v145 = ctx->GetU64(3) == ctx->GetU64(0);
                Write32(ctx, ram, ctx->GetU32(29) + 328U, ctx->GetU32(2));
                if (v145) goto L_001c78a8;
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 336U));
                L_001c7890:
                ctx->SetU64(31, 0x001c789cu);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                var v146 = 0x00000001L != 0;
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                if (v146) goto L_001c8314;
                L_001c78a8:
                ctx->SetS32(16, ctx->GetS32(29) + 208);
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 336U));
                ctx->SetU64(31, 0x001c78b8u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001C5470(ctx, ram);
                ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 328U));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 208U));
                ctx->SetU64(7, ctx->GetU64(7) | 6UL);
                ctx->SetU64(2, ctx->GetU64(2) & 16UL);
                var v147 = ctx->GetU64(2) == ctx->GetU64(0);
                Write32(ctx, ram, ctx->GetU32(29) + 328U, ctx->GetU32(7));
                if (!v147)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001c78dcu);
                    ctx->SetS32(5, 16);
                    sub_001E2E40(ctx, ram);
                    ctx->SetS32(8, 2);
                    var v148 = ctx->GetU64(2) == ctx->GetU64(8);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!v148)
                    {
                        ctx->SetS32(9, 12);
                        var v149 = ctx->GetU64(2) == ctx->GetU64(9);
                        ctx->SetS32(4, 13);
                        if (!v149)
                        {
                            var v150 = ctx->GetU64(2) == ctx->GetU64(4);
                            ctx->SetS32(5, 14);
                            if (!v150)
                            {
                                var v151 = ctx->GetU64(2) == ctx->GetU64(5);
                                ctx->SetS32(6, 16);
                                if (!v151 && !(ctx->GetU64(2) == ctx->GetU64(6))) goto L_001c7918;
                            }
                        }
                    }
                    ctx->SetS32(3, 1);
                    L_001c7918:
                    var v152 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (v152) goto L_001c7980;
                }
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 208U));
                ctx->SetU64(2, ctx->GetU64(2) & 32UL);
                var v153 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(29) + 208);
                if (!v153)
                {
                    ctx->SetU64(31, 0x001c7930u);
                    ctx->SetS32(5, 32);
                    sub_001E2E40(ctx, ram);
                    ctx->SetS32(7, 2);
                    var v154 = ctx->GetU64(2) == ctx->GetU64(7);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!v154)
                    {
                        ctx->SetS32(8, 12);
                        var v155 = ctx->GetU64(2) == ctx->GetU64(8);
                        ctx->SetS32(9, 13);
                        if (!v155)
                        {
                            var v156 = ctx->GetU64(2) == ctx->GetU64(9);
                            ctx->SetS32(4, 14);
                            if (!v156)
                            {
                                var v157 = ctx->GetU64(2) == ctx->GetU64(4);
                                ctx->SetS32(5, 16);
                                if (!v157 && !(ctx->GetU64(2) == ctx->GetU64(5))) goto L_001c796c;
                            }
                        }
                    }
                    ctx->SetS32(3, 1);
                    L_001c796c:
                    var v158 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (v158) goto L_001c7980;
                    var v159 = 0x00000001L != 0;
                    ctx->SetS32(2, 1);
                    if (v159) goto L_001c7980;
                }
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                L_001c7980:
                var v160 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 208U));
                if (!v160)
                {
                    ctx->SetU64(2, ctx->GetU64(2) & 16UL);
                    ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(2)) ? 1UL : 0UL);
                    var v161 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(29) + 284U));
                    if (!v161)
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 288U));
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        var v162 = 0x00000001L != 0;
                        ctx->SetS32(16, ctx->GetS32(2) + 1);
                        if (v162) goto L_001c79c0;
                    }
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 288U));
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(2) + -1);
                    L_001c79c0:
                    ctx->SetS32(22, (int)Read32(ctx, ram, ctx->GetU32(29) + 284U));
                    ctx->SetS32(23, ctx->GetS32(18) + 1);
                    ctx->SetS32(2, ctx->GetS32(18) + -1);
                    ctx->SetS32(6, ctx->GetS32(22) + -1);
                    ctx->SetS32(5, ctx->GetS32(22) + 1);
                    Write32(ctx, ram, ctx->GetU32(29) + 332U, ctx->GetU32(6));
                    var v163 = ctx->GetS64(16) <= 0L;
                    if (ctx->GetU64(3) != 0)
                    {
                        ctx->SetU64(23, ctx->GetU64(2));
                    }
                    if (!v163)
                    {
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 20U));
                        ctx->SetS32(2, ctx->GetS32(2) + -2);
                        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(16)) ? 1UL : 0UL);
                        var v164 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(20, 2);
                        if (v164) goto L_001c7a20;
                        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                        ctx->SetS32(2, (int)ctx->GetU32(17) << 2);
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(8) + 12U));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                        Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU32(3));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                        ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(3) + 0U));
                        var v165 = 0x00000001L != 0;
                        ctx->SetU64(20, ctx->GetU64(2) & 2UL);
                        if (v165) goto L_001c7a20;
                    }
                    ctx->SetS32(20, 2);
                    L_001c7a20:
                    var v166 = ctx->GetS64(17) <= 0L;
                    ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                    if (!v166)
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(9) + 16U));
                        ctx->SetS32(2, ctx->GetS32(2) + -2);
                        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(17)) ? 1UL : 0UL);
                        var v167 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(19, 2);
                        if (v167) goto L_001c7a64;
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 12U));
                        ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                        Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU32(3));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
                        ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(3) + 0U));
                        var v168 = 0x00000001L != 0;
                        ctx->SetU64(19, ctx->GetU64(2) & 2UL);
                        if (v168) goto L_001c7a64;
                    }
                    ctx->SetS32(19, 2);
                    L_001c7a64:
                    var v169 = ctx->GetS64(17) <= 0L;
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                    if (!v169)
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 16U));
                        ctx->SetS32(2, ctx->GetS32(2) + -2);
                        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(17)) ? 1UL : 0UL);
                        var v170 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(30, 2);
                        if (v170) goto L_001c7aa8;
                        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 332U));
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(6) + 12U));
                        ctx->SetS32(2, (int)ctx->GetU32(7) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                        Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU32(3));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
                        ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(3) + 0U));
                        var v171 = 0x00000001L != 0;
                        ctx->SetU64(30, ctx->GetU64(2) & 2UL);
                        if (v171) goto L_001c7aa8;
                    }
                    ctx->SetS32(30, 2);
                    L_001c7aa8:
                    var v172 = ctx->GetS64(16) <= 0L;
                    ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                    if (!v172)
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(8) + 20U));
                        ctx->SetS32(2, ctx->GetS32(2) + -2);
                        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(16)) ? 1UL : 0UL);
                        var v173 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(21, 2);
                        if (v173) goto L_001c7af0;
                        ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                        ctx->SetS32(2, (int)ctx->GetU32(22) << 2);
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(9) + 12U));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                        Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU32(3));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(23));
                        ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(3) + 0U));
                        var v174 = 0x00000001L != 0;
                        ctx->SetU64(21, ctx->GetU64(2) & 2UL);
                        if (v174) goto L_001c7af0;
                    }
                    ctx->SetS32(21, 2);
                    L_001c7af0:
                    if (!(ctx->GetU64(20) == ctx->GetU64(0)))
                    {
                        var v175 = !(ctx->GetU64(19) == ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(29) + 64);
                        if (v175) goto L_001c7b58;
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 312U));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001c7b0cu);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00248B20(ctx, ram);
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 8U));
                        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL);
                        var v176 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(4) + 3);
                        if (!v176)
                        {
                            ctx->SetS32(5, ctx->GetS32(29) + 64);
                            ctx->SetU64(31, 0x001c7b2cu);
                            Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(2));
                            sub_00248AD0(ctx, ram);
                            var v177 = 0x00000001L != 0;
                            ctx->SetS32(4, ctx->GetS32(29) + 64);
                            if (v177) goto L_001c7b48;
                        }
                        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetS32(6, ctx->GetS32(29) + 64);
                        ctx->SetU64(31, 0x001c7b44u);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00175280(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        L_001c7b48:
                        ctx->SetU64(31, 0x001c7b50u);
                        ctx->SetS32(5, 2);
                        sub_00248BE0(ctx, ram);
                    }
                    if (ctx->GetU64(19) == ctx->GetU64(0)) goto L_001c7bc0;
                    L_001c7b58:
                    var v178 = !(ctx->GetU64(20) == ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(29) + 64);
                    if (!v178)
                    {
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 312U));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001c7b74u);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00248B20(ctx, ram);
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 8U));
                        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL);
                        var v179 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(4) + 3);
                        if (!v179)
                        {
                            ctx->SetS32(5, ctx->GetS32(29) + 64);
                            ctx->SetU64(31, 0x001c7b94u);
                            Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(2));
                            sub_00248AD0(ctx, ram);
                            var v180 = 0x00000001L != 0;
                            ctx->SetS32(4, ctx->GetS32(29) + 64);
                            if (v180) goto L_001c7bb0;
                        }
                        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetS32(6, ctx->GetS32(29) + 64);
                        ctx->SetU64(31, 0x001c7bacu);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00175280(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        L_001c7bb0:
                        ctx->SetU64(31, 0x001c7bb8u);
                        ctx->SetS32(5, 2);
                        sub_00248BE0(ctx, ram);
                    }
                    L_001c7bc0:
                    if (!(ctx->GetU64(30) == ctx->GetU64(0)))
                    {
                        var v181 = !(ctx->GetU64(21) == ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(29) + 64);
                        if (v181) goto L_001c7c30;
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 312U));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001c7bdcu);
                        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                        sub_00248B20(ctx, ram);
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 8U));
                        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL);
                        var v182 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(4) + 3);
                        if (!v182)
                        {
                            ctx->SetS32(5, ctx->GetS32(29) + 64);
                            ctx->SetU64(31, 0x001c7bfcu);
                            Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(2));
                            sub_00248AD0(ctx, ram);
                            var v183 = 0x00000001L != 0;
                            ctx->SetS32(4, ctx->GetS32(29) + 64);
                            if (v183) goto L_001c7c18;
                        }
                        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetS32(6, ctx->GetS32(29) + 64);
                        ctx->SetU64(31, 0x001c7c14u);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00175280(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        L_001c7c18:
                        ctx->SetU64(31, 0x001c7c20u);
                        ctx->SetS32(5, 2);
                        sub_00248BE0(ctx, ram);
                    }
                    var v184 = ctx->GetU64(21) == ctx->GetU64(0);
                    ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                    if (v184) goto L_001c82e0;
                    L_001c7c30:
                    var v185 = !(ctx->GetU64(30) == ctx->GetU64(0));
                    ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                    if (v185) goto L_001c82e0;
                    ctx->SetS32(2, ctx->GetS32(29) + 64);
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 332U));
                    ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 312U));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001c7c48u);
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00248B20(ctx, ram);
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 8U));
                    ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL);
                    var v186 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(4) + 3);
                    if (!v186)
                    {
                        ctx->SetS32(5, ctx->GetS32(29) + 64);
                        ctx->SetU64(31, 0x001c7c68u);
                        Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(2));
                        sub_00248AD0(ctx, ram);
                        var v187 = 0x00000001L != 0;
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        if (v187) goto L_001c7c84;
                    }
                    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetS32(6, ctx->GetS32(29) + 64);
                    ctx->SetU64(31, 0x001c7c80u);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00175280(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 64);
                    L_001c7c84:
                    ctx->SetU64(31, 0x001c7c8cu);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                    var v188 = 0x00000001L != 0;
                    ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                    if (v188) goto L_001c82e0;
                }
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 284U));
                ctx->SetU64(2, (ctx->GetS64(3) < 2L) ? 1UL : 0UL);
                var v189 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                if (!v189)
                {
                    ctx->SetS32(2, ctx->GetS32(3) + -1);
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 288U));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 12U));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                    Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU32(3));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                    ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(3) + 0U));
                    ctx->SetU64(2, ctx->GetU64(2) & 2UL);
                    var v190 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 284U));
                    if (!v190)
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 208U));
                        ctx->SetS32(3, 1);
                        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                        var v191 = !(ctx->GetU64(2) == ctx->GetU64(3));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!v191)
                        {
                            ctx->SetS32(4, ctx->GetS32(29) + 208);
                            ctx->SetU64(31, 0x001c7cf8u);
                            ctx->SetS32(5, 1);
                            sub_001E2E40(ctx, ram);
                            ctx->SetS32(4, 2);
                            var v192 = ctx->GetU64(2) == ctx->GetU64(4);
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!v192)
                            {
                                ctx->SetS32(5, 12);
                                var v193 = ctx->GetU64(2) == ctx->GetU64(5);
                                ctx->SetS32(6, 13);
                                if (!v193)
                                {
                                    var v194 = ctx->GetU64(2) == ctx->GetU64(6);
                                    ctx->SetS32(7, 14);
                                    if (!v194)
                                    {
                                        var v195 = ctx->GetU64(2) == ctx->GetU64(7);
                                        ctx->SetS32(8, 16);
                                        if (!v195)
                                        {
                                            var v196 = !(ctx->GetU64(2) == ctx->GetU64(8));
                                            ctx->SetU64(2, ctx->GetU64(3) ^ 1UL);
                                            if (v196) goto L_001c7d3c;
                                        }
                                    }
                                }
                            }
                            ctx->SetS32(3, 1);
                            ctx->SetU64(2, ctx->GetU64(3) ^ 1UL);
                        }
                        L_001c7d3c:
                        var v197 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                        if (!v197)
                        {
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 284U));
                            ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 320U));
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 288U));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(9) + 12U));
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                            ctx->SetS32(4, (int)ctx->GetU32(4) << 3);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                            Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU32(3));
                            ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
                            ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(4) + 0U));
                            ctx->SetU64(2, ctx->GetU64(2) & 48UL);
                            var v198 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!v198)
                            {
                                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(4) + 3U));
                                ctx->SetS32(4, 2);
                                var v199 = ctx->GetU64(2) == ctx->GetU64(4);
                                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!v199)
                                {
                                    ctx->SetS32(5, 12);
                                    var v200 = ctx->GetU64(2) == ctx->GetU64(5);
                                    ctx->SetS32(6, 13);
                                    if (!v200)
                                    {
                                        var v201 = ctx->GetU64(2) == ctx->GetU64(6);
                                        ctx->SetS32(7, 14);
                                        if (!v201)
                                        {
                                            var v202 = ctx->GetU64(2) == ctx->GetU64(7);
                                            ctx->SetS32(8, 16);
                                            if (!v202 && !(ctx->GetU64(2) == ctx->GetU64(8))) goto L_001c7dac;
                                        }
                                    }
                                }
                                ctx->SetS32(3, 1);
                                L_001c7dac:
                                var v203 = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(2, 1);
                                if (!v203)
                                {
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                            }
                            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
                            var v204 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 284U));
                            if (!v204)
                            {
                                ctx->SetS32(16, ctx->GetS32(29) + 128);
                                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 288U));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 312U));
                                ctx->SetS32(5, ctx->GetS32(5) + -1);
                                ctx->SetU64(31, 0x001c7de0u);
                                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00248B20(ctx, ram);
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 8U));
                                ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL);
                                var v205 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, ctx->GetS32(4) + 3);
                                if (!v205)
                                {
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x001c7e00u);
                                    Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(2));
                                    sub_00248AD0(ctx, ram);
                                    var v206 = 0x00000001L != 0;
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    if (v206) goto L_001c7e1c;
                                }
                                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x001c7e18u);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00175280(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                L_001c7e1c:
                                ctx->SetU64(31, 0x001c7e24u);
                                ctx->SetS32(5, 2);
                                sub_00248BE0(ctx, ram);
                            }
                            ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                        }
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 284U));
                    }
                }
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(9) + 16U));
                ctx->SetS32(2, ctx->GetS32(2) + -2);
                ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1UL : 0UL);
                var v207 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(3) + 1);
                if (!v207)
                {
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 288U));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 12U));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                    Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU32(3));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                    ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(3) + 0U));
                    ctx->SetU64(2, ctx->GetU64(2) & 2UL);
                    var v208 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 288U));
                    if (v208) goto L_001c7fc8;
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 208U));
                    ctx->SetU64(2, ctx->GetU64(2) & 4UL);
                    var v209 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(29) + 208);
                    if (!v209)
                    {
                        ctx->SetU64(31, 0x001c7e88u);
                        ctx->SetS32(5, 4);
                        sub_001E2E40(ctx, ram);
                        ctx->SetS32(4, 2);
                        var v210 = ctx->GetU64(2) == ctx->GetU64(4);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!v210)
                        {
                            ctx->SetS32(5, 12);
                            var v211 = ctx->GetU64(2) == ctx->GetU64(5);
                            ctx->SetS32(6, 13);
                            if (!v211)
                            {
                                var v212 = ctx->GetU64(2) == ctx->GetU64(6);
                                ctx->SetS32(7, 14);
                                if (!v212)
                                {
                                    var v213 = ctx->GetU64(2) == ctx->GetU64(7);
                                    ctx->SetS32(8, 16);
                                    if (!v213)
                                    {
                                        var v214 = !(ctx->GetU64(2) == ctx->GetU64(8));
                                        ctx->SetU64(2, ctx->GetU64(3) ^ 1UL);
                                        if (v214) goto L_001c7ed4;
                                    }
                                }
                            }
                        }
                        ctx->SetS32(3, 1);
                        var v215 = 0x00000001L != 0;
                        ctx->SetU64(2, ctx->GetU64(3) ^ 1UL);
                        if (v215) goto L_001c7ed4;
                    }
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    L_001c7ed4:
                    var v216 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 288U));
                    if (v216) goto L_001c7fc8;
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 284U));
                    ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 320U));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 288U));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(9) + 12U));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(4, (int)ctx->GetU32(4) << 3);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                    Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU32(3));
                    ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
                    ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(4) + 0U));
                    ctx->SetU64(2, ctx->GetU64(2) & 48UL);
                    var v217 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!v217)
                    {
                        ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(4) + 3U));
                        ctx->SetS32(4, 2);
                        var v218 = ctx->GetU64(2) == ctx->GetU64(4);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!v218)
                        {
                            ctx->SetS32(5, 12);
                            var v219 = ctx->GetU64(2) == ctx->GetU64(5);
                            ctx->SetS32(6, 13);
                            if (!v219)
                            {
                                var v220 = ctx->GetU64(2) == ctx->GetU64(6);
                                ctx->SetS32(7, 14);
                                if (!v220)
                                {
                                    var v221 = ctx->GetU64(2) == ctx->GetU64(7);
                                    ctx->SetS32(8, 16);
                                    if (!v221 && !(ctx->GetU64(2) == ctx->GetU64(8))) goto L_001c7f44;
                                }
                            }
                        }
                        ctx->SetS32(3, 1);
                        L_001c7f44:
                        var v222 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(2, 1);
                        if (!v222)
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                    ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
                    var v223 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 284U));
                    if (!v223)
                    {
                        ctx->SetS32(16, ctx->GetS32(29) + 128);
                        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 288U));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 312U));
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        ctx->SetU64(31, 0x001c7f78u);
                        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00248B20(ctx, ram);
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 8U));
                        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL);
                        var v224 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(4) + 3);
                        if (!v224)
                        {
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x001c7f98u);
                            Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(2));
                            sub_00248AD0(ctx, ram);
                            var v225 = 0x00000001L != 0;
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            if (v225) goto L_001c7fb4;
                        }
                        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001c7fb0u);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00175280(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        L_001c7fb4:
                        ctx->SetU64(31, 0x001c7fbcu);
                        ctx->SetS32(5, 2);
                        sub_00248BE0(ctx, ram);
                    }
                }
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 288U));
                L_001c7fc8:
                ctx->SetU64(2, (ctx->GetS64(5) < 2L) ? 1UL : 0UL);
                var v226 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                if (!v226)
                {
                    ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 284U));
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(9) + 12U));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                    Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU32(3));
                    ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
                    ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(3) + 4294967295U));
                    ctx->SetU64(2, ctx->GetU64(2) & 2UL);
                    var v227 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                    if (!v227)
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 208U));
                        ctx->SetS32(3, 2);
                        ctx->SetU64(2, ctx->GetU64(2) & 2UL);
                        var v228 = !(ctx->GetU64(2) == ctx->GetU64(3));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!v228)
                        {
                            ctx->SetS32(4, ctx->GetS32(29) + 208);
                            ctx->SetU64(31, 0x001c801cu);
                            ctx->SetS32(5, 2);
                            sub_001E2E40(ctx, ram);
                            ctx->SetS32(4, 2);
                            var v229 = ctx->GetU64(2) == ctx->GetU64(4);
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!v229)
                            {
                                ctx->SetS32(5, 12);
                                var v230 = ctx->GetU64(2) == ctx->GetU64(5);
                                ctx->SetS32(6, 13);
                                if (!v230)
                                {
                                    var v231 = ctx->GetU64(2) == ctx->GetU64(6);
                                    ctx->SetS32(7, 14);
                                    if (!v231)
                                    {
                                        var v232 = ctx->GetU64(2) == ctx->GetU64(7);
                                        ctx->SetS32(8, 16);
                                        if (!v232)
                                        {
                                            var v233 = !(ctx->GetU64(2) == ctx->GetU64(8));
                                            ctx->SetU64(2, ctx->GetU64(3) ^ 1UL);
                                            if (v233) goto L_001c8068;
                                        }
                                    }
                                }
                            }
                            ctx->SetS32(3, 1);
                            ctx->SetU64(2, ctx->GetU64(3) ^ 1UL);
                        }
                        L_001c8068:
                        var v234 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                        if (!v234)
                        {
                            ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 320U));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 284U));
                            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(9) + 12U));
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 288U));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                            ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
                            Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU32(4));
                            ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                            ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(3) + 0U));
                            ctx->SetU64(2, ctx->GetU64(2) & 48UL);
                            var v235 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(4, 2);
                            if (!v235)
                            {
                                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(3) + 3U));
                                var v236 = ctx->GetU64(2) == ctx->GetU64(4);
                                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!v236)
                                {
                                    ctx->SetS32(5, 12);
                                    var v237 = ctx->GetU64(2) == ctx->GetU64(5);
                                    ctx->SetS32(6, 13);
                                    if (!v237)
                                    {
                                        var v238 = ctx->GetU64(2) == ctx->GetU64(6);
                                        ctx->SetS32(7, 14);
                                        if (!v238)
                                        {
                                            var v239 = ctx->GetU64(2) == ctx->GetU64(7);
                                            ctx->SetS32(8, 16);
                                            if (!v239 && !(ctx->GetU64(2) == ctx->GetU64(8))) goto L_001c80d8;
                                        }
                                    }
                                }
                                ctx->SetS32(3, 1);
                                L_001c80d8:
                                var v240 = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(2, 1);
                                if (v240) goto L_001c80e0;
                            }
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            L_001c80e0:
                            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
                            var v241 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 288U));
                            if (!v241)
                            {
                                ctx->SetS32(16, ctx->GetS32(29) + 128);
                                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 284U));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 312U));
                                ctx->SetS32(6, ctx->GetS32(6) + -1);
                                ctx->SetU64(31, 0x001c8100u);
                                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00248B20(ctx, ram);
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 8U));
                                ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL);
                                var v242 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, ctx->GetS32(4) + 3);
                                if (!v242)
                                {
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x001c8120u);
                                    Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(2));
                                    sub_00248AD0(ctx, ram);
                                    var v243 = 0x00000001L != 0;
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    if (v243) goto L_001c813c;
                                }
                                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x001c8138u);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00175280(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                L_001c813c:
                                ctx->SetU64(31, 0x001c8144u);
                                ctx->SetS32(5, 2);
                                sub_00248BE0(ctx, ram);
                            }
                            ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                        }
                    }
                }
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 288U));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(9) + 20U));
                ctx->SetS32(2, ctx->GetS32(2) + -2);
                ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(2)) ? 1UL : 0UL);
                var v244 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                if (!v244)
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 284U));
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 12U));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                    Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU32(3));
                    ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
                    ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(3) + 1U));
                    ctx->SetU64(2, ctx->GetU64(2) & 2UL);
                    var v245 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                    if (v245) goto L_001c82e0;
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 208U));
                    ctx->SetU64(2, ctx->GetU64(2) & 8UL);
                    var v246 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(29) + 208);
                    if (!v246)
                    {
                        ctx->SetU64(31, 0x001c81a4u);
                        ctx->SetS32(5, 8);
                        sub_001E2E40(ctx, ram);
                        ctx->SetS32(4, 2);
                        var v247 = ctx->GetU64(2) == ctx->GetU64(4);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!v247)
                        {
                            ctx->SetS32(5, 12);
                            var v248 = ctx->GetU64(2) == ctx->GetU64(5);
                            ctx->SetS32(6, 13);
                            if (!v248)
                            {
                                var v249 = ctx->GetU64(2) == ctx->GetU64(6);
                                ctx->SetS32(7, 14);
                                if (!v249)
                                {
                                    var v250 = ctx->GetU64(2) == ctx->GetU64(7);
                                    ctx->SetS32(8, 16);
                                    if (!v250)
                                    {
                                        var v251 = !(ctx->GetU64(2) == ctx->GetU64(8));
                                        ctx->SetU64(2, ctx->GetU64(3) ^ 1UL);
                                        if (v251) goto L_001c81f0;
                                    }
                                }
                            }
                        }
                        ctx->SetS32(3, 1);
                        var v252 = 0x00000001L != 0;
                        ctx->SetU64(2, ctx->GetU64(3) ^ 1UL);
                        if (v252) goto L_001c81f0;
                    }
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    L_001c81f0:
                    var v253 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                    if (v253) goto L_001c82e0;
                    ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 320U));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 284U));
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(9) + 12U));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 288U));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 0U));
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
                    Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetU32(4));
                    ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                    ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(3) + 0U));
                    ctx->SetU64(2, ctx->GetU64(2) & 48UL);
                    var v254 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, 2);
                    if (!v254)
                    {
                        ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(3) + 3U));
                        var v255 = ctx->GetU64(2) == ctx->GetU64(4);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!v255)
                        {
                            ctx->SetS32(5, 12);
                            var v256 = ctx->GetU64(2) == ctx->GetU64(5);
                            ctx->SetS32(6, 13);
                            if (!v256)
                            {
                                var v257 = ctx->GetU64(2) == ctx->GetU64(6);
                                ctx->SetS32(7, 14);
                                if (!v257)
                                {
                                    var v258 = ctx->GetU64(2) == ctx->GetU64(7);
                                    ctx->SetS32(8, 16);
                                    if (!v258 && !(ctx->GetU64(2) == ctx->GetU64(8))) goto L_001c8260;
                                }
                            }
                        }
                        ctx->SetS32(3, 1);
                        L_001c8260:
                        var v259 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(2, 1);
                        if (v259) goto L_001c8268;
                    }
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    L_001c8268:
                    ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
                    var v260 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 288U));
                    if (!v260)
                    {
                        ctx->SetS32(16, ctx->GetS32(29) + 128);
                        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 284U));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(29) + 312U));
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                        ctx->SetU64(31, 0x001c8290u);
                        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00248B20(ctx, ram);
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 8U));
                        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL);
                        var v261 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(4) + 3);
                        if (!v261)
                        {
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x001c82b0u);
                            Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(2));
                            sub_00248AD0(ctx, ram);
                            var v262 = 0x00000001L != 0;
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            if (v262) goto L_001c82cc;
                        }
                        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001c82c8u);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00175280(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        L_001c82cc:
                        ctx->SetU64(31, 0x001c82d4u);
                        ctx->SetS32(5, 2);
                        sub_00248BE0(ctx, ram);
                    }
                }
                ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(29) + 316U));
                L_001c82e0:
                ctx->SetS32(5, 2);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 284U));
                ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(9) + 12U));
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(29) + 288U));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 336U));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0U));
                ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(6));
                Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU32(2));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 328U));
                ctx->SetU64(31, 0x001c830cu);
                Write8(ctx, ram, ctx->GetU32(6) + 0U, (byte)ctx->GetU32(2));
                sub_00248BE0(ctx, ram);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                L_001c8314:
                ctx->SetS32(3, -1431699456);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 0U));
                ctx->SetU64(3, ctx->GetU64(3) | 43691UL);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                {
                    long mul_result = ((long)ctx->GetS32(2) * (long)ctx->GetS32(3));
                    ctx->LO = (ulong)(int)mul_result;
                    ctx->HI = (ulong)(int)(mul_result >> 32);
                }
                ctx->SetS32(2, (int)ctx->LO);
                var v263 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
                if (v263) goto L_001c7828;
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 360U));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 292U));
                ctx->SetU64(31, 0x001c833cu);
                Write32(ctx, ram, ctx->GetU32(29) + 312U, ctx->GetU32(3));
                sub_001C96A0(ctx, ram);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 308U));
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 312U));
                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(5)) ? 1UL : 0UL);
                v5 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
            } while (v5);
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 296U));
        }
        ctx->SetU64(31, 0x001c835cu);
        ctx->SetS32(4, 139);
        sub_00248940(ctx, ram);
        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(29) + 36U));
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(17)) ? 1UL : 0UL);
        var v264 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 32U));
        if (!v264)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            while (true)
            {
                ctx->SetU64(31, 0x001c8380u);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 3);
                ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(17)) ? 1UL : 0UL);
                var v265 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!v265) break;
            }
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 32U));
        }
        var v266 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29) + 0U));
        if (!v266)
        {
            ctx->SetU64(31, 0x001c83a4u);
            sub_003C0540(ctx, ram);
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29) + 0U));
        }
        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(29) + 4U));
        ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(17)) ? 1UL : 0UL);
        var v267 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(29) + ctx->GetU64(0));
        if (!v267)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            while (true)
            {
                ctx->SetU64(31, 0x001c83c8u);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 3);
                ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(17)) ? 1UL : 0UL);
                var v268 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!v268) break;
            }
        }
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(18) + 0U));
        var v269 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 512U));
        if (!v269)
        {
            ctx->SetU64(31, 0x001c83ecu);
            sub_003C0540(ctx, ram);
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 512U));
        }
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 496U));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 480U));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 464U));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 448U));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 432U));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 416U));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 400U));
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 384U));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 368U));
        ctx->SetS32(29, ctx->GetS32(29) + 528);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
