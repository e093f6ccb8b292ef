/*
 * Four routines take a parameter block addressed by register 4 and write rounded averages of
 * neighbouring source bytes into a destination buffer as 16-bit halfwords. The block holds the
 * destination address at offset 0, a byte alignment at 4, row counts for two segments at 8 and 12,
 * the source stride at 16 and two source addresses at 20 and 24. Each source row is built from one
 * load at each source address, shifted right by the alignment, and widened from bytes to halfwords
 * against the zero register 0. After the first segment's rows, the sources jump ahead by a fixed
 * amount and the offset-12 count drives a second segment. The routines average vertically over 8
 * columns, horizontally over 16 and over 8 columns, and across a 2x2 neighbourhood.
 */
#nullable disable
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Writes the rounded average of each source row and the row below it, 8 columns wide. It runs
    /// the two row segments, then repeats everything once more at destination +128 and sources +64.
    /// </summary>
    public static void sub_00473F40(CpuContext* ctx, byte* ram)
    {
        {
        // When the dispatcher reports true, the routine returns before touching any register.
        if (RuntimeDispatcher.CheckEntry(0x473F40u, ctx, ram)) return;
        }
        ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20U));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24U));
        ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16U));
        ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
        // NOR of zero with zero gives all ones; shifting each halfword right by 15 leaves 1 in
        // every lane, the rounding term added before halving.
        ctx->SetVec(25, ~(ctx->GetVec(0) | ctx->GetVec(0)));
        ctx->SetVec(25, Ps2Mmi.Psrlh(ctx->GetVec(25), 15));
        // Bit 0 of register 11 requests the second outer pass; bit 15 is set and cleared per pass
        // to allow exactly one jump to the offset-12 segment.
        ctx->SetS32(11, 1);
        // Output halfwords are twice the size of source bytes, so the destination row step is
        // twice the source stride.
        ctx->SetS32(24, (int)ctx->GetU32(12) << 1);
        // The low four bits of the offset-4 word become a bit shift: an alignment of 3 gives SA =
        // 24, moving the wanted row down three bytes.
        ctx->SA = ((ctx->GetU32(13) ^ 0b0000U) & 0b1111U) * 8U;
        do
        {
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8U));
            // The two 8-byte loads are packed into one 16-byte value, r5's bytes low and r6's
            // high, then rotated by SA so the aligned row starts at byte 0.
            ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6)));
            ctx->SetVec(8, Ps2Mmi.Pcpyld(ctx->GetVec(9), ctx->GetVec(8)));
            ctx->SetVec(8, Ps2Mmi.Qfsrv(ctx->GetVec(8), ctx->GetVec(8), ctx->SA));
            ctx->SetU64(11, ctx->GetU64(11) | 32768UL);
            // A first-segment count of exactly zero skips straight to the segment switch,
            // producing no rows for that segment.
            bool skipRows = ctx->GetU64(7) == ctx->GetU64(0);
            // Holds the widened previous row; the loop reads one row more than it writes.
            ctx->SetVec(15, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(8)));
            while (true)
            {
                if (!skipRows)
                {
                    do
                    {
                        // Pointers advance before loading, so each iteration fetches the row below
                        // the one held in vector 15.
                        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(12));
                        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(12));
                        ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5)));
                        ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6)));
                        ctx->SetVec(8, Ps2Mmi.Pcpyld(ctx->GetVec(9), ctx->GetVec(8)));
                        ctx->SetVec(8, Ps2Mmi.Qfsrv(ctx->GetVec(8), ctx->GetVec(8), ctx->SA));
                        ctx->SetVec(10, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(8)));
                        ctx->SetS32(7, ctx->GetS32(7) + -1);
                        // Lane by lane this is (above + below + 1) >> 1; bytes 10 and 13 give (10
                        // + 13 + 1) >> 1 = 12.
                        ctx->SetVec(9, Ps2Mmi.Paddh(ctx->GetVec(10), ctx->GetVec(15)));
                        // OR with zero copies the new row so it becomes the upper row of the next
                        // iteration.
                        ctx->SetVec(15, ctx->GetVec(10) | ctx->GetVec(0));
                        ctx->SetVec(10, Ps2Mmi.Paddh(ctx->GetVec(9), ctx->GetVec(25)));
                        ctx->SetVec(10, Ps2Mmi.Psrlh(ctx->GetVec(10), 1));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(14), ctx->GetVec(10));
                        ctx->SetS32(14, ctx->GetS32(14) + ctx->GetS32(24));
                    } while (ctx->GetS64(7) > 0);
                }
                skipRows = false;
                // While bit 15 of register 11 is set, the low halfword becomes 0xFFFF, so the mask
                // keeps the low 16 bits of the offset-12 count; once bit 15 is cleared the mask is
                // zero and the loop breaks.
                ctx->SetVec(10, Ps2Mmi.Psrah(ctx->GetVec(11), 15));
                // The 320-byte jump happens without reloading vector 15, so the first row of the
                // second segment averages with the last row read before the jump.
                ctx->SetS32(5, ctx->GetS32(5) + 320);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12U));
                ctx->SetS32(6, ctx->GetS32(6) + 320);
                ctx->SetU64(10, ctx->GetU64(10) & ctx->GetU64(7));
                ctx->SetU64(11, ctx->GetU64(11) & 32767UL);
                if (ctx->GetU64(10) == ctx->GetU64(0)) break;
            }
            // The second outer pass restarts from the block's base addresses, shifted to
            // destination +128 and sources +64.
            ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20U));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24U));
            ctx->SetS32(14, ctx->GetS32(14) + 128);
            ctx->SetS32(5, ctx->GetS32(5) + 64);
            ctx->SetS32(6, ctx->GetS32(6) + 64);
            // Bit 0 survives the first pass and is cleared here, so the outer loop runs exactly
            // twice.
            ctx->SetU64(10, ctx->GetU64(11) & 1UL);
            ctx->SetU64(11, ctx->GetU64(11) & 65534UL);
        } while (ctx->GetU64(10) != ctx->GetU64(0));
        // Hands the return address held in register 31 to the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes the rounded average of each source byte and its right-hand neighbour, 16 columns per
    /// row, as two 16-byte stores per row, over two row segments.
    /// </summary>
    public static void sub_00474010(CpuContext* ctx, byte* ram)
    {
        {
        if (RuntimeDispatcher.CheckEntry(0x474010u, ctx, ram)) return;
        }
        ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20U));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24U));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16U));
        ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8U));
        ctx->SetVec(25, ~(ctx->GetVec(0) | ctx->GetVec(0)));
        ctx->SetVec(25, Ps2Mmi.Psrlh(ctx->GetVec(25), 15));
        ctx->SetS32(24, 1);
        ctx->SetS32(8, (int)ctx->GetU32(9) << 1);
        // Register 11 starts as all ones and is zeroed after the first segment, so the offset-12
        // segment runs at most once.
        ctx->SetS32(11, -1);
        do
        {
            // Two 16-byte loads form a 32-byte window; the first shift extracts the 16 aligned
            // bytes, the second keeps the bytes beyond them.
            ctx->SetVec(10, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
            ctx->SetVec(15, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6)));
            ctx->SA = ((ctx->GetU32(13) ^ 0b0000U) & 0b1111U) * 8U;
            ctx->SetVec(2, Ps2Mmi.Qfsrv(ctx->GetVec(15), ctx->GetVec(10), ctx->SA));
            ctx->SetVec(3, Ps2Mmi.Qfsrv(ctx->GetVec(10), ctx->GetVec(15), ctx->SA));
            ctx->SetVec(10, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(2)));
            // The count is tested only after the row is written, so the first segment writes at
            // least one row even when its count is zero.
            ctx->SetS32(7, ctx->GetS32(7) + -1);
            ctx->SetVec(15, Ps2Mmi.Pextub(ctx->GetVec(0), ctx->GetVec(2)));
            // A one-byte shift (register 24 holds 1, giving SA = 8) combines the two shifted
            // values into the same row moved one byte along, supplying each column's right
            // neighbour including the 17th byte.
            ctx->SA = ((ctx->GetU32(24) ^ 0b0000U) & 0b1111U) * 8U;
            ctx->SetVec(3, Ps2Mmi.Qfsrv(ctx->GetVec(3), ctx->GetVec(2), ctx->SA));
            ctx->SetVec(2, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(3)));
            ctx->SetVec(3, Ps2Mmi.Pextub(ctx->GetVec(0), ctx->GetVec(3)));
            // Low and high eight columns are summed separately: bytes 200 and 201 give (200 + 201
            // + 1) >> 1 = 201.
            ctx->SetVec(10, Ps2Mmi.Paddh(ctx->GetVec(10), ctx->GetVec(2)));
            ctx->SetVec(15, Ps2Mmi.Paddh(ctx->GetVec(15), ctx->GetVec(3)));
            ctx->SetVec(2, Ps2Mmi.Paddh(ctx->GetVec(10), ctx->GetVec(25)));
            ctx->SetVec(3, Ps2Mmi.Paddh(ctx->GetVec(15), ctx->GetVec(25)));
            ctx->SetVec(2, Ps2Mmi.Psrlh(ctx->GetVec(2), 1));
            ctx->SetVec(3, Ps2Mmi.Psrlh(ctx->GetVec(3), 1));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(14), ctx->GetVec(2));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(14) + 16U, ctx->GetVec(3));
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(9));
            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(9));
            // Register 8 holds twice the stride, matching the halfword output.
            ctx->SetS32(14, ctx->GetS32(14) + ctx->GetS32(8));
            // continue jumps to the always-true loop test, so rows repeat while the count stays
            // positive.
            if (ctx->GetS64(7) > 0) continue;
            ctx->SetS32(5, ctx->GetS32(5) + 128);
            ctx->SetS32(6, ctx->GetS32(6) + 128);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12U));
            // A zero offset-12 count, or the second arrival here, ends the routine.
            ctx->SetU64(12, ctx->GetU64(11) & ctx->GetU64(7));
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(12) == ctx->GetU64(0)) break;
        } while (true);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes the rounded average of each source byte and its right-hand neighbour, 8 columns per
    /// row, over two row segments, and repeats once more at destination +128 and sources +64.
    /// </summary>
    public static void sub_004740C0(CpuContext* ctx, byte* ram)
    {
        {
        if (RuntimeDispatcher.CheckEntry(0x4740C0u, ctx, ram)) return;
        }
        ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20U));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16U));
        ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
        ctx->SetVec(25, ~(ctx->GetVec(0) | ctx->GetVec(0)));
        ctx->SetVec(25, Ps2Mmi.Psrlh(ctx->GetVec(25), 15));
        ctx->SetS32(24, 1);
        // Register 12 starts as all ones and is zeroed after the first outer pass, so exactly two
        // passes run.
        ctx->SetS32(12, -1);
        ctx->SetS32(2, (int)ctx->GetU32(3) << 1);
        bool repeatPass;
        do
        {
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8U));
            // Reset each outer pass, so each pass may run both row segments.
            ctx->SetS32(11, -1);
            do
            {
                do
                {
                    ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5)));
                    ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6)));
                    ctx->SetVec(8, Ps2Mmi.Pcpyld(ctx->GetVec(9), ctx->GetVec(8)));
                    ctx->SA = ((ctx->GetU32(13) ^ 0b0000U) & 0b1111U) * 8U;
                    ctx->SetVec(8, Ps2Mmi.Qfsrv(ctx->GetVec(8), ctx->GetVec(8), ctx->SA));
                    ctx->SetVec(9, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(8)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    // Unlike the vertical routine, pointers advance after the load, since each row
                    // is used on its own.
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
                    ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3));
                    ctx->SA = ((ctx->GetU32(24) ^ 0b0000U) & 0b1111U) * 8U;
                    // Shifting zero over the row by one byte gives the row moved one column along;
                    // the widened result is each column's right neighbour.
                    ctx->SetVec(10, Ps2Mmi.Qfsrv(ctx->GetVec(0), ctx->GetVec(8), ctx->SA));
                    ctx->SetVec(8, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(10)));
                    // Lane by lane (left + right + 1) >> 1; 7 and 8 give 8.
                    ctx->SetVec(10, Ps2Mmi.Paddh(ctx->GetVec(9), ctx->GetVec(8)));
                    ctx->SetVec(10, Ps2Mmi.Paddh(ctx->GetVec(10), ctx->GetVec(25)));
                    ctx->SetVec(10, Ps2Mmi.Psrlh(ctx->GetVec(10), 1));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(14), ctx->GetVec(10));
                    ctx->SetS32(14, ctx->GetS32(14) + ctx->GetS32(2));
                } while (ctx->GetS64(7) > 0);
                // A zero offset-12 count, or the second arrival here, leaves the segment loop.
                ctx->SetS32(5, ctx->GetS32(5) + 320);
                ctx->SetS32(6, ctx->GetS32(6) + 320);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12U));
                ctx->SetU64(10, ctx->GetU64(11) & ctx->GetU64(7));
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            } while (ctx->GetU64(10) != ctx->GetU64(0));
            ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20U));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24U));
            ctx->SetS32(14, ctx->GetS32(14) + 128);
            ctx->SetS32(5, ctx->GetS32(5) + 64);
            ctx->SetS32(6, ctx->GetS32(6) + 64);
            // The test reads register 12 before it is cleared, so the first pass repeats and the
            // second does not.
            repeatPass = ctx->GetU64(12) != ctx->GetU64(0);
            ctx->SetU64(12, ctx->GetU64(0) + ctx->GetU64(0));
        } while (repeatPass);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes the rounded average of each 2x2 block of source bytes, 16 columns per row, over two
    /// row segments.
    /// </summary>
    public static void sub_00474178(CpuContext* ctx, byte* ram)
    {
        {
        if (RuntimeDispatcher.CheckEntry(0x474178u, ctx, ram)) return;
        }
        ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20U));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24U));
        ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16U));
        ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8U));
        ctx->SetVec(25, ~(ctx->GetVec(0) | ctx->GetVec(0)));
        ctx->SetVec(25, Ps2Mmi.Psrlh(ctx->GetVec(25), 15));
        // Shifting the per-lane 1 left by one gives 2, the rounding term for dividing a four-term
        // sum by 4.
        ctx->SetVec(25, Ps2Mmi.Psllh(ctx->GetVec(25), 1));
        ctx->SetS32(24, 1);
        // The first row's horizontal pair sums are prepared before the loop, in vector 8 for the
        // low eight columns and vector 9 for the high eight; each iteration then needs only the
        // row below.
        ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
        ctx->SetVec(9, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6)));
        ctx->SA = ((ctx->GetU32(13) ^ 0b0000U) & 0b1111U) * 8U;
        ctx->SetVec(10, Ps2Mmi.Qfsrv(ctx->GetVec(9), ctx->GetVec(8), ctx->SA));
        ctx->SetVec(15, Ps2Mmi.Qfsrv(ctx->GetVec(8), ctx->GetVec(9), ctx->SA));
        ctx->SetVec(8, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(10)));
        ctx->SetVec(9, Ps2Mmi.Pextub(ctx->GetVec(0), ctx->GetVec(10)));
        ctx->SetS32(11, -1);
        ctx->SA = ((ctx->GetU32(24) ^ 0b0000U) & 0b1111U) * 8U;
        ctx->SetVec(15, Ps2Mmi.Qfsrv(ctx->GetVec(15), ctx->GetVec(10), ctx->SA));
        ctx->SetVec(10, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(15)));
        ctx->SetVec(15, Ps2Mmi.Pextub(ctx->GetVec(0), ctx->GetVec(15)));
        ctx->SetVec(8, Ps2Mmi.Paddh(ctx->GetVec(8), ctx->GetVec(10)));
        // Tested before the second halfword add; a first-segment count of exactly zero skips to
        // the segment switch.
        bool skipRows = ctx->GetU64(7) == ctx->GetU64(0);
        ctx->SetVec(9, Ps2Mmi.Paddh(ctx->GetVec(9), ctx->GetVec(15)));
        do
        {
            if (!skipRows)
            {
                do
                {
                    // Pointers advance first, so the first iteration pairs the prepared row with
                    // the next one.
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(12));
                    ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(12));
                    ctx->SetVec(10, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
                    ctx->SetVec(15, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6)));
                    ctx->SA = ((ctx->GetU32(13) ^ 0b0000U) & 0b1111U) * 8U;
                    ctx->SetVec(2, Ps2Mmi.Qfsrv(ctx->GetVec(15), ctx->GetVec(10), ctx->SA));
                    ctx->SetVec(3, Ps2Mmi.Qfsrv(ctx->GetVec(10), ctx->GetVec(15), ctx->SA));
                    ctx->SetVec(10, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(2)));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetVec(15, Ps2Mmi.Pextub(ctx->GetVec(0), ctx->GetVec(2)));
                    ctx->SA = ((ctx->GetU32(24) ^ 0b0000U) & 0b1111U) * 8U;
                    ctx->SetVec(3, Ps2Mmi.Qfsrv(ctx->GetVec(3), ctx->GetVec(2), ctx->SA));
                    ctx->SetVec(2, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(3)));
                    ctx->SetVec(3, Ps2Mmi.Pextub(ctx->GetVec(0), ctx->GetVec(3)));
                    // The new row's right-neighbour pair sums; 4 x 255 + 2 = 1022 at most, so
                    // halfword lanes never overflow.
                    ctx->SetVec(10, Ps2Mmi.Paddh(ctx->GetVec(10), ctx->GetVec(2)));
                    ctx->SetVec(15, Ps2Mmi.Paddh(ctx->GetVec(15), ctx->GetVec(3)));
                    // Adds the row above to the row below, then keeps the row below in vectors 8
                    // and 9 for the next iteration.
                    ctx->SetVec(2, Ps2Mmi.Paddh(ctx->GetVec(8), ctx->GetVec(10)));
                    ctx->SetVec(3, Ps2Mmi.Paddh(ctx->GetVec(9), ctx->GetVec(15)));
                    ctx->SetVec(8, ctx->GetVec(10) | ctx->GetVec(0));
                    ctx->SetVec(9, ctx->GetVec(15) | ctx->GetVec(0));
                    ctx->SetVec(2, Ps2Mmi.Paddh(ctx->GetVec(2), ctx->GetVec(25)));
                    ctx->SetVec(3, Ps2Mmi.Paddh(ctx->GetVec(3), ctx->GetVec(25)));
                    // Lane by lane (a + b + c + d + 2) >> 2; 10, 11, 12 and 14 give 49 >> 2 = 12.
                    ctx->SetVec(2, Ps2Mmi.Psrlh(ctx->GetVec(2), 2));
                    ctx->SetVec(3, Ps2Mmi.Psrlh(ctx->GetVec(3), 2));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(14), ctx->GetVec(2));
                    // Recomputed each iteration as twice the stride, matching the halfword output.
                    ctx->SetS32(10, (int)ctx->GetU32(12) << 1);
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(14) + 16U, ctx->GetVec(3));
                    ctx->SetS32(14, ctx->GetS32(14) + ctx->GetS32(10));
                } while (ctx->GetS64(7) > 0);
            }
            skipRows = false;
            // Sources jump 128 bytes without reloading vectors 8 and 9, so the second segment's
            // first row pairs with the last row read before the jump.
            ctx->SetS32(5, ctx->GetS32(5) + 128);
            ctx->SetS32(6, ctx->GetS32(6) + 128);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12U));
            // Register 11 is all ones only on the first arrival, so at most one extra segment
            // runs, and none if the offset-12 count is zero.
            ctx->SetU64(10, ctx->GetU64(11) & ctx->GetU64(7));
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
        } while (ctx->GetU64(10) != ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
