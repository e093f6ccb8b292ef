/*
 * Two routines that work on guest memory through a CpuContext register file and the ram buffer,
 * with register 29 as the stack pointer, register 31 as the return address, registers 4 to 6 as
 * arguments and register 2 as the result. sub_001A0380 walks a grid header: row count at +0,
 * column count at +4 and a cell base at +8, with 16-byte cells. For each cell it moves the first
 * three words to stack scratch, zeroes them in place, and passes a nonzero first word to
 * sub_003C0540. sub_001A0498 reads the column count and cell base of its first argument at the
 * same offsets. It gets a list of 8-byte (row, column) entries through an indirect call on its
 * second argument and checks every item of each named cell against a circular list rooted at that
 * argument plus 28. It returns sub_001A0698's result for the first item without a matching node,
 * and 1 otherwise.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Expects the grid header address in register 4 and works by side effect on the cells. Only
    /// registers 16 to 19 and the header fields in memory carry loop state across the call to
    /// sub_003C0540.
    /// </summary>
    public static void sub_001A0380(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no frame is pushed and no
        // saved register is touched.
        if (RuntimeDispatcher.CheckEntry(0x1A0380u, ctx, ram)) return;
        // Basic block (entry) [0x1A0380, 0x1A03C4)
        ctx->SetS32(29, ctx->GetS32(29)+-128);
        // The 128-byte frame holds registers 16 to 19 and 31 at offsets 48 to 112, so offsets 0 to
        // 11 are free as scratch for one cell's three words.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+96, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+80, ctx->GetVec(18));
        // Adding register 0, which reads as zero, makes this a plain copy: register 17 keeps the
        // header pointer for the whole routine.
        ctx->SetU64(17, ctx->GetU64(4)+ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+112, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+64, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+48, ctx->GetU64(31));
        // The row count is sign-extended, so a count with its top bit set fails the
        // greater-than-zero test and the routine goes straight to the exit.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        {
            bool __t0 = (ctx->GetS64(2) > 0);
            // Register 18 is the row index, starting at 0.
            ctx->SetU64(18, ctx->GetU64(0)+ctx->GetU64(0));
            if (__t0)
            {
                // Basic block [0x1A03C4, 0x1A0470)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+4));
                // One pass per row; the only way out is the break once the next row index is no
                // longer below the row count.
                while (true)
                {
                    // Basic block [0x1A03D4, 0x1A0470)
                    ctx->SetU64(5, ctx->GetU64(0)+ctx->GetU64(0));
                    {
                        // Register 19 precomputes row + 1 so the row advance at the bottom needs
                        // no arithmetic after the column loop.
                        bool __t1 = (ctx->GetS64(3) > 0);
                        ctx->SetS32(19, ctx->GetS32(18)+1);
                        if (__t1)
                        {
                            // Basic block [0x1A0470, 0x1A04B0)
                            { long __m = (long)ctx->GetS32(18)*(long)ctx->GetS32(3); ctx->LO = (ulong)(int)__m; ctx->HI = (ulong)(int)(__m >> 32); ctx->SetS32(4, (int)__m); }
                            // One pass per column. Register 4 enters holding row × column count,
                            // and register 5 holds the column.
                            do
                            {
                                // Basic block [0x1A0488, 0x1A04B0)
                                ctx->SetS32(2, ctx->GetS32(4)+ctx->GetS32(5));
                                // The cell base is reread on every pass. With 3 columns, row 2 and
                                // column 1 give index 2×3+1 = 7, shifted left by 4 to a byte
                                // offset of 112.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+8));
                                ctx->SetS32(2, (int)ctx->GetU32(2)<<4);
                                ctx->SetS32(4, ctx->GetS32(4)+ctx->GetS32(2));
                                // The scratch words are zeroed first so the exchanges below leave
                                // zeros in the cell while the scratch ends up holding the cell's
                                // old words.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+4, ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+8, ctx->GetU32(0));
                                // Basic block [0x1A04B0, 0x1A04F4)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                // Each of the three words is exchanged between the cell and the
                                // scratch at the same offset, leaving the cell all zero.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+4));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+4));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+4, ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+4, ctx->GetU32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+8));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+8));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+8, ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+8, ctx->GetU32(3));
                                // The next column index goes into register 16 because register 5
                                // is reused just below and does not survive the call.
                                ctx->SetS32(16, ctx->GetS32(5)+1);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+4));
                                // This loop only moves register 3 in 4-byte steps from the first
                                // scratch word toward the second. For first 0x100 and second
                                // 0x108, register 3 goes 0x104, 0x108, 0x10C and the loop stops
                                // when 0x108 < 0x108 fails.
                                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                                {
                                    bool __t2 = (ctx->GetU64(2) != ctx->GetU64(0));
                                    ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0));
                                    if (__t2)
                                    {
                                        ctx->SetS32(3, ctx->GetS32(3)+4);
                                        do
                                        {
                                            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                                            ctx->SetS32(3, ctx->GetS32(3)+4);
                                        } while(ctx->GetU64(2) != ctx->GetU64(0));
                                    }
                                }
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                // A zero first word skips the call; both paths then reload the
                                // column count into register 3.
                                if (ctx->GetU64(4) == ctx->GetU64(0))
                                {
                                    // Basic block [0x1A0514, 0x1A0534)
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+4));
                                }
                                else
                                {
                                    // Basic block [0x1A0520, 0x1A0540)
                                    ctx->SetU64(31, 1705044);
                                    // Register 31 was loaded just above. Register 3 is reloaded
                                    // and register 4 recomputed after the call instead of being
                                    // trusted across it.
                                    sub_003C0540(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+4));
                                }
                                // Basic block [0x1A0534, 0x1A06B8)
                                ctx->SetU64(5, ctx->GetU64(16)+ctx->GetU64(0));
                                // The comparison is signed and uses the column count as reread
                                // from the header, so a count changed during the call is honoured.
                                ctx->SetU64(2, (ulong)((ctx->GetS64(5) < ctx->GetS64(3)) ? 1 : 0));
                                { long __m = (long)ctx->GetS32(18)*(long)ctx->GetS32(3); ctx->LO = (ulong)(int)__m; ctx->HI = (ulong)(int)(__m >> 32); ctx->SetS32(4, (int)__m); }
                            } while(ctx->GetU64(2) != ctx->GetU64(0));
                        }
                        // Basic block [0x1A06B8, 0x1A06CC)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        // Advances to the row + 1 value saved in register 19 before the column
                        // loop.
                        ctx->SetU64(18, ctx->GetU64(19)+ctx->GetU64(0));
                        // The row count is reread from the header, and the loop ends when the new
                        // row index is no longer below it.
                        ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(2)) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        // Basic block [0x1A06CC, 0x1A06E4)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+4));
                    }
                }
            }
        }
        // Basic block [0x1A06E4, 0x1A0720) (exit)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+112));
        // Restores the saved registers from the same frame offsets used on entry; this is also the
        // path taken when the row count is zero or negative.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+48));
        // Pops the 128-byte frame before handing control back.
        ctx->SetS32(29, ctx->GetS32(29)+128);
        // OnReturn receives the restored register 31, not the values loaded before the inner
        // calls.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Expects a grid header in register 4 and an object in register 5, and leaves its result in
    /// register 2.
    /// </summary>
    public static void sub_001A0498(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the body, leaving registers and memory untouched.
        if (RuntimeDispatcher.CheckEntry(0x1A0498u, ctx, ram)) return;
        // Basic block (entry) [0x1A0498, 0x1A057C)
        ctx->SetS32(29, ctx->GetS32(29)+-224);
        // The 224-byte frame keeps the first argument at +48 and the entry index at +52 in memory,
        // because register 4 is overwritten by every call; offsets 0, 16 and 32 serve as scratch
        // for the list walk.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+128, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+80, ctx->GetVec(30));
        // Register 21 keeps the object pointer for the whole routine.
        ctx->SetU64(21, ctx->GetU64(5)+ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+48, ctx->GetU32(4));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+208, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+192, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+176, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+160, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+144, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+112, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+96, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+64, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        // The entry index starts at 0 and lives in the frame, so it survives the indirect calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+52, ctx->GetU32(0));
        // Indirect call pattern: the object's first word points to a table in which a signed
        // halfword at +24 is added to the object pointer and the word at +28 is the call target.
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+28));
        ctx->SetU64(31, 1705188);
        ctx->SetS32(4, ctx->GetS32(21)+ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect((uint)(ctx->GetU64(2) + ctx->GetU64(0)), ctx, ram);
        // Basic block [0x1A057C, 0x1A0590)
        ctx->SetU64(30, ctx->GetU64(2)+ctx->GetU64(0));
        // The callee's result points to a begin word at +0 and an end word at +4, both kept
        // through register 30.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)+4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
        ctx->SetS32(2, ctx->GetS32(2)-ctx->GetS32(3));
        // Entry count = (end − begin) >> 3; for example, a span of 0x40 bytes gives 8 entries.
        ctx->SetS32(2, ctx->GetS32(2)>>3);
        {
            bool __t0 = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 2 is set to 1 on both paths, so an empty entry list returns 1 without any
            // further calls.
            ctx->SetS32(2, 1);
            if (!__t0)
            {
                // Basic block [0x1A05A0, 0x1A05F0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+52));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
                // Byte offset of the current entry, index × 8.
                ctx->SetS32(2, (int)ctx->GetU32(4)<<3);
                bool __more;
                bool __done = false;
                // One pass per (row, column) entry; __done marks an exit through sub_001A0698.
                do
                {
                    // Basic block [0x1A05B8, 0x1A067C)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+48));
                    // Register 3 holds the entries' begin pointer, so adding index × 8 gives the
                    // current entry.
                    ctx->SetS32(3, ctx->GetS32(3)+ctx->GetS32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    // Column count at +4 and cell base at +8 of the first argument, the fields
                    // sub_001A0380 also reads.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+4));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+8));
                    { long __m = (long)ctx->GetS32(2)*(long)ctx->GetS32(5); ctx->LO = (ulong)(int)__m; ctx->HI = (ulong)(int)(__m >> 32); ctx->SetS32(2, (int)__m); }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+4));
                    ctx->SetS32(2, ctx->GetS32(2)+ctx->GetS32(4));
                    ctx->SetS32(2, (int)ctx->GetU32(2)<<4);
                    // Cell address = base + (row × columns + column) × 16; entry (1, 2) with 4
                    // columns lands 96 bytes past the base.
                    ctx->SetS32(20, ctx->GetS32(6)+ctx->GetS32(2));
                    // Basic block [0x1A067C, 0x1A06A4)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)+4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetS32(3, ctx->GetS32(3)-ctx->GetS32(2));
                    // Item count of the cell = (end − begin) >> 2, counting 4-byte item pointers.
                    ctx->SetS32(3, ctx->GetS32(3)>>2);
                    {
                        bool __t1 = (ctx->GetU64(3) == ctx->GetU64(0));
                        // Register 22 is the item index, starting at 0.
                        ctx->SetU64(22, ctx->GetU64(0)+ctx->GetU64(0));
                        if (!__t1)
                        {
                            // Basic block [0x1A06A4, 0x1A0730)
                            ctx->SetS32(23, ctx->GetS32(21)+28);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                            while (true)
                            {
                                // Basic block [0x1A06B8, 0x1A076C)
                                ctx->SetS32(16, (int)ctx->GetU32(22)<<2);
                                ctx->SetS32(2, ctx->GetS32(2)+ctx->GetS32(16));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                // Each item is called through its own table: the signed halfword
                                // at +16 adjusts the item pointer, and the word at +20 is the
                                // target.
                                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+16));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+20));
                                ctx->SetU64(31, 1705336);
                                ctx->SetS32(4, ctx->GetS32(4)+ctx->GetS32(5));
                                RuntimeDispatcher.CallIndirect((uint)(ctx->GetU64(2) + ctx->GetU64(0)), ctx, ram);
                                // Only a result of exactly 1 goes on to the remaining checks.
                                // Every other result just reloads the cell end so the item count
                                // can be recomputed.
                                ctx->SetS32(3, 1);
                                {
                                    bool __t2 = (ctx->GetU64(2) == ctx->GetU64(3));
                                    if (!__t2)
                                    {
                                        // Basic block [0x1A0718, 0x1A0750)
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)+4));
                                    }
                                    else
                                    {
                                        // Basic block [0x1A0724, 0x1A0758)
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                                        // The signed byte at object + 24 must equal the signed
                                        // byte at item + 27; otherwise the item is passed over.
                                        ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21)+24));
                                        ctx->SetS32(2, ctx->GetS32(2)+ctx->GetS32(16));
                                        // The item pointer is reread from the cell into register
                                        // 17 because the call may have changed the earlier
                                        // registers.
                                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                        ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)+27));
                                        {
                                            bool __t3 = (ctx->GetU64(3) == ctx->GetU64(4));
                                            if (!__t3)
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)+4));
                                            }
                                            else
                                            {
                                                // Basic block [0x1A0750, 0x1A0784)
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)+28));
                                                // Basic block [0x1A0758, 0x1A0760)
                                                ctx->SetS32(19, ctx->GetS32(21)+28);
                                                // Basic block [0x1A0760, 0x1A0820)
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+16, ctx->GetU32(23));
                                                {
                                                    // A list whose first node is the sentinel itself is
                                                    // empty, so the walk is skipped and the item counts
                                                    // as unmatched.
                                                    bool __t4 = (ctx->GetU64(2) == ctx->GetU64(23));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                                                    if (!__t4)
                                                    {
                                                        ctx->SetU64(18, ctx->GetU64(19)+ctx->GetU64(0));
                                                        // Walks nodes through their first word, keeping the
                                                        // current node at stack offset 0 and a back copy at
                                                        // +32.
                                                        do
                                                        {
                                                            // Basic block [0x1A0778, 0x1A07F0)
                                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+8));
                                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+12));
                                                            ctx->SetU64(31, 1705424);
                                                            ctx->SetS32(4, ctx->GetS32(17)+ctx->GetS32(4));
                                                            // The item's table entry at +8/+12 yields a key for
                                                            // the item, and register 16 holds the current node
                                                            // across this call.
                                                            RuntimeDispatcher.CallIndirect((uint)(ctx->GetU64(2) + ctx->GetU64(0)), ctx, ram);
                                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+8));
                                                            {
                                                                // A node matches when its word at +8 equals the key;
                                                                // the current node is reloaded into register 2
                                                                // either way.
                                                                bool __t5 = (ctx->GetU64(3) == ctx->GetU64(2));
                                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                                                if (__t5)
                                                                {
                                                                    // Basic block [0x1A082C, 0x1A0838)
                                                                    break;
                                                                }
                                                            }
                                                            // Basic block [0x1A07EC, 0x1A0834)
                                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+32, ctx->GetU32(2));
                                                            // Moves to the next node, and stops without a match
                                                            // once it comes back to the sentinel in register 18.
                                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+16, ctx->GetU32(18));
                                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                                                        } while(ctx->GetU64(3) != ctx->GetU64(18));
                                                    }
                                                    // Basic block [0x1A0828, 0x1A082C]
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                                }
                                                // Basic block [0x1A0820, 0x1A0840]
                                                {
                                                    bool __t7 = (ctx->GetU64(2) != ctx->GetU64(19));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+16, ctx->GetU32(19));
                                                    if (!__t7)
                                                    {
                                                        // Basic block [0x1A0840, 0x1A0848)
                                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+48));
                                                        ctx->SetU64(5, ctx->GetU64(17)+ctx->GetU64(0));
                                                        ctx->SetU64(31, 1705484);
                                                        ctx->SetU64(6, ctx->GetU64(21)+ctx->GetU64(0));
                                                        sub_001A0698(ctx, ram);
                                                        __done = true;
                                                        // Leaves the item loop; the __done check below also
                                                        // leaves the entry loop, so no further items are
                                                        // visited.
                                                        break;
                                                    }
                                                    // Basic block [0x1A060C, 0x1A0620)
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)+4));
                                                }
                                            }
                                        }
                                    }
                                }
                                // Basic block [0x1A0620, 0x1A0640]
                                ctx->SetS32(22, ctx->GetS32(22)+1);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                                ctx->SetS32(2, ctx->GetS32(2)-ctx->GetS32(3));
                                ctx->SetS32(2, ctx->GetS32(2)>>2);
                                ctx->SetU64(2, (ulong)((ctx->GetU64(22) < ctx->GetU64(2)) ? 1 : 0));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    break;
                                }
                                // Basic block [0x1A0640, 0x1A06A4]
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                            }
                        }
                        if (__done)
                        {
                            break;
                        }
                        // Basic block [0x1A0784, 0x1A0790]
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+52));
                        // Basic block [0x1A0790, 0x1A07A4]
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)+4));
                        ctx->SetS32(3, ctx->GetS32(3)+1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+52, ctx->GetU32(3));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+52));
                        ctx->SetS32(2, ctx->GetS32(2)-ctx->GetS32(3));
                        ctx->SetS32(2, ctx->GetS32(2)>>3);
                        ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(2)) ? 1 : 0));
                    }
                    __more = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(2, (int)ctx->GetU32(4)<<3);
                } while(__more);
                if (!__done)
                {
                    // Every item either failed an early check or found a matching node, so the
                    // routine returns 1.
                    ctx->SetS32(2, 1);
                }
            }
        }
        // Basic block [0x1A05F0, 0x1A0700) (exit)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+208));
        // Basic block [0x1A0860, 0x1A0888) (exit)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+192));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+176));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+160));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+144));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+128));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+112));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+96));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+64));
        // Pops the 224-byte frame.
        ctx->SetS32(29, ctx->GetS32(29)+224);
        // Control returns through the register 31 value saved on entry.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
