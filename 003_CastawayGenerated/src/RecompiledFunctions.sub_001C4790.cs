/*
 * Resizes the object whose address arrives in register 4 to a new width (register 5) and height
 * (register 6), returning 1 in register 2 when the size already matches or the resize completes,
 * and 0 when the request is refused. A request is refused when either side is below 8 or above a
 * value returned by sub_001E4388. An accepted request either builds three fresh tables for the
 * fields at +0x18, +0x20 and +0x24 (register 7 zero), or builds new ones, copies the overlapping
 * cells from the old ones, adjusts the edge cells and then swaps the pointers. Both paths then
 * build a fourth table at +0x1C, store a result of sub_0034BF60 at +0x28, and create a zeroed
 * array of width×height 16-byte entries whose descriptor goes to +0x2C and to a global word. The
 * width and height fields at +0x10 and +0x14 are written last, and a 0xF0-byte stack frame holds
 * saved registers, spills and the scratch area handed to callees.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results follow the register convention of the emulated CPU: inputs in
    /// registers 4 to 7, result in register 2, stack pointer in register 29, return address in
    /// register 31; ram is the base of guest memory that every Ps2Memory access is relative to.
    /// </summary>
    public static unsafe void sub_001C4790(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, the method returns before
        // building its frame, so the stack pointer and saved registers stay untouched and OnReturn
        // is not called from here.
        if (RuntimeDispatcher.CheckEntry(0x1C4790U, ctx, ram))
        {
            return;
        }
        // Frame layout: 0x00-0x3F scratch whose base address is passed to callees, 0x40 and 0x44
        // spilled table pointers, 0x48 a spilled offset, 0x50 the return address, 0x60-0xE0 the
        // saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -0xF0);
        // The callee-saved registers 16-23 and 30 are saved as full 128-bit values and restored in
        // the epilogue; each of registers 16, 19, 30 and 23 is saved before the line that first
        // overwrites it.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xE0U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0U, ctx->GetVec(19));
        // Adding register 0 is a plain copy, since register 0 is used throughout as a zero source;
        // register 16 keeps the incoming register 7, which later selects the fresh or the copy
        // path.
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70U, ctx->GetVec(23));
        // Register 19 holds the object address for the whole method; every field at +0x10 to +0x2C
        // is addressed from it.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60U, ctx->GetVec(30));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xD0U, ctx->GetVec(17));
        ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0U, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90U, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80U, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x50U, ctx->GetU64(31));
        // The stored width at +0x10 is compared with the requested width in register 30, and the
        // stored height at +0x14 with the requested height in register 23.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x10U));
        bool widthDiffers = !(ctx->GetU64(2) == ctx->GetU64(30));
        ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
        bool sizeUnchanged = false;
        // Only when both sizes match does sizeUnchanged become true; the 1 set below then reaches
        // the epilogue as the return value, while a height mismatch lets the later call overwrite
        // it.
        if (!widthDiffers)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x14U));
            sizeUnchanged = ctx->GetU64(2) == ctx->GetU64(23);
            ctx->SetS32(2, 1);
        }
        if (!sizeUnchanged)
        {
            // Register 31 is loaded with the guest return address before every call and restored
            // from the frame at the end, so its value between calls does not matter to this
            // method.
            ctx->SetU64(31, 0x1C47E8UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // The value sub_001E4388 returns for this object must not be below the new width; for
            // example a result of 32 with width 40 sets the flag and the request is refused.
            sub_001E4388(ctx, ram);
            ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(30) ? 1UL : 0UL));
            bool widthTooSmall = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 2 is cleared before each refusal check so that skipping to the epilogue
            // returns 0; the same pattern repeats for each of the following checks.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!widthTooSmall)
            {
                ctx->SetU64(31, 0x1C47FCUL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // sub_001E4388 is called a second time rather than its first result being reused,
                // and this result is compared with the new height.
                sub_001E4388(ctx, ram);
                ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(23) ? 1UL : 0UL));
                bool heightTooSmall = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!heightTooSmall)
                {
                    // Sides below 8 are refused; together with the checks below, any accepted
                    // request has width and height of at least 8, so width×height is at least 64.
                    ctx->SetU64(2, (ctx->GetS64(30) < 8L ? 1UL : 0UL));
                    bool widthBelowMinimum = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!widthBelowMinimum)
                    {
                        ctx->SetU64(2, (ctx->GetS64(23) < 8L ? 1UL : 0UL));
                        bool heightBelowMinimum = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!heightBelowMinimum)
                        {
                            // A zero register 16 (the incoming register 7) selects building fresh
                            // tables; a nonzero value selects the path that carries old cells
                            // over; register 16 is reused as scratch in both branches.
                            if (ctx->GetU64(16) == ctx->GetU64(0))
                            {
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C4AF0UL);
                                // Register 17 below becomes 0x4B0000 + 0x6BE8 = 0x4B6BE8, which
                                // depends on register 16 keeping its value across sub_001C4CB8.
                                ctx->SetS32(16, 0x4B0000);
                                // On this path sub_001C4CB8 runs while the object still holds its
                                // previous pointers at +0x18, +0x20 and +0x24.
                                sub_001C4CB8(ctx, ram);
                                ctx->SetS32(17, ctx->GetS32(16) + 0x6BE8);
                                ctx->SetU64(31, 0x1C4AFCUL);
                                // Each table is built by the same four calls: sub_003C03B0 with
                                // 0x18, whose result is kept in register 16; sub_00261070 with the
                                // frame base and 0x4B6BE8; sub_00252140 with that result, a mode,
                                // the width, height and frame base; then sub_00261160 with the
                                // frame base and 2.
                                ctx->SetS32(4, 0x18);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C4B0CUL);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_00261070(ctx, ram);
                                ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C4B24UL);
                                ctx->SetS32(5, 1);
                                sub_00252140(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C4B30UL);
                                ctx->SetS32(5, 2);
                                sub_00261160(ctx, ram);
                                // The first fresh table, built with mode 1, replaces the pointer
                                // at +0x18.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x18U, ctx->GetU32(16));
                                ctx->SetU64(31, 0x1C4B3CUL);
                                ctx->SetS32(4, 0x18);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C4B4CUL);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_00261070(ctx, ram);
                                ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C4B64UL);
                                ctx->SetS32(5, 1);
                                sub_00252140(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C4B70UL);
                                ctx->SetS32(5, 2);
                                sub_00261160(ctx, ram);
                                // The second table, also mode 1, goes to +0x20.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x20U, ctx->GetU32(16));
                                ctx->SetU64(31, 0x1C4B7CUL);
                                ctx->SetS32(4, 0x18);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C4B8CUL);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_00261070(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                // The third table is built with mode 8 instead of 1 and goes to
                                // +0x24.
                                ctx->SetS32(5, 8);
                                ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C4BA4UL);
                                ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00252140(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C4BB0UL);
                                ctx->SetS32(5, 2);
                                sub_00261160(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x24U, ctx->GetU32(16));
                            }
                            else
                            {
                                // The copy path builds the same three tables, but register 2 does
                                // not survive the following calls, so the first two results are
                                // spilled to frame slots 0x40 and 0x44 and reloaded into register
                                // 4, and the third is kept in register 20; the old pointers stay
                                // in the object because the copy loops read them.
                                ctx->SetS32(4, 0x18);
                                ctx->SetU64(31, 0x1C4834UL);
                                ctx->SetS32(16, 0x4B0000);
                                sub_003C03B0(ctx, ram);
                                ctx->SetS32(17, ctx->GetS32(16) + 0x6BE8);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40U, ctx->GetU32(2));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C484CUL);
                                // Register 18 is the row index for the copy loops and starts at 0.
                                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00261070(ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x40U));
                                ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C4864UL);
                                ctx->SetS32(5, 1);
                                sub_00252140(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C4870UL);
                                ctx->SetS32(5, 2);
                                sub_00261160(ctx, ram);
                                ctx->SetU64(31, 0x1C4878UL);
                                ctx->SetS32(4, 0x18);
                                sub_003C03B0(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44U, ctx->GetU32(2));
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C4888UL);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_00261070(ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x44U));
                                ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C48A0UL);
                                ctx->SetS32(5, 1);
                                sub_00252140(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C48ACUL);
                                ctx->SetS32(5, 2);
                                sub_00261160(ctx, ram);
                                ctx->SetU64(31, 0x1C48B4UL);
                                ctx->SetS32(4, 0x18);
                                sub_003C03B0(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C48C4UL);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_00261070(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                ctx->SetS32(5, 8);
                                ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C48DCUL);
                                ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00252140(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x1C48E8UL);
                                ctx->SetS32(5, 2);
                                sub_00261160(ctx, ram);
                                // The old width and height are read back from the object, since
                                // the fields have not been changed yet.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x10U));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x14U));
                                // Registers 22 and 21 end up as min(old, new) for width and
                                // height; for example old 10×6 and new 16×4 give 10 columns and 4
                                // rows to copy.
                                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(30) ? 1UL : 0UL));
                                ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
                                ctx->SetU64(3, (ctx->GetS64(5) < ctx->GetS64(23) ? 1UL : 0UL));
                                ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
                                if (ctx->GetU64(3) == 0UL)
                                {
                                    ctx->SetU64(21, ctx->GetU64(23));
                                }
                                // The row guard uses the clamped height, so nothing is copied when
                                // either old or new height is zero or negative.
                                bool noRowsToCopy = ctx->GetS64(21) <= 0L;
                                if (ctx->GetU64(2) == 0UL)
                                {
                                    ctx->SetU64(22, ctx->GetU64(30));
                                }
                                if (!noRowsToCopy)
                                {
                                    // Register 17 is the column index; it is reset to 0 before
                                    // each row.
                                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                                    while (true)
                                    {
                                        bool noColumnsToCopy = ctx->GetS64(22) <= 0L;
                                        // The next row index is kept in register 9 because the
                                        // inner loop reuses most other registers.
                                        ctx->SetS32(9, ctx->GetS32(18) + 1);
                                        if (!noColumnsToCopy)
                                        {
                                            // Register 8 is row×8, the byte offset of a row in the
                                            // third table, whose cells are 8 bytes wide; the first
                                            // two tables use the row index itself as the byte
                                            // offset.
                                            ctx->SetS32(8, (int)ctx->GetU32(18) << 3);
                                            bool moreColumns;
                                            do
                                            {
                                                // Each table keeps at +0xC an array of 4-byte column
                                                // pointers; a cell is reached by reading entry
                                                // column×4 and adding the row offset, e.g. column 3,
                                                // row 5 reads entry +12 and then byte +5, or byte
                                                // +40 in the third table.
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x40U));
                                                ctx->SetS32(5, (int)ctx->GetU32(17) << 2);
                                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xCU));
                                                // The continue flag is computed from the already
                                                // incremented index, so the do-while visits columns
                                                // 0 to count-1 once each.
                                                ctx->SetU64(7, (ctx->GetS64(17) < ctx->GetS64(22) ? 1UL : 0UL));
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x18U));
                                                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
                                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xCU));
                                                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetU32(3));
                                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
                                                // One byte is copied from the old first table
                                                // (pointer at +0x18) into the new one (frame slot
                                                // 0x40).
                                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
                                                // The second table is copied the same way, from the
                                                // old pointer at +0x20 into the new one spilled at
                                                // frame slot 0x44.
                                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x44U));
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0xCU));
                                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x20U));
                                                ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
                                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0xCU));
                                                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20U, ctx->GetU32(3));
                                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
                                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
                                                // The third table moves 8 bytes per cell from the
                                                // old pointer at +0x24 into the new table in
                                                // register 20.
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xCU));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x24U));
                                                ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
                                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(8));
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xCU));
                                                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(8));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30U, ctx->GetU32(2));
                                                // The left/right load pair and the store pair
                                                // together move all 8 bytes through register 10 at
                                                // addresses that need not be 8-aligned.
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 7U);
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(3));
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 7U);
                                                // The flag was taken from register 7 before the last
                                                // store, which does not change it.
                                                moreColumns = !(ctx->GetU64(7) == ctx->GetU64(0));
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(4));
                                            } while (moreColumns);
                                        }
                                        // The row index advances to the saved next value, and the
                                        // loop ends once it reaches the clamped height in register
                                        // 21.
                                        ctx->SetU64(18, ctx->GetU64(9) + ctx->GetU64(0));
                                        ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(21) ? 1UL : 0UL));
                                        if (ctx->GetU64(2) == ctx->GetU64(0))
                                        {
                                            break;
                                        }
                                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                }
                                // The following two passes touch only the new third table
                                // (register 20), along the last copied column and then the last
                                // copied row.
                                bool noRows = ctx->GetS64(21) <= 0L;
                                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!noRows)
                                {
                                    // Frame slot 0x48 gets (columns-1)×4 and register 17 gets
                                    // (columns-2)×4, the offsets of the last and the
                                    // second-to-last copied column pointers; with 10 columns these
                                    // are 36 and 32.
                                    ctx->SetS32(2, ctx->GetS32(22) + -1);
                                    ctx->SetS32(3, ctx->GetS32(22) + -2);
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                                    ctx->SetS32(17, (int)ctx->GetU32(3) << 2);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48U, ctx->GetU32(2));
                                    bool moreRows;
                                    do
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xCU));
                                        // Register 16 is row×8, the cell offset within a column of
                                        // the third table.
                                        ctx->SetS32(16, (int)ctx->GetU32(18) << 3);
                                        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x48U));
                                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetS32(6, 8);
                                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                                        ctx->SetS32(3, ctx->GetS32(10) + ctx->GetS32(3));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(16));
                                        ctx->SetU64(31, 0x1C4A34UL);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                                        // sub_0047C480 receives the address of this row's cell in
                                        // the last copied column, with 0 in register 5 and 8 in
                                        // register 6.
                                        sub_0047C480(ctx, ram);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xCU));
                                        // The continue flag uses the row index already incremented
                                        // above, so each of the clamped rows is visited once.
                                        ctx->SetU64(5, (ctx->GetS64(18) < ctx->GetS64(21) ? 1UL : 0UL));
                                        ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
                                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(16));
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                                        // In the same row, the first byte of the cell in the
                                        // second-to-last column has bit 0x04 cleared by the 0xFB
                                        // mask, keeping its other bits.
                                        ctx->SetU64(2, ctx->GetU64(2) & 0xFBUL);
                                        moreRows = !(ctx->GetU64(5) == ctx->GetU64(0));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
                                    } while (moreRows);
                                }
                                bool noColumns = ctx->GetS64(22) <= 0L;
                                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!noColumns)
                                {
                                    // Register 21 becomes (rows-1)×8 and register 18 (rows-2)×8;
                                    // the clamped row count in register 21 is not needed after
                                    // this.
                                    ctx->SetS32(3, ctx->GetS32(21) + -2);
                                    ctx->SetS32(2, ctx->GetS32(21) + -1);
                                    ctx->SetS32(21, (int)ctx->GetU32(2) << 3);
                                    ctx->SetS32(18, (int)ctx->GetU32(3) << 3);
                                    bool moreColumns;
                                    do
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xCU));
                                        ctx->SetS32(16, (int)ctx->GetU32(17) << 2);
                                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetS32(6, 8);
                                        ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(21));
                                        ctx->SetU64(31, 0x1C4AA0UL);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                                        // sub_0047C480 receives the cell in the last copied row of
                                        // this column, again with 0 and 8.
                                        sub_0047C480(ctx, ram);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xCU));
                                        ctx->SetU64(5, (ctx->GetS64(17) < ctx->GetS64(22) ? 1UL : 0UL));
                                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                        // The cell one row above in the same column has bit 0x08
                                        // of its first byte cleared by the 0xF7 mask.
                                        ctx->SetU64(2, ctx->GetU64(2) & 0xF7UL);
                                        moreColumns = !(ctx->GetU64(5) == ctx->GetU64(0));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(2));
                                    } while (moreColumns);
                                }
                                // sub_001C4CB8 runs only after every read through the old table
                                // pointers has finished; the three new pointers are then stored
                                // over them.
                                ctx->SetU64(31, 0x1C4AD0UL);
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                sub_001C4CB8(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x40U));
                                // The three stores have no reads between them, so writing +0x18,
                                // +0x24 and +0x20 in this order gives the same result as any
                                // other.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x18U, ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x44U));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x24U, ctx->GetU32(20));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x20U, ctx->GetU32(3));
                            }
                            // Both paths meet here; the fourth table is always built fresh with
                            // mode 2 and is never copied from an old one.
                            ctx->SetU64(31, 0x1C4BBCUL);
                            ctx->SetS32(4, 0x18);
                            sub_003C03B0(ctx, ram);
                            // Register 6 forms 0x4B6BE8 here, since register 16 now carries a
                            // table pointer instead of 0x4B0000.
                            ctx->SetS32(6, 0x4B0000);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x1C4BD0UL);
                            ctx->SetS32(5, ctx->GetS32(6) + 0x6BE8);
                            sub_00261070(ctx, ram);
                            ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x1C4BE8UL);
                            ctx->SetS32(5, 2);
                            sub_00252140(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x1C4BF4UL);
                            ctx->SetS32(5, 2);
                            sub_00261160(ctx, ram);
                            // The fourth table's pointer replaces the field at +0x1C.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x1CU, ctx->GetU32(16));
                            ctx->SetU64(31, 0x1C4C00UL);
                            ctx->SetS32(4, 0xC);
                            // The result of sub_003C03B0 with 0xC is passed to sub_0034BF60
                            // together with the width and height.
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x1C4C10UL);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_0034BF60(ctx, ram);
                            ctx->SetS32(4, 0xC);
                            ctx->SetU64(31, 0x1C4C1CUL);
                            // The value stored at +0x28 is what sub_0034BF60 returned, not the
                            // earlier sub_003C03B0 result.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x28U, ctx->GetU32(2));
                            // Register 4 was set to 0xC before the store, so this call receives
                            // 0xC again; its result becomes the 12-byte descriptor in register 17.
                            sub_003C03B0(ctx, ram);
                            // The signed 32×32 multiply yields a 64-bit product that fills LO and
                            // HI; only the low 32 bits are kept as the entry count, e.g. 16×4
                            // gives 64.
                            long product = (long)ctx->GetS32(30) * (long)ctx->GetS32(23);
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(16, (int)product);
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            // Descriptor layout: +0 width, +4 height, +8 address of the first
                            // entry.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(30));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetU32(23));
                            // The request passed to sub_003C0418 is count×16 plus a 16-byte
                            // header; 64 entries ask for 1040 bytes.
                            ctx->SetS32(4, (int)ctx->GetU32(16) << 4);
                            ctx->SetU64(31, 0x1C4C38UL);
                            ctx->SetS32(4, ctx->GetS32(4) + 0x10);
                            sub_003C0418(ctx, ram);
                            ctx->SetS32(4, ctx->GetS32(2) + 0x10);
                            // The header's first word holds the entry count, and entries begin
                            // 0x10 bytes after the block start.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                            // Register 3 counts down from count-1 and the loop stops after it
                            // reaches -1, so exactly count entries are visited; the zero guard
                            // skips the loop entirely for an empty count.
                            ctx->SetS32(3, ctx->GetS32(16) + -1);
                            bool noCells = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                            if (!noCells)
                            {
                                ctx->SetS32(5, -1);
                                bool moreCells;
                                do
                                {
                                    // Only the first three words of each 16-byte entry are zeroed;
                                    // the fourth word keeps whatever the block held.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4U, ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8U, ctx->GetU32(0));
                                    moreCells = !(ctx->GetU64(3) == ctx->GetU64(5));
                                    ctx->SetS32(2, ctx->GetS32(2) + 0x10);
                                } while (moreCells);
                            }
                            // Register 4 still holds block+0x10, the first entry, because the loop
                            // advanced only register 2.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(4));
                            ctx->SetS32(10, 0x490000);
                            // The descriptor address is also stored in the global word at 0x490000
                            // + 0x22E4.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 0x22E4U, ctx->GetU32(17));
                            // Register 2 = 1 is the success result returned through the epilogue.
                            ctx->SetS32(2, 1);
                            // Width and height are written after every table and the descriptor
                            // are in place, so the entry check sees the new size only once the
                            // whole resize is done, and a repeated request for it returns 1 at
                            // once.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x14U, ctx->GetU32(23));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x2CU, ctx->GetU32(17));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x10U, ctx->GetU32(30));
                        }
                    }
                }
            }
        }
        // Every exit path that built the frame passes through here: saved registers and the return
        // address are reloaded, the 0xF0 bytes are released, and control goes back through the
        // dispatcher to the address taken from the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xE0U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xD0U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80U));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70U));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x50U));
        ctx->SetS32(29, ctx->GetS32(29) + 0xF0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
