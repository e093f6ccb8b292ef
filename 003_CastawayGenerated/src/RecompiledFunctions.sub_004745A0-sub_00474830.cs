/*
 * Four routines read a parameter block addressed by register 4 and blend rows of unsigned bytes
 * from two source pointers into a destination of 16-bit halfwords. The block holds the destination
 * pointer at +0, a byte offset at +4 (only its low 4 bits are used), row counts at +8 and +12, a
 * source stride at +16 and the two source pointers at +20 and +24. Each routine widens source
 * bytes to halfwords by interleaving them with register 0, which the code uses as zero throughout.
 * It then averages each byte with the row below, with its right neighbour, or both, and averages
 * that result with the halfwords already in the destination before writing them back. All state
 * passes through CpuContext registers and guest memory. Every routine begins with the dispatcher
 * entry check and ends by returning through the dispatcher.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Averages each source row with the row after it, eight bytes per row, then blends the
        /// result into the destination's eight halfwords. It makes two column passes: the second
        /// starts at destination +128 and sources +64 from the block's pointers. Each pass runs a
        /// first block of rows counted by the word at +8 and an optional second block counted by
        /// +12, which begins after the sources jump 320 bytes.
        /// </summary>
        public static unsafe void sub_004745A0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, this method returns at once without
            // touching registers or memory.
            if (RuntimeDispatcher.CheckEntry(0x004745a0, ctx, ram)) return;
            ((CpuContext*)ctx)->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4)));
            ((CpuContext*)ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 20));
            ((CpuContext*)ctx)->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 24));
            ((CpuContext*)ctx)->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 16));
            ((CpuContext*)ctx)->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 4));
            ((CpuContext*)ctx)->SetVec(25, ~(((CpuContext*)ctx)->GetVec(0) | ((CpuContext*)ctx)->GetVec(0)));
            ((CpuContext*)ctx)->SetVec(25, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(25), 15));
            ((CpuContext*)ctx)->SetS32(11, 1);
            ((CpuContext*)ctx)->SetS32(24, (int)((CpuContext*)ctx)->GetU32(12) << 1);
            ((CpuContext*)ctx)->SA = ((((CpuContext*)ctx)->GetU32(13) ^ 0) & 15) * 8;
            // SA is set once to (offset & 15) * 8 bits, so Qfsrv of a register with itself rotates
            // the 16 loaded bytes right by that many bytes; an offset of 19 gives a 3-byte
            // rotation. Register 11 serves as a flag word: it starts at 1 and gains bit 15 at the
            // top of each pass. Bit 15 is cleared after the row blocks, and bit 0 is tested and
            // then cleared at the end. The first pass leaves 1, so the loop continues; the second
            // leaves 0, so the loop exits. This gives exactly two passes.
            do {
                ((CpuContext*)ctx)->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 8));
                ((CpuContext*)ctx)->SetU64(8, (ulong)Ps2Memory.Read64(ctx, ram, ((CpuContext*)ctx)->GetU32(5)));
                ((CpuContext*)ctx)->SetU64(9, (ulong)Ps2Memory.Read64(ctx, ram, ((CpuContext*)ctx)->GetU32(6)));
                ((CpuContext*)ctx)->SetVec(8, Ps2Mmi.Pcpyld(((CpuContext*)ctx)->GetVec(9), ((CpuContext*)ctx)->GetVec(8)));
                ((CpuContext*)ctx)->SetVec(8, Ps2Mmi.Qfsrv(((CpuContext*)ctx)->GetVec(8), ((CpuContext*)ctx)->GetVec(8), ((CpuContext*)ctx)->SA));
                ((CpuContext*)ctx)->SetU64(11, (ulong)(((CpuContext*)ctx)->GetU64(11) | 32768));
                // The first row was loaded and widened into vector 15 as the "previous row" before
                // this test. A zero count at +8 skips only this block's row loop; the check for
                // the +12 block still runs.
                bool skipRows = ((CpuContext*)ctx)->GetU64(7) == ((CpuContext*)ctx)->GetU64(0);
                ((CpuContext*)ctx)->SetVec(15, Ps2Mmi.Pextlb(((CpuContext*)ctx)->GetVec(0), ((CpuContext*)ctx)->GetVec(8)));
                bool repeat;
                // Runs at most twice per column. In the second block, vector 15 still holds the
                // last row of the first block, so that block's first output pairs that row with
                // the first row after the 320-byte jump.
                do {
                    if (!skipRows) {
                        bool more;
                        // Both source pointers advance by the stride before each load, so a block
                        // of N rows reads N+1 source rows and writes N destination rows. The row
                        // average is (current + previous + 1) >> 1. That average is added to the
                        // destination halfword, plus 1 where the sum is positive, and halved.
                        // Example: source bytes 10 over 13 give (23+1)>>1 = 12; with destination
                        // 5, the sum 17 is positive, so (17+1)>>1 = 9.
                        do {
                            ((CpuContext*)ctx)->SetS32(5, ((CpuContext*)ctx)->GetS32(5) + ((CpuContext*)ctx)->GetS32(12));
                            ((CpuContext*)ctx)->SetS32(6, ((CpuContext*)ctx)->GetS32(6) + ((CpuContext*)ctx)->GetS32(12));
                            ((CpuContext*)ctx)->SetU64(8, (ulong)Ps2Memory.Read64(ctx, ram, ((CpuContext*)ctx)->GetU32(5)));
                            ((CpuContext*)ctx)->SetU64(9, (ulong)Ps2Memory.Read64(ctx, ram, ((CpuContext*)ctx)->GetU32(6)));
                            ((CpuContext*)ctx)->SetVec(8, Ps2Mmi.Pcpyld(((CpuContext*)ctx)->GetVec(9), ((CpuContext*)ctx)->GetVec(8)));
                            ((CpuContext*)ctx)->SetVec(8, Ps2Mmi.Qfsrv(((CpuContext*)ctx)->GetVec(8), ((CpuContext*)ctx)->GetVec(8), ((CpuContext*)ctx)->SA));
                            ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Pextlb(((CpuContext*)ctx)->GetVec(0), ((CpuContext*)ctx)->GetVec(8)));
                            ((CpuContext*)ctx)->SetS32(7, ((CpuContext*)ctx)->GetS32(7) + -1);
                            ((CpuContext*)ctx)->SetVec(9, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(10), ((CpuContext*)ctx)->GetVec(15)));
                            ((CpuContext*)ctx)->SetVec(15, ((CpuContext*)ctx)->GetVec(10) | ((CpuContext*)ctx)->GetVec(0));
                            ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(9), ((CpuContext*)ctx)->GetVec(25)));
                            ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(10), 1));
                            ((CpuContext*)ctx)->SetVec(8, Ps2Memory.Read128(ctx, ram, ((CpuContext*)ctx)->GetU32(14)));
                            ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(10), ((CpuContext*)ctx)->GetVec(8)));
                            ((CpuContext*)ctx)->SetVec(9, Ps2Mmi.Pcgth(((CpuContext*)ctx)->GetVec(10), ((CpuContext*)ctx)->GetVec(0)));
                            ((CpuContext*)ctx)->SetVec(9, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(9), 15));
                            ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(10), ((CpuContext*)ctx)->GetVec(9)));
                            ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(10), 1));
                            // The 16-byte store replaces the eight halfwords just read from the
                            // same address in register 14.
                            Ps2Memory.Write128(ctx, ram, ((CpuContext*)ctx)->GetU32(14), ((CpuContext*)ctx)->GetVec(10));
                            // The count was decremented before this test, so a count of N ≥ 1
                            // gives N rows. The destination then steps by twice the source stride,
                            // because each byte has become a halfword.
                            more = ((CpuContext*)ctx)->GetS64(7) > 0;
                            ((CpuContext*)ctx)->SetS32(14, ((CpuContext*)ctx)->GetS32(14) + ((CpuContext*)ctx)->GetS32(24));
                        } while (more);
                    }
                    // Because skipRows is cleared here, the zero-count skip applies only to the
                    // first block of each column.
                    skipRows = false;
                    ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Psrah(((CpuContext*)ctx)->GetVec(11), 15));
                    ((CpuContext*)ctx)->SetS32(5, ((CpuContext*)ctx)->GetS32(5) + 320);
                    ((CpuContext*)ctx)->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 12));
                    ((CpuContext*)ctx)->SetS32(6, ((CpuContext*)ctx)->GetS32(6) + 320);
                    ((CpuContext*)ctx)->SetU64(10, (ulong)(((CpuContext*)ctx)->GetU64(10) & ((CpuContext*)ctx)->GetU64(7)));
                    // Psrah by 15 spreads bit 15 of register 11 across the low halfword of
                    // register 10. That halfword is all ones on the first check and zero after the
                    // next line clears bit 15. So repeat is true at most once, and only when the
                    // low 16 bits of the +12 count are nonzero. If +12 holds 6, six more rows run;
                    // if it holds 0x10000, none do.
                    repeat = ((CpuContext*)ctx)->GetU64(10) != ((CpuContext*)ctx)->GetU64(0);
                    ((CpuContext*)ctx)->SetU64(11, (ulong)(((CpuContext*)ctx)->GetU64(11) & 32767));
                } while (repeat);
                ((CpuContext*)ctx)->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4)));
                ((CpuContext*)ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 20));
                ((CpuContext*)ctx)->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 24));
                ((CpuContext*)ctx)->SetS32(14, ((CpuContext*)ctx)->GetS32(14) + 128);
                ((CpuContext*)ctx)->SetS32(5, ((CpuContext*)ctx)->GetS32(5) + 64);
                ((CpuContext*)ctx)->SetS32(6, ((CpuContext*)ctx)->GetS32(6) + 64);
                ((CpuContext*)ctx)->SetU64(10, (ulong)(((CpuContext*)ctx)->GetU64(11) & 1));
                ((CpuContext*)ctx)->SetU64(11, (ulong)(((CpuContext*)ctx)->GetU64(11) & 65534));
            } while (((CpuContext*)ctx)->GetU64(10) != ((CpuContext*)ctx)->GetU64(0));
            // Returns through the dispatcher with the value in register 31, the MIPS
            // return-address register.
            RuntimeDispatcher.OnReturn(ctx, ((CpuContext*)ctx)->GetU32(31));
        }

        /// <summary>
        /// Averages each of 16 bytes per row with its right-hand neighbour, then blends the results
        /// into 16 destination halfwords, writing 32 bytes per row. It makes one column pass: a
        /// block counted by +8, then, after both sources jump 128 bytes, an optional block counted
        /// by +12.
        /// </summary>
        public static unsafe void sub_00474688(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00474688, ctx, ram)) return;
            ((CpuContext*)ctx)->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4)));
            ((CpuContext*)ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 20));
            ((CpuContext*)ctx)->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 24));
            ((CpuContext*)ctx)->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 16));
            ((CpuContext*)ctx)->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 4));
            ((CpuContext*)ctx)->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 8));
            ((CpuContext*)ctx)->SetVec(25, ~(((CpuContext*)ctx)->GetVec(0) | ((CpuContext*)ctx)->GetVec(0)));
            ((CpuContext*)ctx)->SetVec(25, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(25), 15));
            ((CpuContext*)ctx)->SetS32(24, 1);
            ((CpuContext*)ctx)->SetS32(8, (int)((CpuContext*)ctx)->GetU32(9) << 1);
            ((CpuContext*)ctx)->SetS32(11, -1);
            // Each row loads 16 bytes from each source. Qfsrv(v15, v10, SA) takes the 16 bytes
            // that start offset bytes into the first source's data, and Qfsrv(v10, v15, SA) the 16
            // that start offset bytes into the second's. A further one-byte shift with SA = 8
            // lines each byte up with its right neighbour, so byte 15's neighbour is the first
            // byte of the second window. This loop has no zero-count skip, so a count of 0 at +8
            // still processes one row.
            while (true) {
                ((CpuContext*)ctx)->SetVec(10, Ps2Memory.Read128(ctx, ram, ((CpuContext*)ctx)->GetU32(5)));
                ((CpuContext*)ctx)->SetVec(15, Ps2Memory.Read128(ctx, ram, ((CpuContext*)ctx)->GetU32(6)));
                ((CpuContext*)ctx)->SA = ((((CpuContext*)ctx)->GetU32(13) ^ 0) & 15) * 8;
                ((CpuContext*)ctx)->SetVec(2, Ps2Mmi.Qfsrv(((CpuContext*)ctx)->GetVec(15), ((CpuContext*)ctx)->GetVec(10), ((CpuContext*)ctx)->SA));
                ((CpuContext*)ctx)->SetVec(3, Ps2Mmi.Qfsrv(((CpuContext*)ctx)->GetVec(10), ((CpuContext*)ctx)->GetVec(15), ((CpuContext*)ctx)->SA));
                ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Pextlb(((CpuContext*)ctx)->GetVec(0), ((CpuContext*)ctx)->GetVec(2)));
                ((CpuContext*)ctx)->SetS32(7, ((CpuContext*)ctx)->GetS32(7) + -1);
                ((CpuContext*)ctx)->SetVec(15, Ps2Mmi.Pextub(((CpuContext*)ctx)->GetVec(0), ((CpuContext*)ctx)->GetVec(2)));
                ((CpuContext*)ctx)->SA = ((((CpuContext*)ctx)->GetU32(24) ^ 0) & 15) * 8;
                ((CpuContext*)ctx)->SetVec(3, Ps2Mmi.Qfsrv(((CpuContext*)ctx)->GetVec(3), ((CpuContext*)ctx)->GetVec(2), ((CpuContext*)ctx)->SA));
                ((CpuContext*)ctx)->SetVec(2, Ps2Mmi.Pextlb(((CpuContext*)ctx)->GetVec(0), ((CpuContext*)ctx)->GetVec(3)));
                ((CpuContext*)ctx)->SetVec(3, Ps2Mmi.Pextub(((CpuContext*)ctx)->GetVec(0), ((CpuContext*)ctx)->GetVec(3)));
                ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(10), ((CpuContext*)ctx)->GetVec(2)));
                ((CpuContext*)ctx)->SetVec(15, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(15), ((CpuContext*)ctx)->GetVec(3)));
                ((CpuContext*)ctx)->SetVec(2, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(10), ((CpuContext*)ctx)->GetVec(25)));
                ((CpuContext*)ctx)->SetVec(3, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(15), ((CpuContext*)ctx)->GetVec(25)));
                ((CpuContext*)ctx)->SetVec(2, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(2), 1));
                ((CpuContext*)ctx)->SetVec(3, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(3), 1));
                ((CpuContext*)ctx)->SetVec(10, Ps2Memory.Read128(ctx, ram, ((CpuContext*)ctx)->GetU32(14)));
                ((CpuContext*)ctx)->SetVec(15, Ps2Memory.Read128(ctx, ram, ((CpuContext*)ctx)->GetU32(14) + 16));
                ((CpuContext*)ctx)->SetVec(2, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(2), ((CpuContext*)ctx)->GetVec(10)));
                ((CpuContext*)ctx)->SetVec(3, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(3), ((CpuContext*)ctx)->GetVec(15)));
                ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(2), ((CpuContext*)ctx)->GetVec(25)));
                ((CpuContext*)ctx)->SetVec(2, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(10), 1));
                ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Pcgth(((CpuContext*)ctx)->GetVec(3), ((CpuContext*)ctx)->GetVec(0)));
                ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(10), 15));
                ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(3), ((CpuContext*)ctx)->GetVec(10)));
                ((CpuContext*)ctx)->SetVec(3, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(10), 1));
                // The low eight results use (avg + dest + 1) >> 1 through vector 25. The high
                // eight, stored at +16, add 1 only where avg + dest is positive. For non-negative
                // sums both give the same value. Example: neighbours 10 and 13 average to 12; with
                // destination 5, either form gives 9.
                Ps2Memory.Write128(ctx, ram, ((CpuContext*)ctx)->GetU32(14), ((CpuContext*)ctx)->GetVec(2));
                Ps2Memory.Write128(ctx, ram, ((CpuContext*)ctx)->GetU32(14) + 16, ((CpuContext*)ctx)->GetVec(3));
                ((CpuContext*)ctx)->SetS32(5, ((CpuContext*)ctx)->GetS32(5) + ((CpuContext*)ctx)->GetS32(9));
                ((CpuContext*)ctx)->SetS32(6, ((CpuContext*)ctx)->GetS32(6) + ((CpuContext*)ctx)->GetS32(9));
                // The count was decremented near the top of the loop body, so N rows run for a
                // count of N ≥ 1, and register 14 advances by twice the stride in register 8.
                bool more = ((CpuContext*)ctx)->GetS64(7) > 0;
                ((CpuContext*)ctx)->SetS32(14, ((CpuContext*)ctx)->GetS32(14) + ((CpuContext*)ctx)->GetS32(8));
                // At the end of a block, both sources jump 128 bytes past their current positions
                // and the +12 count is loaded. Register 12 then gets that count ANDed with
                // register 11, which is -1 the first time and 0 afterwards.
                if (!more) {
                    ((CpuContext*)ctx)->SetS32(5, ((CpuContext*)ctx)->GetS32(5) + 128);
                    ((CpuContext*)ctx)->SetS32(6, ((CpuContext*)ctx)->GetS32(6) + 128);
                    ((CpuContext*)ctx)->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 12));
                    ((CpuContext*)ctx)->SetU64(12, (ulong)(((CpuContext*)ctx)->GetU64(11) & ((CpuContext*)ctx)->GetU64(7)));
                    ((CpuContext*)ctx)->SetU64(11, (ulong)(((CpuContext*)ctx)->GetU64(0) + ((CpuContext*)ctx)->GetU64(0)));
                    // The loop exits when the +12 count is zero after the first block, and always
                    // after the second block, because register 11 is 0 by then. Register 14 is
                    // never reset, so the second block's rows follow directly after the first's in
                    // the destination.
                    if (((CpuContext*)ctx)->GetU64(12) == ((CpuContext*)ctx)->GetU64(0)) {
                        break;
                    }
                }
            }
            RuntimeDispatcher.OnReturn(ctx, ((CpuContext*)ctx)->GetU32(31));
        }

        /// <summary>
        /// Averages eight bytes per row, each with its right neighbour, then blends into eight
        /// destination halfwords, writing 16 bytes per row. It makes two column passes, the second
        /// at destination +128 and sources +64 from the block's pointers. Each pass has a +8 block
        /// and an optional +12 block, which begins after the sources jump 320 bytes.
        /// </summary>
        public static unsafe void sub_00474760(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00474760, ctx, ram)) return;
            ((CpuContext*)ctx)->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4)));
            ((CpuContext*)ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 20));
            ((CpuContext*)ctx)->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 24));
            ((CpuContext*)ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 16));
            ((CpuContext*)ctx)->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 4));
            ((CpuContext*)ctx)->SetVec(25, ~(((CpuContext*)ctx)->GetVec(0) | ((CpuContext*)ctx)->GetVec(0)));
            ((CpuContext*)ctx)->SetVec(25, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(25), 15));
            ((CpuContext*)ctx)->SetS32(24, 1);
            ((CpuContext*)ctx)->SetS32(12, -1);
            ((CpuContext*)ctx)->SetS32(2, (int)((CpuContext*)ctx)->GetU32(3) << 1);
            bool repeat;
            // Register 12 is -1 for the first column and set to 0 after it, so repeat is true
            // exactly once and the body runs for two columns. Register 11 is reset to -1 at the
            // start of each column, so each column may run its own +12 block.
            do {
                ((CpuContext*)ctx)->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 8));
                ((CpuContext*)ctx)->SetS32(11, -1);
                // Eight bytes from each source are combined into one 16-byte value, rotated right
                // by the offset, and the low eight bytes are widened. Shifting the rotated value
                // right one more byte, with zeros from register 0 filling the top, places byte 8
                // as the neighbour of byte 7. Example: neighbours 10 and 13 give (10+13+1)>>1 =
                // 12.
                while (true) {
                    ((CpuContext*)ctx)->SetU64(8, (ulong)Ps2Memory.Read64(ctx, ram, ((CpuContext*)ctx)->GetU32(5)));
                    ((CpuContext*)ctx)->SetU64(9, (ulong)Ps2Memory.Read64(ctx, ram, ((CpuContext*)ctx)->GetU32(6)));
                    ((CpuContext*)ctx)->SetVec(8, Ps2Mmi.Pcpyld(((CpuContext*)ctx)->GetVec(9), ((CpuContext*)ctx)->GetVec(8)));
                    ((CpuContext*)ctx)->SA = ((((CpuContext*)ctx)->GetU32(13) ^ 0) & 15) * 8;
                    ((CpuContext*)ctx)->SetVec(8, Ps2Mmi.Qfsrv(((CpuContext*)ctx)->GetVec(8), ((CpuContext*)ctx)->GetVec(8), ((CpuContext*)ctx)->SA));
                    ((CpuContext*)ctx)->SetVec(9, Ps2Mmi.Pextlb(((CpuContext*)ctx)->GetVec(0), ((CpuContext*)ctx)->GetVec(8)));
                    ((CpuContext*)ctx)->SetS32(7, ((CpuContext*)ctx)->GetS32(7) + -1);
                    ((CpuContext*)ctx)->SetS32(5, ((CpuContext*)ctx)->GetS32(5) + ((CpuContext*)ctx)->GetS32(3));
                    ((CpuContext*)ctx)->SetS32(6, ((CpuContext*)ctx)->GetS32(6) + ((CpuContext*)ctx)->GetS32(3));
                    ((CpuContext*)ctx)->SA = ((((CpuContext*)ctx)->GetU32(24) ^ 0) & 15) * 8;
                    ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Qfsrv(((CpuContext*)ctx)->GetVec(0), ((CpuContext*)ctx)->GetVec(8), ((CpuContext*)ctx)->SA));
                    ((CpuContext*)ctx)->SetVec(8, Ps2Mmi.Pextlb(((CpuContext*)ctx)->GetVec(0), ((CpuContext*)ctx)->GetVec(10)));
                    ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(9), ((CpuContext*)ctx)->GetVec(8)));
                    ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(10), ((CpuContext*)ctx)->GetVec(25)));
                    ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(10), 1));
                    ((CpuContext*)ctx)->SetVec(8, Ps2Memory.Read128(ctx, ram, ((CpuContext*)ctx)->GetU32(14)));
                    ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(10), ((CpuContext*)ctx)->GetVec(8)));
                    ((CpuContext*)ctx)->SetVec(9, Ps2Mmi.Pcgth(((CpuContext*)ctx)->GetVec(10), ((CpuContext*)ctx)->GetVec(0)));
                    ((CpuContext*)ctx)->SetVec(9, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(9), 15));
                    ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(10), ((CpuContext*)ctx)->GetVec(9)));
                    ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(10), 1));
                    // The average is blended into the destination as (avg + dest + (1 where that
                    // sum is positive)) >> 1, so 12 with a destination of 5 stores 9.
                    Ps2Memory.Write128(ctx, ram, ((CpuContext*)ctx)->GetU32(14), ((CpuContext*)ctx)->GetVec(10));
                    // The count was decremented earlier in the pass, so N rows run for a count of
                    // N ≥ 1 before the end-of-block step below.
                    bool more = ((CpuContext*)ctx)->GetS64(7) > 0;
                    ((CpuContext*)ctx)->SetS32(14, ((CpuContext*)ctx)->GetS32(14) + ((CpuContext*)ctx)->GetS32(2));
                    // At the end of a block, both sources jump 320 bytes, the +12 count is loaded
                    // and masked by register 11, and register 11 is zeroed. The masked value is
                    // therefore zero on any later block end.
                    if (!more) {
                        ((CpuContext*)ctx)->SetS32(5, ((CpuContext*)ctx)->GetS32(5) + 320);
                        ((CpuContext*)ctx)->SetS32(6, ((CpuContext*)ctx)->GetS32(6) + 320);
                        ((CpuContext*)ctx)->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 12));
                        ((CpuContext*)ctx)->SetU64(10, (ulong)(((CpuContext*)ctx)->GetU64(11) & ((CpuContext*)ctx)->GetU64(7)));
                        ((CpuContext*)ctx)->SetU64(11, (ulong)(((CpuContext*)ctx)->GetU64(0) + ((CpuContext*)ctx)->GetU64(0)));
                        // The loop exits if the +12 count is zero, or after that second block has
                        // finished.
                        if ((((CpuContext*)ctx)->GetU64(10) == ((CpuContext*)ctx)->GetU64(0))) {
                            break;
                        }
                    }
                }
                ((CpuContext*)ctx)->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4)));
                ((CpuContext*)ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 20));
                ((CpuContext*)ctx)->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 24));
                ((CpuContext*)ctx)->SetS32(14, ((CpuContext*)ctx)->GetS32(14) + 128);
                ((CpuContext*)ctx)->SetS32(5, ((CpuContext*)ctx)->GetS32(5) + 64);
                ((CpuContext*)ctx)->SetS32(6, ((CpuContext*)ctx)->GetS32(6) + 64);
                // All pointers are reloaded from the block, so the second column starts at fixed
                // offsets from the block's values, not from where the first column ended.
                repeat = ((CpuContext*)ctx)->GetU64(12) != ((CpuContext*)ctx)->GetU64(0);
                ((CpuContext*)ctx)->SetU64(12, (ulong)(((CpuContext*)ctx)->GetU64(0) + ((CpuContext*)ctx)->GetU64(0)));
            } while (repeat);
            RuntimeDispatcher.OnReturn(ctx, ((CpuContext*)ctx)->GetU32(31));
        }

        /// <summary>
        /// Averages a 2×2 group of bytes for each output: a byte and its right neighbour in one
        /// row, plus the same pair in the next row. It then blends the result into the destination,
        /// writing 16 halfwords per row. It makes one column pass: a +8 block, then an optional +12
        /// block after both sources jump 128 bytes.
        /// </summary>
        public static unsafe void sub_00474830(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00474830, ctx, ram)) return;
            ((CpuContext*)ctx)->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4)));
            ((CpuContext*)ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 20));
            ((CpuContext*)ctx)->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 24));
            ((CpuContext*)ctx)->SetS32(24, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 16));
            ((CpuContext*)ctx)->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 4));
            ((CpuContext*)ctx)->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 8));
            ((CpuContext*)ctx)->SetVec(25, ~(((CpuContext*)ctx)->GetVec(0) | ((CpuContext*)ctx)->GetVec(0)));
            ((CpuContext*)ctx)->SetVec(25, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(25), 15));
            ((CpuContext*)ctx)->SetVec(25, Ps2Mmi.Psllh(((CpuContext*)ctx)->GetVec(25), 1));
            ((CpuContext*)ctx)->SetS32(12, 1);
            ((CpuContext*)ctx)->SetVec(8, Ps2Memory.Read128(ctx, ram, ((CpuContext*)ctx)->GetU32(5)));
            ((CpuContext*)ctx)->SetVec(9, Ps2Memory.Read128(ctx, ram, ((CpuContext*)ctx)->GetU32(6)));
            ((CpuContext*)ctx)->SA = ((((CpuContext*)ctx)->GetU32(13) ^ 0) & 15) * 8;
            ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Qfsrv(((CpuContext*)ctx)->GetVec(9), ((CpuContext*)ctx)->GetVec(8), ((CpuContext*)ctx)->SA));
            ((CpuContext*)ctx)->SetVec(15, Ps2Mmi.Qfsrv(((CpuContext*)ctx)->GetVec(8), ((CpuContext*)ctx)->GetVec(9), ((CpuContext*)ctx)->SA));
            ((CpuContext*)ctx)->SetVec(8, Ps2Mmi.Pextlb(((CpuContext*)ctx)->GetVec(0), ((CpuContext*)ctx)->GetVec(10)));
            ((CpuContext*)ctx)->SetVec(9, Ps2Mmi.Pextub(((CpuContext*)ctx)->GetVec(0), ((CpuContext*)ctx)->GetVec(10)));
            ((CpuContext*)ctx)->SetS32(11, -1);
            ((CpuContext*)ctx)->SA = ((((CpuContext*)ctx)->GetU32(12) ^ 0) & 15) * 8;
            ((CpuContext*)ctx)->SetVec(15, Ps2Mmi.Qfsrv(((CpuContext*)ctx)->GetVec(15), ((CpuContext*)ctx)->GetVec(10), ((CpuContext*)ctx)->SA));
            ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Pextlb(((CpuContext*)ctx)->GetVec(0), ((CpuContext*)ctx)->GetVec(15)));
            ((CpuContext*)ctx)->SetVec(15, Ps2Mmi.Pextub(((CpuContext*)ctx)->GetVec(0), ((CpuContext*)ctx)->GetVec(15)));
            ((CpuContext*)ctx)->SetVec(8, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(8), ((CpuContext*)ctx)->GetVec(10)));
            // Before the loop, the first row's horizontal pair sums sit in vectors 8 (low eight)
            // and 9 (high eight). Vector 25 holds 2 in each halfword here: all ones, shifted right
            // 15, then left 1. A zero count at +8 skips only the first block's rows.
            bool skipRows = ((CpuContext*)ctx)->GetU64(7) == ((CpuContext*)ctx)->GetU64(0);
            ((CpuContext*)ctx)->SetVec(9, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(9), ((CpuContext*)ctx)->GetVec(15)));
            bool repeat;
            // Register 11 is -1 for the first check and 0 after it, so this loop runs a second
            // block at most once.
            do {
                if (!skipRows) {
                    bool more;
                    // Each row advances the sources by the stride and builds the new row's pair
                    // sums in vectors 10 and 15. It adds them to the previous sums in 8 and 9 to
                    // form four-byte totals, then saves the new sums into 8 and 9 for the next
                    // row. Each total gets vector 25 added and is shifted right 2. Example with
                    // vector 25 at its initial 2: bytes 10, 12, 14 and 16 total 52, and (52+2)>>2
                    // = 13.
                    do {
                        ((CpuContext*)ctx)->SetS32(5, ((CpuContext*)ctx)->GetS32(5) + ((CpuContext*)ctx)->GetS32(24));
                        ((CpuContext*)ctx)->SetS32(6, ((CpuContext*)ctx)->GetS32(6) + ((CpuContext*)ctx)->GetS32(24));
                        ((CpuContext*)ctx)->SetVec(10, Ps2Memory.Read128(ctx, ram, ((CpuContext*)ctx)->GetU32(5)));
                        ((CpuContext*)ctx)->SetVec(15, Ps2Memory.Read128(ctx, ram, ((CpuContext*)ctx)->GetU32(6)));
                        ((CpuContext*)ctx)->SA = ((((CpuContext*)ctx)->GetU32(13) ^ 0) & 15) * 8;
                        ((CpuContext*)ctx)->SetVec(2, Ps2Mmi.Qfsrv(((CpuContext*)ctx)->GetVec(15), ((CpuContext*)ctx)->GetVec(10), ((CpuContext*)ctx)->SA));
                        ((CpuContext*)ctx)->SetVec(3, Ps2Mmi.Qfsrv(((CpuContext*)ctx)->GetVec(10), ((CpuContext*)ctx)->GetVec(15), ((CpuContext*)ctx)->SA));
                        ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Pextlb(((CpuContext*)ctx)->GetVec(0), ((CpuContext*)ctx)->GetVec(2)));
                        ((CpuContext*)ctx)->SetS32(7, ((CpuContext*)ctx)->GetS32(7) + -1);
                        ((CpuContext*)ctx)->SetVec(15, Ps2Mmi.Pextub(((CpuContext*)ctx)->GetVec(0), ((CpuContext*)ctx)->GetVec(2)));
                        ((CpuContext*)ctx)->SA = ((((CpuContext*)ctx)->GetU32(12) ^ 0) & 15) * 8;
                        ((CpuContext*)ctx)->SetVec(3, Ps2Mmi.Qfsrv(((CpuContext*)ctx)->GetVec(3), ((CpuContext*)ctx)->GetVec(2), ((CpuContext*)ctx)->SA));
                        ((CpuContext*)ctx)->SetVec(2, Ps2Mmi.Pextlb(((CpuContext*)ctx)->GetVec(0), ((CpuContext*)ctx)->GetVec(3)));
                        ((CpuContext*)ctx)->SetVec(3, Ps2Mmi.Pextub(((CpuContext*)ctx)->GetVec(0), ((CpuContext*)ctx)->GetVec(3)));
                        ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(10), ((CpuContext*)ctx)->GetVec(2)));
                        ((CpuContext*)ctx)->SetVec(15, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(15), ((CpuContext*)ctx)->GetVec(3)));
                        ((CpuContext*)ctx)->SetVec(2, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(8), ((CpuContext*)ctx)->GetVec(10)));
                        ((CpuContext*)ctx)->SetVec(3, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(9), ((CpuContext*)ctx)->GetVec(15)));
                        ((CpuContext*)ctx)->SetVec(8, ((CpuContext*)ctx)->GetVec(10) | ((CpuContext*)ctx)->GetVec(0));
                        ((CpuContext*)ctx)->SetVec(9, ((CpuContext*)ctx)->GetVec(15) | ((CpuContext*)ctx)->GetVec(0));
                        ((CpuContext*)ctx)->SetVec(2, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(2), ((CpuContext*)ctx)->GetVec(25)));
                        ((CpuContext*)ctx)->SetVec(3, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(3), ((CpuContext*)ctx)->GetVec(25)));
                        ((CpuContext*)ctx)->SetVec(2, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(2), 2));
                        ((CpuContext*)ctx)->SetVec(3, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(3), 2));
                        ((CpuContext*)ctx)->SetVec(10, Ps2Memory.Read128(ctx, ram, ((CpuContext*)ctx)->GetU32(14)));
                        ((CpuContext*)ctx)->SetVec(15, Ps2Memory.Read128(ctx, ram, ((CpuContext*)ctx)->GetU32(14) + 16));
                        ((CpuContext*)ctx)->SetVec(2, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(2), ((CpuContext*)ctx)->GetVec(10)));
                        ((CpuContext*)ctx)->SetVec(3, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(3), ((CpuContext*)ctx)->GetVec(15)));
                        ((CpuContext*)ctx)->SetVec(25, ~(((CpuContext*)ctx)->GetVec(0) | ((CpuContext*)ctx)->GetVec(0)));
                        ((CpuContext*)ctx)->SetVec(25, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(25), 15));
                        ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(2), ((CpuContext*)ctx)->GetVec(25)));
                        ((CpuContext*)ctx)->SetVec(2, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(10), 1));
                        ((CpuContext*)ctx)->SetVec(10, Ps2Mmi.Paddh(((CpuContext*)ctx)->GetVec(3), ((CpuContext*)ctx)->GetVec(25)));
                        ((CpuContext*)ctx)->SetVec(3, Ps2Mmi.Psrlh(((CpuContext*)ctx)->GetVec(10), 1));
                        // Register 10 is set to twice the stride, the destination step, because
                        // each row stores 32 bytes of halfwords: the low eight at +0 and the high
                        // eight at +16.
                        Ps2Memory.Write128(ctx, ram, ((CpuContext*)ctx)->GetU32(14), ((CpuContext*)ctx)->GetVec(2));
                        ((CpuContext*)ctx)->SetS32(10, (int)((CpuContext*)ctx)->GetU32(24) << 1);
                        Ps2Memory.Write128(ctx, ram, ((CpuContext*)ctx)->GetU32(14) + 16, ((CpuContext*)ctx)->GetVec(3));
                        // The count was decremented earlier in the pass, so N rows run for a count
                        // of N ≥ 1.
                        more = ((CpuContext*)ctx)->GetS64(7) > 0;
                        ((CpuContext*)ctx)->SetS32(14, ((CpuContext*)ctx)->GetS32(14) + ((CpuContext*)ctx)->GetS32(10));
                    } while (more);
                }
                // Both sources jump 128 bytes from their current positions. Vectors 8 and 9 still
                // hold the last row's pair sums, so the second block's first output pairs that row
                // with the first row after the jump.
                skipRows = false;
                ((CpuContext*)ctx)->SetS32(5, ((CpuContext*)ctx)->GetS32(5) + 128);
                ((CpuContext*)ctx)->SetS32(6, ((CpuContext*)ctx)->GetS32(6) + 128);
                ((CpuContext*)ctx)->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((CpuContext*)ctx)->GetU32(4) + 12));
                ((CpuContext*)ctx)->SetU64(10, (ulong)(((CpuContext*)ctx)->GetU64(11) & ((CpuContext*)ctx)->GetU64(7)));
                // Register 10 is the +12 count ANDed with register 11, so a second block runs only
                // on the first check and only if that count is nonzero.
                repeat = ((CpuContext*)ctx)->GetU64(10) != ((CpuContext*)ctx)->GetU64(0);
                ((CpuContext*)ctx)->SetU64(11, (ulong)(((CpuContext*)ctx)->GetU64(0) + ((CpuContext*)ctx)->GetU64(0)));
            } while (repeat);
            RuntimeDispatcher.OnReturn(ctx, ((CpuContext*)ctx)->GetU32(31));
        }
    }
}
