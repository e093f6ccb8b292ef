/*
 * Three routines work on an object whose first word holds a tag in its top seven bits and a flag
 * in bit 4, plus a word array whose pointer is at offset 36 and whose element count is at offset
 * 44. Each routine goes on only when the tag equals 22 and the flag is set; otherwise it returns
 * the word at base 5439488 minus 21524. Parameters come from a global value array whose count is
 * at the base minus 26280 and whose pointer sits 8 bytes later, read from its last element
 * downward. The first routine passes this object's array to an external routine, the second
 * reverses the array in place, and the third removes a run of entries and inserts new ones. All
 * data passes through the CPU context registers and emulated RAM: register 29 is the stack
 * pointer, register 31 the return address given to OnReturn, and register 2 the result.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Takes the object in register 4 and a value count in register 5. When the check passes and
    /// the count is positive, it hands the top global value and then this object's array to two
    /// routines, then updates a 16-bit counter reached through a global pointer and repoints that
    /// pointer at a fixed record. On every path register 2 ends as the word at base minus 21524.
    /// </summary>
    public static unsafe void sub_00381150(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports true for this entry address, the body is skipped and the
        // context is left as it was.
        if (RuntimeDispatcher.CheckEntry(0x381150, ctx, ram)) return;
        // Reserves a 48-byte frame: registers 16 and 17 go to offsets 32 and 16 as 128-bit values
        // and the return address to offset 0, and all are restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(3, 22);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Register 16 keeps the object pointer across the calls below, because register 4 is
        // reused for arguments.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        // Worked example: a first word of 0x2C000010 shifts right 25 to 22, and with bit 4 set it
        // yields flag 1.
        ctx->SetS32(2, (int)(ctx->GetU32(4) >> 25));
        var tagMismatch = !(ctx->GetU64(2) == ctx->GetU64(3));
        // The flag defaults to zero, since register 0 reads as zero, so a wrong tag acts like a
        // cleared flag.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!tagMismatch) {
            // An arithmetic shift followed by the mask keeps only bit 4.
            ctx->SetS32(2, ctx->GetS32(4) >> 4);
            ctx->SetU64(6, ctx->GetU64(2) & 1);
        }
        var flagClear = ctx->GetU64(6) == ctx->GetU64(0);
        // Register 3 holds the base for the final return-value load; the taken branch sets it
        // again at its end because its calls overwrite it.
        ctx->SetS32(3, 5439488);
        if (!flagClear) {
            // Register 5 is compared as a signed 64-bit value; zero or a negative value skips all
            // the work.
            var countNotPositive = (ulong)(ctx->GetS64(5) <= 0L ? 1 : 0);
            ctx->SetS32(2, 5439488);
            if (countNotPositive == 0) {
                ctx->SetS32(17, 5439488);
                // Adding 4294941016 wraps in uint arithmetic to subtracting 26280 from the base.
                // The word there is the global value count, and the word 8 bytes further on is the
                // pointer to the values.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016));
                ctx->SetS32(5, ctx->GetS32(17) + -26184);
                ctx->SetS32(2, ctx->GetS32(2) + -26280);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                // Register 31 is loaded with the address after the call, the value that routines
                // pass to OnReturn when they finish.
                ctx->SetU64(31, 0x3811b4UL);
                // Shifting the count left by 2, adding the pointer and reading 4 bytes back
                // (4294967292 wraps to −4) fetches element count−1. For example, count 3 with
                // pointer P reads P+8.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292));
                // Arguments are the fetched element in register 4 and the address base minus 26184
                // in register 5.
                sub_003A8AC8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
                ctx->SetS32(7, 3670016);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
                ctx->SetS32(7, ctx->GetS32(7) + 4080);
                ctx->SetU64(31, 0x3811ccUL);
                ctx->SetS32(6, 4);
                // Arguments are the array pointer from offset 36, the element count from offset
                // 44, the value 4, and the fixed address 3670016 plus 4080 in register 7.
                sub_0047D228(ctx, ram);
                // Register 17 kept the base across the calls. The word at base minus 26184 points
                // to a record whose first halfword is decremented and stored back.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294941112));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & 65535);
                // Only the low 16 bits are tested. A stored 1 becomes 0 and triggers the call
                // below, while a stored 0 wraps to 65535 and does not.
                var counterZero = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0, (ushort)(ctx->GetU32(2)));
                if (counterZero) {
                    // Passes the word at base minus 26344 and the record's halfword at offset 4
                    // plus 9.
                    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
                    ctx->SetU64(31, 0x3811f8UL);
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                // Whatever the counter did, the global pointer is then replaced by the address
                // 4849664 minus 2520, and that record's first halfword is incremented.
                ctx->SetS32(2, 4849664);
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4294964776));
                ctx->SetS32(4, ctx->GetS32(2) + -2520);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294941112, (ctx->GetU32(4)));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4294964776, (ushort)(ctx->GetU32(3)));
                ctx->SetS32(3, 5439488);
            }
        }
        // The return-value load sits between the restores. Register 3 equals the base on every
        // path, so register 2 becomes the word at base minus 21524.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reverses in place the word array at offset 36 of the object in register 4, using the count
    /// at offset 44, when the check passes, and then returns the object pointer in register 2.
    /// Otherwise it returns the word at base minus 21524. It uses no stack frame and calls nothing.
    /// </summary>
    public static unsafe void sub_00381230(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x381230, ctx, ram)) return;
        // Register 8 holds the object so that register 4 can carry the loaded first word.
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0));
        ctx->SetS32(3, 22);
        ctx->SetS32(2, (int)(ctx->GetU32(4) >> 25));
        var tagMismatch = !(ctx->GetU64(2) == ctx->GetU64(3));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!tagMismatch) {
            ctx->SetS32(2, ctx->GetS32(4) >> 4);
            ctx->SetU64(5, ctx->GetU64(2) & 1);
        }
        var flagClear = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(3, 5439488);
        if (!flagClear) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 44));
            // Adding the sign bit before the arithmetic shift divides by two rounding toward zero:
            // 7 gives 3 and −7 gives −3.
            ctx->SetS32(3, (int)(ctx->GetU32(2) >> 31));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            // Counts below 2 give a half of zero or less, so no swaps are made.
            var halfNotPositive = (ulong)(ctx->GetS64(2) <= 0L ? 1 : 0);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            if (halfNotPositive == 0) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 44));
                // Each pass swaps element i with element count−1−i, found by scaling count−i by 4
                // and stepping 4 bytes back. For count 5 the swapped pairs are (0,4) and (1,3),
                // and the middle element stays put.
                do {
                    ctx->SetS32(5, (int)(ctx->GetU32(7) << 2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 36));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0, (ctx->GetU32(4)));
                    // The count and the pointer are read again from memory on every pass rather
                    // than kept in registers.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 44));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 36));
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(7));
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                    ctx->SetS32(7, ctx->GetS32(7) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294967292, (ctx->GetU32(6)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 44));
                    ctx->SetS32(3, (int)(ctx->GetU32(2) >> 31));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(2) >> 1);
                    // The loop continues while i is below half the stored count, which is
                    // recomputed each pass.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(7) < ctx->GetS64(2) ? 1 : 0));
                    if (ctx->GetU64(2) == 0) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 44));
                } while (true);
            }
            // The flag-set path returns the object pointer whether or not any swap happened.
            ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Removes a run of words from the object's array and inserts new ones. sub_003A8700 applied to
    /// the last global value gives the start index, and applied to the value below gives the
    /// removal count; any lower values are inserted. Register 5 says how many global values are
    /// used. Each removed nonzero entry goes to a routine found through its own record before the
    /// tail shifts down. Returns the object in register 2, or the word at base minus 21524 when the
    /// check fails or register 5 is not positive.
    /// </summary>
    public static unsafe void sub_003812E8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x3812e8, ctx, ram)) return;
        // The 176-byte frame saves registers 16–23 and 30 as 128-bit values and the return address
        // at offset 16. Offset 0 holds a flag that must survive the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(3, 22);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        // Registers 19 and 21 keep the object and the value count across the calls.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
        ctx->SetS32(2, (int)(ctx->GetU32(4) >> 25));
        var tagMismatch = !(ctx->GetU64(2) == ctx->GetU64(3));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!tagMismatch) {
            ctx->SetS32(2, ctx->GetS32(4) >> 4);
            ctx->SetU64(5, ctx->GetU64(2) & 1);
        }
        var flagClear = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(3, 5439488);
        var handled = false;
        if (!flagClear) {
            var countNotPositive = (ulong)(ctx->GetS64(21) <= 0L ? 1 : 0);
            ctx->SetS32(16, 5439488);
            if (countNotPositive == 0) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294941016));
                ctx->SetS32(18, ctx->GetS32(16) + -26280);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetU64(31, 0x381364UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
                sub_003A8700(ctx, ram);
                // Register 20 is the start index.
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                var indexNonNegative = (ulong)(ctx->GetS64(20) >= 0L ? 1 : 0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44));
                // A negative start counts from the end: −1 with count 10 becomes 9.
                if (indexNonNegative == 0) {
                    ctx->SetS32(20, ctx->GetS32(20) + ctx->GetS32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44));
                }
                // With one value, the removal count stays at count minus start, running to the
                // end. With two or more, it is the converted second-to-last global value.
                ctx->SetU64(3, (ulong)(ctx->GetS64(21) < 2L ? 1 : 0));
                var atLeastTwo = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(17, ctx->GetS32(2) - ctx->GetS32(20));
                if (atLeastTwo) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294941016));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetU64(31, 0x3813a0UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
                    sub_003A8700(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44));
                ctx->SetU64(3, (ulong)(ctx->GetS64(21) < 3L ? 1 : 0));
                // Whether fewer than three values were given is kept on the stack at offset 0,
                // because the calls below overwrite register 3.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, (ctx->GetU32(3)));
                ctx->SetS32(4, ctx->GetS32(2) - ctx->GetS32(20));
                // The removal count is capped at count minus start and forced to 0 when start is
                // not below count. For example, count 10, start 7 and a request of 5 give 3.
                ctx->SetU64(3, (ulong)(ctx->GetS64(4) < ctx->GetS64(17) ? 1 : 0));
                ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(3) != 0) ctx->SetU64(17, ctx->GetU64(4));
                if (ctx->GetU64(2) == 0) ctx->SetU64(17, ctx->GetU64(0));
                var noEntries = (ulong)(ctx->GetS64(17) <= 0L ? 1 : 0);
                ctx->SetS32(22, (int)(ctx->GetU32(20) << 2));
                if (noEntries == 0) {
                    ctx->SetS32(30, 5111808);
                    ctx->SetS32(23, 5111808);
                    ctx->SetU64(18, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                    // Walks the slots from start, with register 18 as the byte offset and register
                    // 16 counting down. The array pointer is read again on each pass.
                    do {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36));
                        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                        var entryNull = ctx->GetU64(8) == ctx->GetU64(0);
                        ctx->SetS32(5, ctx->GetS32(30) + 5376);
                        if (!entryNull) {
                            // For a nonzero entry, this reads the record that the entry's word at
                            // offset 8 points to. The call target is that record's word at offset
                            // 20, and register 4 becomes the entry plus the record's signed
                            // halfword at offset 16. Registers 5, 6 and 7 get fixed values built
                            // from 5111808 and 885.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
                            ctx->SetS32(6, ctx->GetS32(23) + 5072);
                            ctx->SetS32(7, 885);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                            var target = ctx->GetU32(3);
                            ctx->SetU64(31, 0x381410UL);
                            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                        ctx->SetS32(16, ctx->GetS32(16) + -1);
                        var remainingZero = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(18, ctx->GetS32(18) + 4);
                        if (remainingZero) break;
                    } while (true);
                }
                // Passes the slot at start in register 4, the slot just past the removed run in
                // register 5, and the tail size in bytes in register 6. Count 10, start 3 and
                // removal 2 give slots 3 and 5 and 20 bytes.
                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(17));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44));
                ctx->SetS32(5, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(5, ctx->GetS32(4) + ctx->GetS32(5));
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(2));
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(22));
                ctx->SetU64(31, 0x381444UL);
                ctx->SetS32(6, (int)(ctx->GetU32(6) << 2));
                sub_0047C384(ctx, ram);
                // The last removal-count slots of the old array are zeroed; for count 10 and
                // removal 2 these are slots 8 and 9.
                if (ctx->GetS64(17) > 0L) do {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(17));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetU64(3, (ulong)(ctx->GetS64(16) < ctx->GetS64(17) ? 1 : 0));
                    var allCleared = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, (ctx->GetU32(0)));
                    if (allCleared) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44));
                        break;
                    }
                } while (true);
                else ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(17));
                // The stored count drops by the removal count.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 44, (ctx->GetU32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                // Insertion runs only when three or more values were given. Register 18 becomes
                // the number to insert, which is the value count minus two.
                if (ctx->GetU64(3) == 0) {
                    ctx->SetS32(18, ctx->GetS32(21) + -2);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(18));
                    ctx->SetU64(31, 0x3814a4UL);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    // Called with the object and the stored count plus the insert count; the array
                    // pointer is read again afterward.
                    sub_0037F5A8(ctx, ram);
                    // The second move copies the tail from start to start plus the insert count,
                    // sized from the stored count. Count 8, start 3 and insert 2 move 20 bytes
                    // from slot 3 to slot 5.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36));
                    ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(18));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44));
                    ctx->SetS32(4, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(20));
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(22));
                    ctx->SetU64(31, 0x3814c8UL);
                    ctx->SetS32(6, (int)(ctx->GetU32(6) << 2));
                    sub_0047C384(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
                    var noExtra = (int)(ctx->GetS64(18) <= 0L ? 1 : 0);
                    // The count is raised by the insert count only after the move.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 44, (ctx->GetU32(3)));
                    if (noExtra == 0) {
                        ctx->SetS32(21, 5439488);
                        ctx->SetU64(17, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetS32(22, ctx->GetS32(21) + -26280);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36));
                        // Each pass zeroes slot start+k, then passes the object, the index start+k
                        // and global element count−3−k to sub_0037F698, so values are read
                        // downward from the third-to-last one. The global count and pointer are
                        // read again on each pass.
                        do {
                            ctx->SetS32(6, ctx->GetS32(16) + 2);
                            ctx->SetS32(5, ctx->GetS32(20) + ctx->GetS32(16));
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, (ctx->GetU32(0)));
                            ctx->SetS32(17, ctx->GetS32(17) + 4);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294941016));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetU64(31, 0x381520UL);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
                            sub_0037F698(ctx, ram);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(18) ? 1 : 0));
                            if (ctx->GetU64(2) == 0) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36));
                        } while (true);
                    }
                }
                // The handled flag skips the default return load, so register 2 keeps the object.
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                handled = true;
            }
        }
        if (!handled) ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772));
        // Restores the saved registers from the same slots used on entry, then releases the
        // 176-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
