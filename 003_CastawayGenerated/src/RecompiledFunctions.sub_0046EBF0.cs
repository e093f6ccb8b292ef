/*
 * Decodes one record from a bit stream that is fed byte by byte from a circular buffer in emulated
 * memory, fills a caller-supplied output record, and leaves the reader just past the record. Each
 * field read shifts bits off the top of a 64-bit buffer, lowers a valid-bit count, refills while
 * fewer than 57 bits remain, and then advances a consumed-bit position. After 24 discarded bits
 * come an 8-bit code and a 16-bit length. Eight codes skip the length at once (one of them after
 * reading 32 more bits); any other code runs a long flag-driven header decode. The method runs
 * between RuntimeDispatcher.CheckEntry and OnReturn and returns 1 in register 2, or 0 after
 * calling sub_00471020.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in emulated registers. Register 4 is kept in register 19 and is used again
    /// only as the argument to sub_00471020. Register 5 points to the reader state and register 6
    /// to the output record. In the reader state, offset 0 holds the 64-bit bit buffer and 8 the
    /// 64-bit count of consumed bits. Offset 16 is the start address, 20 the next byte address, 24
    /// the number of valid bits, 28 the address that reading resumes from after the end, 32 the end
    /// address, and 36 the amount subtracted when a jump lands at or past the end.
    /// </summary>
    public static void sub_0046EBF0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the method returns before it builds its
        // frame or changes any register, so nothing has to be undone. Otherwise the body runs to
        // its single exit at L49, where the frame is released and OnReturn is called.
        if (RuntimeDispatcher.CheckEntry(0x0046EBF0, ctx, ram)) return;
        // Register 29 serves as the stack pointer. The 96-byte frame holds the 16-byte table at
        // offsets 0 to 15 and the saved registers 16, 17, 18, 19 and 31 at offsets 16, 32, 48, 64
        // and 80. The epilogue after L49 reverses this with the matching +96, so every path must
        // end there.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Register 0 reads as zero throughout this method, so adding it is a plain copy and
        // comparing against it is a zero test. The reader-state pointer moves from register 5 to
        // register 7 because register 5 is reused as scratch: first for a base address, and later
        // as the byte address in every refill loop.
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        // Saved registers are stored before any of them is overwritten. Later, 16, 17 and 18 hold
        // a flag bit, another flag bit and a byte count, and 19 holds the first argument. Register
        // 31 is overwritten just before the call to sub_00471020, which is why its entry value
        // must already be in the frame.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(19));
        // Register 5 gets a fixed base value. The 16-byte table copied into the frame lies 30032
        // below it, and the address passed to sub_00471020 lies 30016 below it, 16 bytes further
        // on. Both addresses are formed by adding a negative offset to this base rather than being
        // loaded whole.
        ctx->SetS32(5, 5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        // The first argument goes into saved register 19 because the many refill loops use
        // registers 2 to 10 as scratch. Keeping it in register 19 preserves it until the call that
        // needs it; no other path reads it.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(16));
        // Reads the 32-bit word at offset 8 of the reader state, which is the first half of the
        // 64-bit consumed-bit position. It is stored at output offset 40 before anything is
        // consumed, so the caller can see where the record began. The store comes before the table
        // copy, which overwrites register 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
        // The bit buffer is fetched now but only shifted after the table copy. The copy works
        // through registers 2, 4 and 9 and leaves register 3 untouched, so the fetched buffer
        // survives.
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 40, ctx->GetU32(2));
        // Register 9 = base - 30032, the source address of the 16-byte table.
        ctx->SetS32(9, ctx->GetS32(5) + -30032);
        // Each Left/Right pair with offsets 7 and 0, and then 15 and 8, fills one 8-byte register
        // from a span that need not be 8-byte aligned. Together the four calls read 16 consecutive
        // bytes into registers 2 and 4.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(9) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(9) + 0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(9) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(9) + 8);
        // The matching store pairs write those 16 bytes to frame offsets 0 to 15. Later, the 4-bit
        // field in register 25 indexes this copy to pick a bit count to skip. Keeping the copy in
        // the frame makes it addressable as stack pointer plus field.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        // Discards the top 24 bits. Every field read in this method follows the same order. First
        // the buffer is shifted and stored, then the valid-bit count is lowered and stored. Next
        // the buffer is refilled if needed, and only after that is the width added to the
        // consumed-bit position at offset 8.
        ctx->SetU64(3, ctx->GetU64(3) << 24);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
        // The shifted buffer is written back before the refill because the refill loop reads the
        // buffer from memory and ORs new bytes into it.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(3));
        // The valid-bit count drops by the 24 discarded bits. It is a signed 32-bit value,
        // compared as a sign-extended 64-bit number.
        ctx->SetS32(2, ctx->GetS32(2) + -24);
        // A refill is needed when fewer than 57 valid bits remain. For example, with 64 valid
        // bits, 64 - 24 = 40, which is below 57, so the loop runs. It stops once the count reaches
        // 57 or more. That is enough for the widest fixed-width read in this method, 48 bits.
        ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
        // b is true when the count is already 57 or more and no refill is needed.
        var b = ctx->GetU64(3) == ctx->GetU64(0);
        // The lowered count is stored before the branch so the refill loop reads the new value
        // from offset 24.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
        if (!b) {
            // Refill setup: register 9 gets the end address from offset 32, and register 10 gets
            // the consumed-bit position. Neither changes inside the loop. Register 10 is what the
            // position update after the loop adds the field width to.
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
            bool d;
            // Each pass appends one byte directly below the valid bits: the byte is shifted left
            // by 56 minus the count, ORed in, and the count grows by 8. For example, a count of 40
            // puts the byte at bits 16 to 23 and makes the count 48. The next passes fill bits 8
            // to 15 (count 56) and then bits 0 to 7 (count 64), where the loop stops.
            do {
                // The next byte address and the valid-bit count are reread from the state record
                // on each pass, because both are stored back at the end of the pass.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                ctx->SetS32(2, 56);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                // Loads the next stream byte from the address held at offset 20, as an unsigned
                // value from 0 to 255.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                // The current buffer is read again from memory so that bytes added in earlier
                // passes are kept when this byte is ORed in.
                ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                // The shift amount is 56 minus the valid-bit count, masked to 0..63. For counts
                // from 0 to 56 it runs from 56 down to 0, which places the byte just under the
                // bits already present.
                ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                // OR rather than add, because the bits below the valid region are zero after each
                // left shift of the buffer.
                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                // Register 2 becomes 1 while the advanced address is still below the end address
                // in register 9; the comparison is unsigned on the sign-extended values.
                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                // The enlarged buffer is stored before the wrap check so that the buffer and the
                // address stay in step even when the wrap replaces the address.
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                var c = !(ctx->GetU64(2) == ctx->GetU64(0));
                // The advanced address is stored first and then overwritten only when the wrap
                // applies.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                // When the advanced address reaches or passes the end, reading resumes from the
                // address stored at offset 28. This is what makes the input circular: the end
                // address itself is never read from.
                if (!c) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                }
                // The new count is the count read at the top of this pass plus 8. The loop repeats
                // only while that new count is still below 57. Because the body runs once before
                // the test, entering it with any count below 57 reads at least one byte.
                ctx->SetS32(2, ctx->GetS32(8) + 8);
                ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                d = !(ctx->GetU64(3) == ctx->GetU64(0));
                // The count is stored every pass, so the next pass and the code after the loop see
                // the updated value.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
            } while (d);
            // The flag is the constant 1, so this jump is taken whenever the refill block runs.
            // The two lines after the block therefore run only when no refill happened. Both paths
            // leave the buffer in register 2 and the position in register 10 at the label.
            var e = 1;
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
            if (e != 0) goto L0;
        }
        // No-refill path: loads the consumed-bit position into register 10, matching what the
        // refill block loaded before its loop.
        ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
    L0:;
        // Only now does the consumed-bit position grow by the 24 bits discarded at the start. The
        // result is kept in register 5 and written back just below.
        ctx->SetS64(5, ctx->GetS64(10) + 24);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
        // The top 8 bits of the refilled buffer are the record code. They stay in register 8 until
        // they are moved into the upper half of register 11.
        ctx->SetU64(8, ctx->GetU64(2) >> 56);
        // Writes the position that now covers the 24 discarded bits.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
        // Consumes the 8-bit code: the count drops by 8 and the buffer shifts by 8, followed by
        // the same refill test as before.
        ctx->SetS32(3, ctx->GetS32(3) + -8);
        ctx->SetU64(2, ctx->GetU64(2) << 8);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
        // Register 4 = 1 when the count is below 57; f is true when no refill is needed.
        ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
        var f = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
        if (!f) {
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
            // Register 10 takes the position from register 5 instead of memory, because that value
            // was just computed and stored. The code is turned into code << 32 in register 11
            // before the refill loop reuses register 8 as the count.
            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(11, ctx->GetU64(8) << 32);
            bool h;
            do {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                ctx->SetS32(2, 56);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                var g = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                if (!g) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                }
                ctx->SetS32(2, ctx->GetS32(8) + 8);
                ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                h = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
            } while (h);
            var i = 1;
            // The position grows by the 8 code bits and is written at the label.
            ctx->SetS64(2, ctx->GetS64(10) + 8);
            if (i != 0) goto L1;
        }
        // No-refill path: sets up the same register 10 and register 11 values as inside the block.
        ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(11, ctx->GetU64(8) << 32);
        ctx->SetS64(2, ctx->GetS64(10) + 8);
    L1:;
        // The count is reread because the refill loop may have changed it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(2));
        // Output offset 0 receives the 64-bit value code << 32, with the lower half zero. Codes
        // 189 and 191 later OR a 32-bit value into that lower half; all other codes leave it zero.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU64(11));
        // Consumes 16 bits for the record length. The count drops by 16 and the buffer shift
        // follows.
        ctx->SetS32(3, ctx->GetS32(3) + -16);
        ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
        // The top 16 bits are the record length in bytes. They stay in register 11 until they are
        // stored at output offset 8; later skips multiply the length by 8 to get bits.
        ctx->SetU64(11, ctx->GetU64(2) >> 48);
        // Shifts the 16 length bits off the top. The shifted buffer is stored before the refill
        // test, as in every other read.
        ctx->SetU64(2, ctx->GetU64(2) << 16);
        var j = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
        if (!j) {
            // The refill for the length field keeps the position from memory in register 10; the
            // position grows by 16 after the label.
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
            bool l;
            do {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                ctx->SetS32(2, 56);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                var k = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                if (!k) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                }
                ctx->SetS32(2, ctx->GetS32(8) + 8);
                ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                l = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
            } while (l);
            var m = 1;
            // The position grows by the 16 length bits.
            ctx->SetS64(2, ctx->GetS64(10) + 16);
            if (m != 0) goto L2;
        }
        // No-refill path for the length field: reloads the position and adds 16.
        ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
        ctx->SetS64(2, ctx->GetS64(10) + 16);
    L2:;
        // -1 fills all 64 bits of register 3. It becomes the default for the two 64-bit values at
        // output offsets 16 and 24, which stay all ones unless a flag later replaces them.
        ctx->SetS32(3, -1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(2));
        // Builds the first comparison constant. 48128 << 24 equals 188 << 32, which matches how
        // the code sits in the upper half of output offset 0. Every constant in this chain and in
        // the tail follows the same pattern: the literal divided by 256 is the 8-bit code it
        // matches.
        ctx->SetU64(4, ctx->GetU64(0) | 48128);
        ctx->SetU64(4, ctx->GetU64(4) << 24);
        // Output offset 8 gets the 16-bit length as a 32-bit word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(11));
        // Reads code << 32 back from output offset 0. Register 9 keeps a copy, because the chain
        // below overwrites register 2 and the tail after it tests register 9 again.
        ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6)));
        // Default -1 at output offset 16, written before the code is tested so it is present on
        // every path.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 16, ctx->GetU64(3));
        ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
        // n is true for code 188, the first code that bypasses the header decode.
        var n = ctx->GetU64(5) == ctx->GetU64(4);
        // Default -1 at output offset 24, also written regardless of the code.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 24, ctx->GetU64(3));
        // The nested tests fall through to the tail after the chain when the code is 188, 190,
        // 191, 240, 241, 255, 242 or 248. Any other code reaches the innermost block and its full
        // header decode. That block never falls out of its end: it always leaves through a jump to
        // L47, L48 or L49.
        if (!n) {
            // 48640 << 24 = 190 << 32.
            ctx->SetU64(2, ctx->GetU64(0) | 48640);
            ctx->SetU64(2, ctx->GetU64(2) << 24);
            if (!(ctx->GetU64(5) == ctx->GetU64(2))) {
                // 48896 << 24 = 191 << 32.
                ctx->SetU64(2, ctx->GetU64(0) | 48896);
                ctx->SetU64(2, ctx->GetU64(2) << 24);
                if (!(ctx->GetU64(5) == ctx->GetU64(2))) {
                    // 61440 << 24 = 240 << 32.
                    ctx->SetU64(2, ctx->GetU64(0) | 61440);
                    ctx->SetU64(2, ctx->GetU64(2) << 24);
                    if (!(ctx->GetU64(5) == ctx->GetU64(2))) {
                        // 61696 << 24 = 241 << 32.
                        ctx->SetU64(2, ctx->GetU64(0) | 61696);
                        ctx->SetU64(2, ctx->GetU64(2) << 24);
                        if (!(ctx->GetU64(5) == ctx->GetU64(2))) {
                            // 65280 << 24 = 255 << 32.
                            ctx->SetU64(2, ctx->GetU64(0) | 65280);
                            ctx->SetU64(2, ctx->GetU64(2) << 24);
                            if (!(ctx->GetU64(5) == ctx->GetU64(2))) {
                                // 61952 << 24 = 242 << 32.
                                ctx->SetU64(2, ctx->GetU64(0) | 61952);
                                ctx->SetU64(2, ctx->GetU64(2) << 24);
                                if (!(ctx->GetU64(5) == ctx->GetU64(2))) {
                                    // 63488 << 24 = 248 << 32.
                                    ctx->SetU64(2, ctx->GetU64(0) | 63488);
                                    ctx->SetU64(2, ctx->GetU64(2) << 24);
                                    if (!(ctx->GetU64(5) == ctx->GetU64(2))) {
                                        // The full header decode starts here. It first skips 2
                                        // bits: the buffer shifts by 2 and the count drops by 2.
                                        // The position catches up after the refill, at label L3.
                                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                        // The shift and the count change move together, so the
                                        // invariant holds: the number of valid bits at the top of
                                        // the buffer equals offset 24.
                                        ctx->SetU64(2, ctx->GetU64(2) << 2);
                                        ctx->SetS32(3, ctx->GetS32(3) + -2);
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                        ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                        var o = ctx->GetU64(4) == ctx->GetU64(0);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                        if (!o) {
                                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                            bool q;
                                            do {
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                ctx->SetS32(2, 56);
                                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                var p = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                if (!p) {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                }
                                                ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                q = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                            } while (q);
                                            var r = 1;
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                            if (r != 0) goto L3;
                                        }
                                        ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                    L3:;
                                        // The position grows by the 2 skipped bits, held in
                                        // register 5 and written back below.
                                        ctx->SetS64(5, ctx->GetS64(10) + 2);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                        // The next 2 bits (buffer >> 62, a value from 0 to 3) form
                                        // a field that is kept in register 11 and stored at output
                                        // offset 12 once the refill is done.
                                        ctx->SetU64(11, ctx->GetU64(2) >> 62);
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                        ctx->SetS32(3, ctx->GetS32(3) + -2);
                                        // Consumes those 2 bits; the refill that follows keeps at
                                        // least 57 valid bits.
                                        ctx->SetU64(2, ctx->GetU64(2) << 2);
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                        ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                        var s = ctx->GetU64(4) == ctx->GetU64(0);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                        if (!s) {
                                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            bool u;
                                            do {
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                ctx->SetS32(2, 56);
                                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                var t = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                if (!t) {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                }
                                                ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                u = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                            } while (u);
                                            var v = 1;
                                            // Stores the 2-bit field from register 11 at output
                                            // offset 12 as a 32-bit word. The same store also sits
                                            // after the block for the no-refill path, so it
                                            // happens exactly once on either path.
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetU32(11));
                                            if (v != 0) goto L4;
                                        }
                                        ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetU32(11));
                                    L4:;
                                        // The position grows by 2 for the field just read. The
                                        // following shift then skips 4 more bits.
                                        ctx->SetS64(5, ctx->GetS64(10) + 2);
                                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                        // Skips 4 bits without keeping them.
                                        ctx->SetU64(2, ctx->GetU64(2) << 4);
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                        ctx->SetS32(3, ctx->GetS32(3) + -4);
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                        ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                        var w = ctx->GetU64(4) == ctx->GetU64(0);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                        if (!w) {
                                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            bool y;
                                            do {
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                ctx->SetS32(2, 56);
                                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                var x = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                if (!x) {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                }
                                                ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                y = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                            } while (y);
                                            var z = 1;
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                            if (z != 0) goto L5;
                                        }
                                        ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                    L5:;
                                        // The position grows by the 4 skipped bits.
                                        ctx->SetS64(5, ctx->GetS64(10) + 4);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                        // The next 2 bits form a flag field kept in register 15.
                                        // Its high bit (value 2) selects the 64-bit value stored
                                        // at output offset 16, and the value 3 additionally
                                        // selects the one at offset 24. A value of 1 selects
                                        // neither.
                                        ctx->SetU64(15, ctx->GetU64(2) >> 62);
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                        ctx->SetS32(3, ctx->GetS32(3) + -2);
                                        ctx->SetU64(2, ctx->GetU64(2) << 2);
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                        ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                        var aa = ctx->GetU64(4) == ctx->GetU64(0);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                        if (!aa) {
                                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            // Register 11 isolates the high bit of that field,
                                            // giving 0 or 2. This is done before the refill loop,
                                            // and the bit is tested only after five more reads,
                                            // with registers 11 and 15 untouched by the refill
                                            // loops in between.
                                            ctx->SetU64(11, ctx->GetU64(15) & 2u);
                                            bool ac;
                                            do {
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                ctx->SetS32(2, 56);
                                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                var ab = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                if (!ab) {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                }
                                                ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                ac = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                            } while (ac);
                                            var ad = 1;
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                            if (ad != 0) goto L6;
                                        }
                                        ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                        ctx->SetU64(11, ctx->GetU64(15) & 2u);
                                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                    L6:;
                                        // The position grows by the 2 bits of the flag field.
                                        ctx->SetS64(5, ctx->GetS64(10) + 2);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                        // A 1-bit flag in saved register 16. When it is 1, 48 bits
                                        // are skipped after the optional 64-bit values.
                                        ctx->SetU64(16, ctx->GetU64(2) >> 63);
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                                        // Shifts out the single flag bit.
                                        ctx->SetU64(2, ctx->GetU64(2) << 1);
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                        ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                        var ae = ctx->GetU64(4) == ctx->GetU64(0);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                        if (!ae) {
                                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            bool ag;
                                            do {
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                ctx->SetS32(2, 56);
                                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                var af = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                if (!af) {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                }
                                                ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                ag = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                            } while (ag);
                                            var ah = 1;
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                            if (ah != 0) goto L7;
                                        }
                                        ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                    L7:;
                                        // The position grows by 1 for that flag.
                                        ctx->SetS64(5, ctx->GetS64(10) + 1);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                        // A 4-bit field in register 25, from 0 to 15. It is later
                                        // used as an index into the 16-byte table in the frame,
                                        // and 0 means no skip. Register 25 is not touched by any
                                        // refill loop, so the field survives until it is used.
                                        ctx->SetU64(25, ctx->GetU64(2) >> 60);
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                        ctx->SetS32(3, ctx->GetS32(3) + -4);
                                        // Consumes the 4-bit field.
                                        ctx->SetU64(2, ctx->GetU64(2) << 4);
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                        ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                        var ai = ctx->GetU64(4) == ctx->GetU64(0);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                        if (!ai) {
                                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            bool ak;
                                            do {
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                ctx->SetS32(2, 56);
                                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                var aj = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                if (!aj) {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                }
                                                ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                ak = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                            } while (ak);
                                            var al = 1;
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                            if (al != 0) goto L8;
                                        }
                                        ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                    L8:;
                                        // The position grows by the 4 table-index bits.
                                        ctx->SetS64(5, ctx->GetS64(10) + 4);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                        // A 1-bit flag in saved register 17. When it is 1, the
                                        // extension block with its own flags runs later.
                                        ctx->SetU64(17, ctx->GetU64(2) >> 63);
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                                        // Consumes that flag bit.
                                        ctx->SetU64(2, ctx->GetU64(2) << 1);
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                        ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                        var am = ctx->GetU64(4) == ctx->GetU64(0);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                        if (!am) {
                                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            bool ao;
                                            do {
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                ctx->SetS32(2, 56);
                                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                var an = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                if (!an) {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                }
                                                ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                ao = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                            } while (ao);
                                            var ap = 1;
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                            if (ap != 0) goto L9;
                                        }
                                        ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                    L9:;
                                        // The position grows by 1 for that flag.
                                        ctx->SetS64(5, ctx->GetS64(10) + 1);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                        // An 8-bit count in saved register 18: the number of
                                        // bytes, counted from the position just after this field,
                                        // that the optional header parts may occupy. L41 uses it
                                        // to skip whatever those parts did not consume, and L42
                                        // subtracts it from the length to size the payload.
                                        ctx->SetU64(18, ctx->GetU64(2) >> 56);
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                        ctx->SetS32(3, ctx->GetS32(3) + -8);
                                        // Consumes the 8-bit count. Including the 2-bit, 4-bit and
                                        // flag fields, 24 bits, or 3 bytes, have now been read
                                        // since the length.
                                        ctx->SetU64(2, ctx->GetU64(2) << 8);
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                        ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                        var aq = ctx->GetU64(4) == ctx->GetU64(0);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                        if (!aq) {
                                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            bool @as;
                                            do {
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                ctx->SetS32(2, 56);
                                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                var ar = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                if (!ar) {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                }
                                                ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                @as = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                            } while (@as);
                                            var at = 1;
                                            // The position grows by 8 for the count. It is kept in
                                            // register 5 because register 24 is derived from it
                                            // next.
                                            ctx->SetS64(5, ctx->GetS64(10) + 8);
                                            if (at != 0) goto L10;
                                        }
                                        ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                        ctx->SetS64(5, ctx->GetS64(10) + 8);
                                    L10:;
                                        // Register 24 keeps the position right after the 8-bit
                                        // count, sign-extended from its low 32 bits by the shift
                                        // pair. L41 measures how many bytes the optional parts
                                        // consumed against this mark.
                                        ctx->SetU64(24, ctx->GetU64(5) << 32);
                                        ctx->SetS64(24, ctx->GetS64(24) >> 32);
                                        // au is true when the high bit of the 2-bit flag field is
                                        // clear. In that case the first 64-bit value is not
                                        // decoded and offset 16 keeps its -1 default.
                                        var au = ctx->GetU64(11) == ctx->GetU64(0);
                                        // Writes the position covering the 8-bit count.
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                        if (!au) {
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // First optional value: skips a 4-bit lead-in before
                                            // its three parts.
                                            ctx->SetU64(2, ctx->GetU64(2) << 4);
                                            ctx->SetS32(3, ctx->GetS32(3) + -4);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var av = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!av) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                // Register 10 takes the position already computed in
                                                // register 5, and register 9 takes the end address
                                                // for the refill loop.
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                bool ax;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var aw = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!aw) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    ax = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (ax);
                                                var ay = 1;
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                if (ay != 0) goto L11;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        L11:;
                                            // The position grows by the 4 lead-in bits and is held
                                            // in register 8 for now.
                                            ctx->SetS64(8, ctx->GetS64(10) + 4);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // The top 3 bits are the first part of a 33-bit value.
                                            // Its highest bit becomes bit 32 of the result, and
                                            // its two low bits become bits 30 and 31.
                                            ctx->SetU64(5, ctx->GetU64(2) >> 61);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(8));
                                            ctx->SetS32(3, ctx->GetS32(3) + -3);
                                            // Consumes the 3-bit part.
                                            ctx->SetU64(2, ctx->GetU64(2) << 3);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var az = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!az) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, ctx->GetU64(8) + ctx->GetU64(0));
                                                // Splits the 3-bit part before the refill loop
                                                // reuses register 5. Register 13 = part >> 2 gives
                                                // bit 32 of the result. Register 12 = part << 30 as
                                                // a 32-bit value; it is negative when bit 31 is set,
                                                // and so it is sign-extended to 64 bits.
                                                ctx->SetS32(13, (int)(ctx->GetU32(5) >> 2));
                                                ctx->SetS32(12, (int)(ctx->GetU32(5) << 30));
                                                bool bb;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var ba = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!ba) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    bb = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (bb);
                                                var bc = 1;
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                if (bc != 0) goto L12;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(8) + ctx->GetU64(0));
                                            ctx->SetS32(13, (int)(ctx->GetU32(5) >> 2));
                                            ctx->SetS32(12, (int)(ctx->GetU32(5) << 30));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        L12:;
                                            // The position grows by the 3 bits of the first part.
                                            ctx->SetS64(5, ctx->GetS64(10) + 3);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // Skips the single bit that follows the 3-bit part.
                                            ctx->SetU64(2, ctx->GetU64(2) << 1);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var bd = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!bd) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                bool bf;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var be = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!be) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    bf = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (bf);
                                                var bg = 1;
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                if (bg != 0) goto L13;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        L13:;
                                            // The position grows by that skipped bit.
                                            ctx->SetS64(5, ctx->GetS64(10) + 1);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // The next 15 bits (buffer >> 49) form bits 15 to 29
                                            // of the result. They are held in register 8 for the
                                            // moment.
                                            ctx->SetU64(8, ctx->GetU64(2) >> 49);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                            ctx->SetS32(3, ctx->GetS32(3) + -15);
                                            ctx->SetU64(2, ctx->GetU64(2) << 15);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var bh = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!bh) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                // Shifts the 15-bit part into bits 15 to 29 before
                                                // the refill loop reuses register 8. The largest
                                                // value, 32767 << 15, still fits below bit 30, so
                                                // register 11 stays non-negative.
                                                ctx->SetS32(11, (int)(ctx->GetU32(8) << 15));
                                                bool bj;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var bi = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!bi) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    bj = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (bj);
                                                var bk = 1;
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                if (bk != 0) goto L14;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetS32(11, (int)(ctx->GetU32(8) << 15));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        L14:;
                                            // The position grows by the 15 bits of the middle
                                            // part.
                                            ctx->SetS64(5, ctx->GetS64(10) + 15);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // Skips another single bit, between the middle and
                                            // last parts.
                                            ctx->SetU64(2, ctx->GetU64(2) << 1);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var bl = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!bl) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                bool bn;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var bm = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!bm) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    bn = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (bn);
                                                var bo = 1;
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                if (bo != 0) goto L15;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        L15:;
                                            // The position grows by that skipped bit.
                                            ctx->SetS64(5, ctx->GetS64(10) + 1);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // The last 15 bits (buffer >> 49) are bits 0 to 14 of
                                            // the result. They are kept in register 14 without
                                            // shifting, and the refill loop does not touch
                                            // register 14.
                                            ctx->SetU64(14, ctx->GetU64(2) >> 49);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                            ctx->SetS32(3, ctx->GetS32(3) + -15);
                                            // Consumes the final 15-bit part.
                                            ctx->SetU64(2, ctx->GetU64(2) << 15);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var bp = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!bp) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                bool br;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var bq = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!bq) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    br = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (br);
                                                var bs = 1;
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                if (bs != 0) goto L16;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        L16:;
                                            // The position grows by the 15 bits of the last part.
                                            ctx->SetS64(5, ctx->GetS64(10) + 15);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // Skips the single bit that ends this value.
                                            ctx->SetU64(2, ctx->GetU64(2) << 1);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var bt = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!bt) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                bool bv;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var bu = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!bu) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    bv = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (bv);
                                                var bw = 1;
                                                // Combines bits 30 and 31 from register 12 with bits
                                                // 15 to 29 from register 11; bits 0 to 14 are ORed
                                                // in after the label.
                                                ctx->SetU64(2, ctx->GetU64(12) | ctx->GetU64(11));
                                                if (bw != 0) goto L17;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetU64(2, ctx->GetU64(12) | ctx->GetU64(11));
                                        L17:;
                                            // The position grows by the final single bit. It is
                                            // written through register 4 because registers 2 and 3
                                            // hold the result being assembled.
                                            ctx->SetS64(4, ctx->GetS64(10) + 1);
                                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(14));
                                            // Register 3 = bit 32 of the result, from the top bit
                                            // of the 3-bit part.
                                            ctx->SetU64(3, ctx->GetU64(13) << 32);
                                            // Shifting left and then right by 32 drops the sign
                                            // extension that register 12 may have carried, so only
                                            // the low 32 bits are ORed with bit 32. For example, a
                                            // 3-bit part of 5 and 15-bit parts of 1 and 2 give
                                            // 0x40000000 | 0x8000 | 2 = 0x40008002, which becomes
                                            // 0x140008002 once bit 32 is added.
                                            ctx->SetU64(2, ctx->GetU64(2) << 32);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(4));
                                            ctx->SetU64(2, ctx->GetU64(2) >> 32);
                                            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                                            // Output offset 16 receives the assembled 33-bit
                                            // value, replacing the -1 default.
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 16, ctx->GetU64(3));
                                        }
                                        // The second value is decoded only when the 2-bit flag
                                        // field equals 3. Register 2 is set to 1 before the branch
                                        // because the flag tests that follow compare against it.
                                        ctx->SetS32(2, 3);
                                        var bx = !(ctx->GetU64(15) == ctx->GetU64(2));
                                        ctx->SetS32(2, 1);
                                        if (!bx) {
                                            // The second value has the same layout as the first: 4
                                            // lead-in bits, a 3-bit part, 1 skipped bit, 15 bits,
                                            // 1 skipped bit, 15 bits and 1 skipped bit. The
                                            // position is reread from memory here rather than
                                            // taken from a register.
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            ctx->SetU64(2, ctx->GetU64(2) << 4);
                                            ctx->SetS32(3, ctx->GetS32(3) + -4);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var by = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!by) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                                bool ca;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var bz = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!bz) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    ca = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (ca);
                                                var cb = 1;
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                if (cb != 0) goto L18;
                                            }
                                            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        L18:;
                                            ctx->SetS64(8, ctx->GetS64(10) + 4);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // The 3-bit part of the second value. Registers 13 and
                                            // 12 are derived from it before the loop, exactly as
                                            // for the first value.
                                            ctx->SetU64(5, ctx->GetU64(2) >> 61);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(8));
                                            ctx->SetS32(3, ctx->GetS32(3) + -3);
                                            ctx->SetU64(2, ctx->GetU64(2) << 3);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var cc = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!cc) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, ctx->GetU64(8) + ctx->GetU64(0));
                                                ctx->SetS32(13, (int)(ctx->GetU32(5) >> 2));
                                                ctx->SetS32(12, (int)(ctx->GetU32(5) << 30));
                                                bool ce;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var cd = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!cd) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    ce = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (ce);
                                                var cf = 1;
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                if (cf != 0) goto L19;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(8) + ctx->GetU64(0));
                                            ctx->SetS32(13, (int)(ctx->GetU32(5) >> 2));
                                            ctx->SetS32(12, (int)(ctx->GetU32(5) << 30));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        L19:;
                                            ctx->SetS64(5, ctx->GetS64(10) + 3);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            ctx->SetU64(2, ctx->GetU64(2) << 1);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var cg = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!cg) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                bool ci;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var ch = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!ch) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    ci = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (ci);
                                                var cj = 1;
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                if (cj != 0) goto L20;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        L20:;
                                            ctx->SetS64(5, ctx->GetS64(10) + 1);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // The middle 15-bit part of the second value; it
                                            // becomes register 11 shifted by 15.
                                            ctx->SetU64(8, ctx->GetU64(2) >> 49);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                            ctx->SetS32(3, ctx->GetS32(3) + -15);
                                            ctx->SetU64(2, ctx->GetU64(2) << 15);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var ck = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!ck) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                ctx->SetS32(11, (int)(ctx->GetU32(8) << 15));
                                                bool cm;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var cl = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!cl) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    cm = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (cm);
                                                var cn = 1;
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                if (cn != 0) goto L21;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetS32(11, (int)(ctx->GetU32(8) << 15));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        L21:;
                                            ctx->SetS64(5, ctx->GetS64(10) + 15);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            ctx->SetU64(2, ctx->GetU64(2) << 1);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var co = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!co) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                bool cq;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var cp = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!cp) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    cq = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (cq);
                                                var cr = 1;
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                if (cr != 0) goto L22;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        L22:;
                                            ctx->SetS64(5, ctx->GetS64(10) + 1);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // The last 15-bit part of the second value, in
                                            // register 14.
                                            ctx->SetU64(14, ctx->GetU64(2) >> 49);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                            ctx->SetS32(3, ctx->GetS32(3) + -15);
                                            ctx->SetU64(2, ctx->GetU64(2) << 15);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var cs = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!cs) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                bool cu;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var ct = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!ct) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    cu = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (cu);
                                                var cv = 1;
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                if (cv != 0) goto L23;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        L23:;
                                            ctx->SetS64(5, ctx->GetS64(10) + 15);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            ctx->SetU64(2, ctx->GetU64(2) << 1);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var cw = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!cw) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                bool cy;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var cx = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!cx) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    cy = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (cy);
                                                var cz = 1;
                                                ctx->SetU64(2, ctx->GetU64(12) | ctx->GetU64(11));
                                                if (cz != 0) goto L24;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetU64(2, ctx->GetU64(12) | ctx->GetU64(11));
                                        L24:;
                                            ctx->SetS64(4, ctx->GetS64(10) + 1);
                                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(14));
                                            // Bit 32 of the second value comes from register 13.
                                            // The same zero-extension follows before the OR.
                                            ctx->SetU64(3, ctx->GetU64(13) << 32);
                                            ctx->SetU64(2, ctx->GetU64(2) << 32);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(4));
                                            ctx->SetU64(2, ctx->GetU64(2) >> 32);
                                            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                                            // The second assembled value goes to output offset 24.
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 24, ctx->GetU64(3));
                                            // Resets register 2 to 1, which the block had
                                            // overwritten, because the compare below tests
                                            // register 16 against it.
                                            ctx->SetS32(2, 1);
                                        }
                                        // When the flag in register 16 is 1, 48 bits are skipped
                                        // in one shift and the buffer is refilled afterwards. The
                                        // count of at least 57 left by the previous refill covers
                                        // the whole shift, and the position grows by 48.
                                        if (ctx->GetU64(16) == ctx->GetU64(2)) {
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            ctx->SetU64(2, ctx->GetU64(2) << 48);
                                            ctx->SetS32(3, ctx->GetS32(3) + -48);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var da = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!da) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                                bool dc;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var db = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!db) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    dc = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (dc);
                                                var dd = 1;
                                                // The position grows by the 48 skipped bits; the
                                                // no-refill path computes the same value.
                                                ctx->SetS64(2, ctx->GetS64(10) + 48);
                                                if (dd != 0) goto L25;
                                            }
                                            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                            ctx->SetS64(2, ctx->GetS64(10) + 48);
                                        L25:;
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(2));
                                        }
                                        // A nonzero 4-bit field selects a skip width from the
                                        // frame table. Register 4 is computed before the test as
                                        // frame address + field, so a field of 3 reads the byte at
                                        // frame offset 3. A field of 0 skips nothing and never
                                        // reads the table.
                                        var de = ctx->GetU64(25) == ctx->GetU64(0);
                                        ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(25));
                                        if (!de) {
                                            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                            // The table byte is the number of bits to skip, read
                                            // as 0 to 255.
                                            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // Shifts the buffer by the table width masked to
                                            // 0..63, and the next line subtracts the unmasked
                                            // width from the count.
                                            ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(5) & 63));
                                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(3));
                                            ctx->SetU64(4, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                            var df = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                            if (!df) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                // The skip width is copied to register 11 before the
                                                // refill loop reuses register 5 as the byte address;
                                                // the position then grows by that width.
                                                ctx->SetU64(11, ctx->GetU64(5) + ctx->GetU64(0));
                                                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                                bool dh;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var dg = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!dg) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    dh = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (dh);
                                                var di = 1;
                                                // Position = old position + table width, stored at
                                                // the label for both paths.
                                                ctx->SetU64(2, ctx->GetU64(10) + ctx->GetU64(11));
                                                if (di != 0) goto L26;
                                            }
                                            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                            ctx->SetU64(11, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetU64(2, ctx->GetU64(10) + ctx->GetU64(11));
                                        L26:;
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(2));
                                        }
                                        // Tests the extension flag in register 17 against 1.
                                        // Register 14 is set to the header-start mark from
                                        // register 24, which is the reference L41 needs when the
                                        // extension block is skipped.
                                        ctx->SetS32(2, 1);
                                        var dj = !(ctx->GetU64(17) == ctx->GetU64(2));
                                        ctx->SetU64(14, ctx->GetU64(24) + ctx->GetU64(0));
                                        if (!dj) {
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // The first extension bit goes into register 11. When
                                            // it is 1, 128 bits are skipped later in this block.
                                            ctx->SetU64(11, ctx->GetU64(2) >> 63);
                                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                                            ctx->SetU64(2, ctx->GetU64(2) << 1);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var dk = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!dk) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                                bool dm;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var dl = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!dl) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    dm = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (dm);
                                                var dn = 1;
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                if (dn != 0) goto L27;
                                            }
                                            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        L27:;
                                            // The position grows by 1 for that bit.
                                            ctx->SetS64(5, ctx->GetS64(10) + 1);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // The second extension bit goes into register 14,
                                            // replacing the header-start mark for now. If it is 1,
                                            // the method calls sub_00471020 and returns 0.
                                            // Otherwise register 14 is restored from register 24
                                            // before it is needed again.
                                            ctx->SetU64(14, ctx->GetU64(2) >> 63);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                                            ctx->SetU64(2, ctx->GetU64(2) << 1);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var @do = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!@do) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                bool dq;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var dp = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!dp) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    dq = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (dq);
                                                var dr = 1;
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                if (dr != 0) goto L28;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        L28:;
                                            // The position grows by 1 for the second bit.
                                            ctx->SetS64(5, ctx->GetS64(10) + 1);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // The third extension bit goes into register 13. When
                                            // it is 1, 16 bits are skipped.
                                            ctx->SetU64(13, ctx->GetU64(2) >> 63);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                                            ctx->SetU64(2, ctx->GetU64(2) << 1);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var ds = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!ds) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                bool du;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var dt = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!dt) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    du = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (du);
                                                var dv = 1;
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                if (dv != 0) goto L29;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        L29:;
                                            // The position grows by 1 for the third bit.
                                            ctx->SetS64(5, ctx->GetS64(10) + 1);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // The fourth extension bit reuses register 15, since
                                            // the 2-bit flag field has already been acted on. When
                                            // it is 1, 16 more bits are skipped.
                                            ctx->SetU64(15, ctx->GetU64(2) >> 63);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                                            ctx->SetU64(2, ctx->GetU64(2) << 1);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var dw = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!dw) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                bool dy;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var dx = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!dx) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    dy = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (dy);
                                                var dz = 1;
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                if (dz != 0) goto L30;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        L30:;
                                            // The position grows by 1 for the fourth bit.
                                            ctx->SetS64(5, ctx->GetS64(10) + 1);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // Skips 3 bits.
                                            ctx->SetU64(2, ctx->GetU64(2) << 3);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                            ctx->SetS32(3, ctx->GetS32(3) + -3);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var ea = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!ea) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                bool ec;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var eb = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!eb) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    ec = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (ec);
                                                var ed = 1;
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                if (ed != 0) goto L31;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        L31:;
                                            // The position grows by the 3 skipped bits.
                                            ctx->SetS64(5, ctx->GetS64(10) + 3);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // The fifth extension bit goes into register 12. When
                                            // it is 1, a skipped bit and a 7-bit count of 8-bit
                                            // steps to skip follow.
                                            ctx->SetU64(12, ctx->GetU64(2) >> 63);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                                            ctx->SetU64(2, ctx->GetU64(2) << 1);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var ee = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!ee) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                bool eg;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var ef = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!ef) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    eg = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (eg);
                                                var eh = 1;
                                                // The position grows by 1 for the fifth bit; it is
                                                // written after the test below.
                                                ctx->SetS64(5, ctx->GetS64(10) + 1);
                                                if (eh != 0) goto L32;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetS64(5, ctx->GetS64(10) + 1);
                                        L32:;
                                            // When the bit in register 11 is 1, the block skips
                                            // 48, then 48, then 32 bits, 128 in all. Each step has
                                            // its own refill, because a 64-bit buffer cannot give
                                            // up 128 bits in one shift.
                                            ctx->SetS32(2, 1);
                                            var ei = !(ctx->GetU64(11) == ctx->GetU64(2));
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                            if (!ei) {
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                ctx->SetU64(2, ctx->GetU64(2) << 48);
                                                ctx->SetS32(3, ctx->GetS32(3) + -48);
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                                ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                                var ej = ctx->GetU64(4) == ctx->GetU64(0);
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                                if (!ej) {
                                                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                    ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                    bool el;
                                                    do {
                                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                        ctx->SetS32(2, 56);
                                                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                        ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                        var ek = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                        if (!ek) {
                                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                        }
                                                        ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                        ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                        el = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                    } while (el);
                                                    var em = 1;
                                                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    if (em != 0) goto L33;
                                                }
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                            L33:;
                                                // The position grows by the first 48 bits before the
                                                // second 48-bit shift.
                                                ctx->SetS64(5, ctx->GetS64(10) + 48);
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                ctx->SetU64(2, ctx->GetU64(2) << 48);
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                                ctx->SetS32(3, ctx->GetS32(3) + -48);
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                                ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                                var en = ctx->GetU64(4) == ctx->GetU64(0);
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                                if (!en) {
                                                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                    ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                    bool ep;
                                                    do {
                                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                        ctx->SetS32(2, 56);
                                                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                        ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                        var eo = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                        if (!eo) {
                                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                        }
                                                        ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                        ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                        ep = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                    } while (ep);
                                                    var eq = 1;
                                                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    if (eq != 0) goto L34;
                                                }
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                            L34:;
                                                // The position grows by the second 48 bits; the last
                                                // 32 of the 128 follow.
                                                ctx->SetS64(5, ctx->GetS64(10) + 48);
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                ctx->SetU64(2, ctx->GetU64(2) << 32);
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                                ctx->SetS32(3, ctx->GetS32(3) + -32);
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                                ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                                var er = ctx->GetU64(4) == ctx->GetU64(0);
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                                if (!er) {
                                                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                    ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                    bool et;
                                                    do {
                                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                        ctx->SetS32(2, 56);
                                                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                        ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                        var es = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                        if (!es) {
                                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                        }
                                                        ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                        ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                        et = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                    } while (et);
                                                    var eu = 1;
                                                    // The position grows by the final 32 bits. Register
                                                    // 2 goes back to 1 afterwards for the flag tests
                                                    // below.
                                                    ctx->SetS64(2, ctx->GetS64(10) + 32);
                                                    if (eu != 0) goto L35;
                                                }
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                ctx->SetS64(2, ctx->GetS64(10) + 32);
                                            L35:;
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(2));
                                                ctx->SetS32(2, 1);
                                            }
                                            // When the second extension bit is set, the call below
                                            // gets the first argument in register 4 and base -
                                            // 30016 in register 5. The method then returns 0
                                            // without decoding further and without moving past the
                                            // record. Register 5 receives the base before the
                                            // test, but only the call path uses it.
                                            var ev = !(ctx->GetU64(14) == ctx->GetU64(2));
                                            ctx->SetS32(5, 5308416);
                                            if (!ev) {
                                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                                // Register 31 is loaded with a fixed value before
                                                // the call. L49 restores it from the frame, so the
                                                // caller still sees its own return address.
                                                ctx->SetU64(31, 4653424);
                                                ctx->SetS32(5, ctx->GetS32(5) + -30016);
                                                sub_00471020(ctx, ram);
                                                var ew = 1;
                                                // Sets the return value to 0 on this path; every
                                                // other exit returns 1.
                                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                                if (ew != 0) goto L49;
                                            }
                                            // Tests the third extension bit. Register 14 goes back
                                            // to the header-start mark, because L41 subtracts it
                                            // from the current position.
                                            var ex = !(ctx->GetU64(13) == ctx->GetU64(2));
                                            ctx->SetU64(14, ctx->GetU64(24) + ctx->GetU64(0));
                                            if (!ex) {
                                                // When the third extension bit is 1, 16 bits are
                                                // skipped and the position grows by 16.
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                ctx->SetU64(2, ctx->GetU64(2) << 16);
                                                ctx->SetS32(3, ctx->GetS32(3) + -16);
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                                ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                                var ey = ctx->GetU64(4) == ctx->GetU64(0);
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                                if (!ey) {
                                                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                    // The header-start mark is restored again inside the
                                                    // branch, so it is in register 14 on every path out
                                                    // of this block.
                                                    ctx->SetU64(14, ctx->GetU64(24) + ctx->GetU64(0));
                                                    ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                                    bool fa;
                                                    do {
                                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                        ctx->SetS32(2, 56);
                                                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                        ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                        var ez = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                        if (!ez) {
                                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                        }
                                                        ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                        ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                        fa = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                    } while (fa);
                                                    var fb = 1;
                                                    ctx->SetS64(2, ctx->GetS64(10) + 16);
                                                    if (fb != 0) goto L36;
                                                }
                                                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                                ctx->SetU64(14, ctx->GetU64(24) + ctx->GetU64(0));
                                                ctx->SetS64(2, ctx->GetS64(10) + 16);
                                            L36:;
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(2));
                                            }
                                            ctx->SetS32(2, 1);
                                            // When the fourth extension bit is 1, 16 bits are
                                            // skipped. Register 2 is reset to 1 afterwards for the
                                            // next test.
                                            if (ctx->GetU64(15) == ctx->GetU64(2)) {
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                ctx->SetU64(2, ctx->GetU64(2) << 16);
                                                ctx->SetS32(3, ctx->GetS32(3) + -16);
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                                ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                                var fc = ctx->GetU64(4) == ctx->GetU64(0);
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                                if (!fc) {
                                                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                    ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                                    bool fe;
                                                    do {
                                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                        ctx->SetS32(2, 56);
                                                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                        ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                        var fd = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                        if (!fd) {
                                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                        }
                                                        ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                        ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                        fe = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                    } while (fe);
                                                    var ff = 1;
                                                    ctx->SetS64(2, ctx->GetS64(10) + 16);
                                                    if (ff != 0) goto L37;
                                                }
                                                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                                ctx->SetS64(2, ctx->GetS64(10) + 16);
                                            L37:;
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(2));
                                                ctx->SetS32(2, 1);
                                            }
                                            // Without the fifth bit, the method goes straight to
                                            // L41 with the current position in register 10.
                                            if (!(ctx->GetU64(12) == ctx->GetU64(2))) {
                                                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                                goto L41;
                                            }
                                            // Skips 1 bit, then reads a 7-bit count.
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            ctx->SetU64(2, ctx->GetU64(2) << 1);
                                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var fg = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!fg) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                                bool fi;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var fh = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!fh) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    fi = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (fi);
                                                var fj = 1;
                                                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                if (fj != 0) goto L38;
                                            }
                                            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                        L38:;
                                            // The position grows by the single skipped bit.
                                            ctx->SetS64(5, ctx->GetS64(10) + 1);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // A 7-bit count (buffer >> 57, from 0 to 127) goes
                                            // into register 12. It is the number of 8-bit steps
                                            // that the loop below skips.
                                            ctx->SetU64(12, ctx->GetU64(2) >> 57);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(5));
                                            ctx->SetS32(3, ctx->GetS32(3) + -7);
                                            ctx->SetU64(2, ctx->GetU64(2) << 7);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var fk = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!fk) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                                bool fm;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var fl = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!fl) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    fm = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (fm);
                                                var fn = 1;
                                                // The position grows by the 7 count bits and is
                                                // written at the label.
                                                ctx->SetS64(2, ctx->GetS64(10) + 7);
                                                if (fn != 0) goto L39;
                                            }
                                            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
                                            ctx->SetS64(2, ctx->GetS64(10) + 7);
                                        L39:;
                                            // Register 5 is the loop counter and starts at 0. A
                                            // count of 0 skips the loop entirely, so no bytes are
                                            // skipped.
                                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                            var fo = ctx->GetU64(12) == ctx->GetU64(0);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(2));
                                            if (!fo) {
                                                // Register 13 holds 56 for the shift calculation,
                                                // because inside this nested refill register 2 holds
                                                // the shift amount and register 5 the buffer.
                                                ctx->SetS32(13, 56);
                                                bool ft;
                                                // Each pass skips 8 bits, refills as needed and adds
                                                // 8 to the position. For example, a count of 3 moves
                                                // the position by 24 bits.
                                                do {
                                                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetU64(2, ctx->GetU64(2) << 8);
                                                    ctx->SetS32(3, ctx->GetS32(3) + -8);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                                    ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                                    var fp = ctx->GetU64(4) == ctx->GetU64(0);
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                                    if (!fp) {
                                                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                        // The next counter value is saved in register 11
                                                        // before the refill loop reuses register 5 for the
                                                        // buffer.
                                                        ctx->SetS32(11, ctx->GetS32(5) + 1);
                                                        ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                                        bool fr;
                                                        do {
                                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                            // This is the same refill as elsewhere with the
                                                            // registers shuffled: register 3 is the byte
                                                            // address, 4 the byte, 5 the buffer, 13 the constant
                                                            // 56 and 9 the end address.
                                                            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                                            ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                            ctx->SetS32(2, ctx->GetS32(13) - ctx->GetS32(8));
                                                            ctx->SetU64(4, ctx->GetU64(4) << (int)(ctx->GetU32(2) & 63));
                                                            ctx->SetS32(3, ctx->GetS32(3) + 1);
                                                            ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(4));
                                                            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(9)) ? 1u : 0u);
                                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(5));
                                                            var fq = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(3));
                                                            if (!fq) {
                                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                            }
                                                            ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                            ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                            fr = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                        } while (fr);
                                                        var fs = 1;
                                                        // The position after this 8-bit step is held in
                                                        // register 3 and written at the end of the pass.
                                                        ctx->SetS64(3, ctx->GetS64(10) + 8);
                                                        if (fs != 0) goto L40;
                                                    }
                                                    ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                                    ctx->SetS32(11, ctx->GetS32(5) + 1);
                                                    ctx->SetS64(3, ctx->GetS64(10) + 8);
                                                L40:;
                                                    // The counter is restored from register 11, and the
                                                    // loop continues while counter < count, compared
                                                    // unsigned.
                                                    ctx->SetU64(5, ctx->GetU64(11) + ctx->GetU64(0));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(12)) ? 1u : 0u);
                                                    ft = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(3));
                                                } while (ft);
                                                var fu = 1;
                                                // After the loop, the position is reloaded into
                                                // register 10 for L41.
                                                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                                if (fu != 0) goto L41;
                                            }
                                        }
                                        // This line is reached when the extension flag is clear.
                                        // Register 14 already holds the header-start mark, set
                                        // before the extension test.
                                        ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                    L41:;
                                        // Bytes consumed since the header-start mark: the bit
                                        // difference is shifted left by 29 and then arithmetically
                                        // right by 32. That equals the difference divided by 8,
                                        // rounded down, for differences below 2^34. For example,
                                        // 40 bits gives 5 bytes.
                                        ctx->SetU64(2, ctx->GetU64(10) - ctx->GetU64(14));
                                        ctx->SetU64(2, ctx->GetU64(2) << 29);
                                        ctx->SetS64(2, ctx->GetS64(2) >> 32);
                                        // Remaining header bytes = 8-bit count minus bytes
                                        // consumed. For example, a count of 10 with 5 bytes
                                        // consumed leaves 5 bytes, which is 40 bits.
                                        ctx->SetS32(2, ctx->GetS32(18) - ctx->GetS32(2));
                                        var fv = ctx->GetU64(2) == ctx->GetU64(0);
                                        // Turns the remaining bytes into bits. The zero test just
                                        // above uses the byte value.
                                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                                        if (!fv) {
                                            // Repositioning: new position = current position +
                                            // remaining bits. The byte address becomes start + new
                                            // position / 8, the buffer and the valid-bit count are
                                            // cleared, and refilling starts from that byte. For
                                            // example, with start S and a new position of 400, the
                                            // byte address becomes S + 50.
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16));
                                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(10));
                                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                            ctx->SetU64(2, ctx->GetU64(3) << 29);
                                            ctx->SetS64(2, ctx->GetS64(2) >> 32);
                                            // Clearing the buffer and the count drops the old
                                            // lookahead bytes, which were read from before the
                                            // jump target.
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(0));
                                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(0));
                                            // Register 2 = 1 when the new byte address is below
                                            // the end address.
                                            ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(9)) ? 1u : 0u);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(3));
                                            var fw = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(4));
                                            // When the new byte address is at or past the end, the
                                            // value at offset 36 is subtracted to bring it back
                                            // into the buffer. Only one subtraction is made.
                                            if (!fw) {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36));
                                                ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                            }
                                            // The valid-bit count was just set to 0, so this test
                                            // selects the refill. The loop then reads bytes until
                                            // at least 57 bits are present.
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            ctx->SetU64(4, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                            var fx = ctx->GetU64(4) == ctx->GetU64(0);
                                            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                            if (!fx) {
                                                bool fz;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var fy = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!fy) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    fz = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (fz);
                                                var ga = 1;
                                                // Writes back the position read just before the
                                                // loop, which is the new position set above. The
                                                // refill does not change the position.
                                                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(10));
                                                if (ga != 0) goto L42;
                                            }
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(10));
                                        }
                                    L42:;
                                        // L42 gathers the output length at offset 8, the code at
                                        // offset 0 and the constant 48384 << 24 = 189 << 32 in
                                        // order to size the payload.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                                        ctx->SetU64(4, ctx->GetU64(0) | 48384);
                                        ctx->SetU64(4, ctx->GetU64(4) << 24);
                                        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6)));
                                        // Payload bytes = length - 8-bit header count - 3. The 3
                                        // covers the 24 bits of flags and count read after the
                                        // length. For example, a length of 100 with a count of 5
                                        // gives 92, which is stored at output offset 36.
                                        ctx->SetS32(8, ctx->GetS32(2) - ctx->GetS32(18));
                                        ctx->SetS32(5, ctx->GetS32(8) + -3);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 36, ctx->GetU32(5));
                                        // Output offset 32 gets the first word of the current
                                        // position, the point where the payload begins.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
                                        var gb = !(ctx->GetU64(3) == ctx->GetU64(4));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 32, ctx->GetU32(2));
                                        // Code 189 only: the payload begins with 32 more bits.
                                        // They are ORed into the lower half of output offset 0,
                                        // and 4 fewer bytes remain to skip.
                                        if (!gb) {
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            // Takes the top 32 bits with an arithmetic shift, so
                                            // register 5 holds them sign-extended. The later << 32
                                            // and >> 32 pair turns them back into a zero-extended
                                            // 32-bit value before the OR.
                                            ctx->SetS64(5, ctx->GetS64(2) >> 32);
                                            ctx->SetS32(3, ctx->GetS32(3) + -32);
                                            ctx->SetU64(2, ctx->GetU64(2) << 32);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
                                            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
                                            var gc = ctx->GetU64(4) == ctx->GetU64(0);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
                                            if (!gc) {
                                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                                // Both derived values are made before the refill
                                                // loop, which reuses registers 5 and 8. Register 12
                                                // = value << 32, and register 11 = length - header
                                                // count - 7, which is the payload size minus the 4
                                                // bytes just read.
                                                ctx->SetU64(12, ctx->GetU64(5) << 32);
                                                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                                ctx->SetS32(11, ctx->GetS32(8) + -7);
                                                bool ge;
                                                do {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                                    ctx->SetS32(2, 56);
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                                                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                                                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                                                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                                    var gd = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                                    if (!gd) {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                                    }
                                                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                                                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                                    ge = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                                } while (ge);
                                                var gf = 1;
                                                // The position grows by the 32 bits just read.
                                                ctx->SetS64(2, ctx->GetS64(10) + 32);
                                                if (gf != 0) goto L43;
                                            }
                                            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                            ctx->SetU64(12, ctx->GetU64(5) << 32);
                                            ctx->SetS32(11, ctx->GetS32(8) + -7);
                                            ctx->SetS64(2, ctx->GetS64(10) + 32);
                                        L43:;
                                            // The zero-extended 32-bit value is ORed into output
                                            // offset 0, under the code in the upper half. Register
                                            // 5 takes the remaining byte count; for example, 92 -
                                            // 4 = 88.
                                            ctx->SetU64(3, ctx->GetU64(12) >> 32);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(2));
                                            ctx->SetU64(5, ctx->GetU64(11) + ctx->GetU64(0));
                                            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6)));
                                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU64(2));
                                        }
                                        // When no payload bytes are left, the method is done and
                                        // returns 1 through L48.
                                        var gg = ctx->GetU64(5) == ctx->GetU64(0);
                                        ctx->SetS32(2, (int)(ctx->GetU32(5) << 3));
                                        if (gg) goto L48;
                                        // Skips the payload with the same repositioning used after
                                        // L41: position += bytes * 8, the byte address is
                                        // recomputed, and the buffer is emptied and refilled.
                                        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16));
                                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(3));
                                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                                        ctx->SetU64(2, ctx->GetU64(3) << 29);
                                        ctx->SetS64(2, ctx->GetS64(2) >> 32);
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(0));
                                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                                        // Register 8 holds the end address for the wrap test and
                                        // the loop below, which reuses register 6 for the
                                        // valid-bit count. The output record is not written again
                                        // after this point.
                                        ctx->SetU64(8, ctx->GetU64(9) + ctx->GetU64(0));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(0));
                                        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(8)) ? 1u : 0u);
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(3));
                                        var gh = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(4));
                                        if (!gh) {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36));
                                            ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                        }
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                        ctx->SetU64(4, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                        var gi = ctx->GetU64(4) == ctx->GetU64(0);
                                        // The position after the jump is held in register 10 and
                                        // written back after the refill, whichever path is taken.
                                        ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                                        if (gi) goto L47;
                                        bool gk;
                                        do {
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                                            ctx->SetS32(2, 56);
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
                                            ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                                            ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                                            ctx->SetS32(5, ctx->GetS32(5) + 1);
                                            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                                            ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(8)) ? 1u : 0u);
                                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                                            var gj = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                                            if (!gj) {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                                            }
                                            ctx->SetS32(2, ctx->GetS32(6) + 8);
                                            ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                                            gk = !(ctx->GetU64(3) == ctx->GetU64(0));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                                        } while (gk);
                                        var gl = 1;
                                        // Stores that position; L48 then sets the return value 1.
                                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(10));
                                        if (gl != 0) goto L48;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Tail for the eight codes that bypass the header decode. Registers 9 and 5 both hold
            // code << 32. Code 188 goes straight to the 191 constant below, and 191 jumps to L44.
            // Codes 240, 241, 255, 242 and 248 fall through to the same point as 188, and 190 goes
            // to L46.
            ctx->SetU64(2, ctx->GetU64(0) | 48128);
            ctx->SetU64(2, ctx->GetU64(2) << 24);
            if (!(ctx->GetU64(9) == ctx->GetU64(2))) {
                ctx->SetU64(2, ctx->GetU64(0) | 48896);
                ctx->SetU64(2, ctx->GetU64(2) << 24);
                if (ctx->GetU64(5) == ctx->GetU64(2)) goto L44;
                ctx->SetU64(2, ctx->GetU64(0) | 61440);
                ctx->SetU64(2, ctx->GetU64(2) << 24);
                if (!(ctx->GetU64(5) == ctx->GetU64(2))) {
                    ctx->SetU64(2, ctx->GetU64(0) | 61696);
                    ctx->SetU64(2, ctx->GetU64(2) << 24);
                    if (!(ctx->GetU64(5) == ctx->GetU64(2))) {
                        ctx->SetU64(2, ctx->GetU64(0) | 65280);
                        ctx->SetU64(2, ctx->GetU64(2) << 24);
                        if (!(ctx->GetU64(5) == ctx->GetU64(2))) {
                            ctx->SetU64(2, ctx->GetU64(0) | 61952);
                            ctx->SetU64(2, ctx->GetU64(2) << 24);
                            if (!(ctx->GetU64(5) == ctx->GetU64(2))) {
                                ctx->SetU64(2, ctx->GetU64(0) | 63488);
                                ctx->SetU64(2, ctx->GetU64(2) << 24);
                                if (!(ctx->GetU64(5) == ctx->GetU64(2))) goto L46;
                            }
                        }
                    }
                }
            }
        }
        // Register 2 = 191 << 32 for the L44 test. Only code 191 reads the extra 32-bit value
        // there; the other codes arriving here just skip the length.
        ctx->SetU64(2, ctx->GetU64(0) | 48896);
        ctx->SetU64(2, ctx->GetU64(2) << 24);
    L44:;
        // gm is true for every code except 191.
        var gm = !(ctx->GetU64(9) == ctx->GetU64(2));
        // Register 8 = record length from output offset 8, in bytes. It is read before the branch
        // so both paths have it.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!gm) {
            // Code 191: reads 32 bits, ORs them into the lower half of output offset 0, and leaves
            // length - 4 bytes to skip.
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
            ctx->SetS64(5, ctx->GetS64(2) >> 32);
            ctx->SetS32(3, ctx->GetS32(3) + -32);
            ctx->SetU64(2, ctx->GetU64(2) << 32);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(2));
            ctx->SetU64(4, (ctx->GetS64(3) < 57) ? 1u : 0u);
            var gn = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(3));
            if (!gn) {
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
                ctx->SetU64(12, ctx->GetU64(5) << 32);
                ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
                // Register 11 = length - 4 is computed before the refill loop reuses register 8 as
                // the count.
                ctx->SetS32(11, ctx->GetS32(8) + -4);
                bool gp;
                do {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                    ctx->SetS32(2, 56);
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                    ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1u : 0u);
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                    var go = !(ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                    if (!go) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                    }
                    ctx->SetS32(2, ctx->GetS32(8) + 8);
                    ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                    gp = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
                } while (gp);
                var gq = 1;
                ctx->SetS64(2, ctx->GetS64(10) + 32);
                if (gq != 0) goto L45;
            }
            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
            ctx->SetU64(12, ctx->GetU64(5) << 32);
            ctx->SetS32(11, ctx->GetS32(8) + -4);
            ctx->SetS64(2, ctx->GetS64(10) + 32);
        L45:;
            // Zero-extends the 32-bit value before the OR, the same way as the code 189 path.
            ctx->SetU64(3, ctx->GetU64(12) >> 32);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(2));
            // Register 8 now holds the remaining byte count, which the skip below uses.
            ctx->SetU64(8, ctx->GetU64(11) + ctx->GetU64(0));
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6)));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU64(2));
        }
        // When there are zero bytes to skip, the method returns 1.
        var gr = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(ctx->GetU32(8) << 3));
        if (gr) goto L48;
        // Skips the bytes by repositioning. For example, position 1000 with 6 bytes moves to 1048,
        // and the byte address becomes start + 131.
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(3));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
        ctx->SetU64(2, ctx->GetU64(3) << 29);
        ctx->SetS64(2, ctx->GetS64(2) >> 32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        // The end address is copied into register 8 for the wrap test and the refill loop.
        ctx->SetU64(8, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(0));
        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(8)) ? 1u : 0u);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(3));
        var gs = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(4));
        if (!gs) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36));
            ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
        ctx->SetU64(4, (ctx->GetS64(2) < 57) ? 1u : 0u);
        var gt = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
        if (gt) goto L47;
        bool gv;
        do {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
            ctx->SetS32(2, 56);
            // Register 6 is reused as the valid-bit count here, after the last use of the output
            // record on this path.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
            ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
            ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
            ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(8)) ? 1u : 0u);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
            var gu = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
            if (!gu) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
            }
            ctx->SetS32(2, ctx->GetS32(6) + 8);
            ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
            gv = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
        } while (gv);
        var gw = 1;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(10));
        if (gw != 0) goto L48;
    L46:;
        // Any code other than 190 returns 1 immediately from here. For 190, the record's length in
        // bytes is skipped. Register 2 is set to 1 before the test, so both outcomes return 1.
        ctx->SetU64(2, ctx->GetU64(0) | 48640);
        ctx->SetU64(2, ctx->GetU64(2) << 24);
        var gx = !(ctx->GetU64(5) == ctx->GetU64(2));
        ctx->SetS32(2, 1);
        if (gx) goto L49;
        // A length of 0 leaves nothing to skip, and the method returns 1 through L49.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        var gy = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 3));
        if (gy) goto L49;
        // Repositioning for code 190: new position = position + length * 8, and register 8 = end
        // address for the wrap test and the loop.
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(2));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
        // Byte index = new position / 8 via the same shift pair as before; for example, a new
        // position of 1048 gives 131.
        ctx->SetU64(3, ctx->GetU64(2) << 29);
        ctx->SetS64(3, ctx->GetS64(3) >> 32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(2));
        // Register 3 = 1 while the new byte address is below the end.
        ctx->SetU64(3, (ctx->GetU64(4) < ctx->GetU64(8)) ? 1u : 0u);
        var gz = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(4));
        if (!gz) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36));
            ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
        }
        // The count was just cleared, so the refill below runs and reads at least 57 bits from the
        // new address.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
        ctx->SetU64(4, (ctx->GetS64(2) < 57) ? 1u : 0u);
        var ha = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + 8));
        if (!ha) {
            bool hc;
            do {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20));
                ctx->SetS32(2, 56);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
                ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7)));
                ctx->SetU64(3, ctx->GetU64(3) << (int)(ctx->GetU32(2) & 63));
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(8)) ? 1u : 0u);
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 0, ctx->GetU64(4));
                var hb = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(5));
                if (!hb) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(2));
                }
                ctx->SetS32(2, ctx->GetS32(6) + 8);
                ctx->SetU64(3, (ctx->GetS64(2) < 57) ? 1u : 0u);
                hc = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24, ctx->GetU32(2));
            } while (hc);
            var hd = 1;
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(10));
            if (hd != 0) goto L48;
        }
    // L47 stores the position held in register 10, L48 sets the return value to 1, and L49
    // restores the saved registers. Jumps enter at whichever of these steps they still need.
    L47:;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU64(10));
    L48:;
        ctx->SetS32(2, 1);
    L49:;
        // Restores registers 31 and 16 to 19 from the slots written at entry, then releases the
        // 96-byte frame.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // Hands the restored register 31 to the dispatcher as the return address. Register 2
        // carries the result, which is 1 or 0.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
