/*
 * Splits a total (argument register 5) into chunks and writes packed 32-bit words for each chunk
 * into a buffer held by the object in register 4. Each chunk gets a header, then one four-word
 * record for every entry in the table in register 6 whose offset-8 word is non-zero, then three
 * closing words. The object's word at offset 1548 is the write cursor. Offsets 1544 and 1556 bound
 * the space check, and offset 1552 holds the still-open header that later gets padded and patched.
 * The descriptor in register 7 supplies the divisor, the setup argument and two OR values. The
 * MIPS registers live in ctx, with register 29 as the stack pointer, register 31 as the return
 * address and register 0 as zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    public static unsafe void sub_0042A3D8(CpuContext* ctx, byte* ram) {
        // When RuntimeDispatcher.CheckEntry returns true for this address, the whole body is
        // skipped, including the frame setup and register spills.
        if (RuntimeDispatcher.CheckEntry(0x0042A3D8, ctx, ram)) return;
        // Reserves a 192-byte frame. Offsets 0 to 16 hold locals, and offsets 32 to 176 hold the
        // saved registers that the epilogue restores.
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -192)));
        // The spills are interleaved with copying the four arguments. Adding register 0 is a plain
        // copy. Register 16 takes the object, 18 the remaining total, 23 the entry table and 30
        // the descriptor.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(18));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(23));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(30));
        ctx->SetU64(23, (ctx->GetU64(6) + ctx->GetU64(0)));
        ctx->SetU64(30, (ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(20));
        // Only 64 bits of the return address are saved.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU64(31));
        // Before each call, register 31 is loaded with the resume address, as a MIPS jal would do.
        ctx->SetU64(31, (0x0042A41C));
        // Register 21 starts at zero and becomes the start index of the current chunk, growing by
        // each chunk's advance.
        ctx->SetU64(21, (ctx->GetU64(0) + ctx->GetU64(0)));
        // The argument registers are still untouched, so sub_00429450 sees the object in register
        // 4.
        sub_00429450(ctx, ram);
        // sub_00437758 receives the object and the descriptor's word at offset 8.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(30) + 8)));
        ctx->SetU64(31, (0x0042A428));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00437758(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
        ctx->SetS32(4, 270);
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        // The whole total is added to the counter at offset 84 of the structure that the object's
        // first word points to, once, before any chunking.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 84)));
        ctx->SetS32(2, ((int)(ctx->GetS32(2) + ctx->GetS32(18))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 84), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(30) + 16)));
        {
            // The chunk size is 270 divided, unsigned, by the descriptor's word at offset 16. A
            // zero divisor still sets LO to all ones and HI to the dividend before
            // RuntimeDispatcher.Break is raised with code 7.
            uint _a = ctx->GetU32(4), _b = ctx->GetU32(3);
            if (_b == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)_a; }
            else { ctx->LO = (ulong)(int)(_a / _b); ctx->HI = (ulong)(int)(_a % _b); }
        }
        if (ctx->GetU64(3) == 0) Castaway.Core.RuntimeDispatcher.Break(ctx, ram, 7);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23))));
        ctx->SetU64(4, (ctx->LO));
        // The quotient is masked with 510, which clears bit 0 and everything above bit 8, then 4
        // is subtracted to give the chunk size. Two less than that is saved at frame offset 4 as
        // the advance for a split chunk. Example: divisor 2 gives 135, masked 134, chunk 130,
        // advance 128.
        ctx->SetU64(22, (ctx->GetU64(4) & 510));
        ctx->SetS32(22, ((int)(ctx->GetS32(22) + -4)));
        ctx->SetS32(3, ((int)(ctx->GetS32(22) + -2)));
        // The entry table starts with a signed count. A count of zero or less skips the counting
        // loop and leaves register 6 at zero.
        bool noItems = ctx->GetS64(2) <= 0;
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), ctx->GetU32(3));
        if (!noItems) {
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(5, ((int)(ctx->GetS32(23) + 12)));
            bool moreItems;
            // Counts the entries whose word at table offset 12 + 16·i is non-zero. Register 2 is
            // always computed, but it is only copied into register 6 when that word is non-zero.
            do {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
                ctx->SetS32(2, ((int)(ctx->GetS32(6) + 1)));
                ctx->SetS32(5, ((int)(ctx->GetS32(5) + 16)));
                ctx->SetS32(4, ((int)(ctx->GetS32(4) + -1)));
                moreItems = ctx->GetU64(4) != ctx->GetU64(0);
                if (ctx->GetU64(3) != 0) ctx->SetU64(6, (ctx->GetU64(2)));
            } while (moreItems);
        }
        // Bytes one chunk is expected to add: 16 per counted entry plus 16. Example: three counted
        // entries give 64. The value is kept at frame offset 12 for the space check.
        ctx->SetS32(2, ((int)(int)(ctx->GetU32(6) << 4)));
        // The header word, 1610678272 with bit 15 set, is kept at frame offset 8 and written at
        // the start of every chunk.
        ctx->SetS32(4, ((int)(1610678272)));
        ctx->SetS32(2, ((int)(ctx->GetS32(2) + 16)));
        ctx->SetU64(4, (ctx->GetU64(4) | 32768));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), ctx->GetU32(4));
        bool moreChunks;
        do {
            // When the remaining total fits in the chunk size, the whole remainder is both this
            // chunk and its advance. Otherwise the chunk is full size and the advance is two less,
            // so neighbouring chunks share two items. Example: total 300, size 130 gives chunks
            // 130, 130, 44 with advances 128, 128, 44. A starting total of zero still makes one
            // pass, with a zero chunk.
            ctx->SetU64(2, (ctx->GetS64(22) < ctx->GetS64(18) ? 1UL : 0UL));
            bool fitsAll = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(19, (ctx->GetU64(22) + ctx->GetU64(0)));
            if (!fitsAll) {
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
            } else {
                ctx->SetU64(19, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(17, (ctx->GetU64(18) + ctx->GetU64(0)));
            }
            // The structure behind the object's first word gains this chunk's size at offset 88.
            // Its counter at offset 92 goes up by one.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(5, ((int)(36)));
            // Register 20 restarts at 1 each chunk and later goes into the last word of each
            // record.
            ctx->SetS32(20, ((int)(1)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 88)));
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + ctx->GetS32(19))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 88), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 92)));
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + 1)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 92), ctx->GetU32(2));
            ctx->SetU64(31, (0x0042A4F8));
            // The chunk size is parked at frame offset 0 so that the frame address can be passed
            // to sub_00463750.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU32(19));
            // sub_00437560 gets the object and 36. sub_004370F0 then gets the object and 16777216
            // with bits 0 and 8 set.
            sub_00437560(ctx, ram);
            ctx->SetS32(5, ((int)(16777216)));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, (0x0042A508));
            ctx->SetU64(5, (ctx->GetU64(5) | 257));
            sub_004370F0(ctx, ram);
            // The header word from frame offset 8 is stored at the cursor, and the cursor moves
            // past it. The new cursor, the frame address and 4 are then passed to sub_00463750.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1548)));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8)));
            ctx->SetS32(6, ((int)(4)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(7));
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + 4)));
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, (0x0042A52C));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1548), ctx->GetU32(2));
            sub_00463750(ctx, ram);
            // The cursor is moved four more bytes, past the span handed to sub_00463750.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1548)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1544)));
            ctx->SetS32(3, ((int)(ctx->GetS32(3) + 4)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1556)));
            // Space check: the bytes from offset 1544 up to the cursor, plus this chunk's
            // estimate, are compared unsigned against the offset-1556 limit minus 64. Example:
            // limit 4096, 3900 used, estimate 144 gives 4044, which exceeds 4032. In that case
            // sub_00429688 and then sub_00429450 run on the object first.
            ctx->SetS32(4, ((int)((ctx->GetS32(3) - ctx->GetS32(4)))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1548), ctx->GetU32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 12)));
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + -64)));
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + ctx->GetS32(3))));
            ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(4) ? 1UL : 0UL));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                // The remaining total drops by the advance on both paths.
                ctx->SetS32(18, ((int)((ctx->GetS32(18) - ctx->GetS32(17)))));
            } else {
                ctx->SetU64(31, (0x0042A564));
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_00429688(ctx, ram);
                ctx->SetU64(31, (0x0042A56C));
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_00429450(ctx, ram);
                ctx->SetS32(18, ((int)((ctx->GetS32(18) - ctx->GetS32(17)))));
            }
            // Register 24 is the entry count. The next chunk's start index is saved at frame
            // offset 16 until this chunk ends. Register 4 indexes entries from zero.
            ctx->SetS32(24, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23))));
            ctx->SetS32(17, ((int)(ctx->GetS32(21) + ctx->GetS32(17))));
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            bool noEntries = ctx->GetS64(24) <= 0;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU32(17));
            if (!noEntries) {
                // Constants for the entry loop: a mask of -1879113728 with the low 16 bits set, 16
                // as the dividend, -1 as the padding sentinel, and two OR patterns.
                ctx->SetS32(12, ((int)(-1879113728)));
                ctx->SetS32(11, ((int)(16777216)));
                ctx->SetU64(12, (ctx->GetU64(12) | 65535));
                ctx->SetS32(17, ((int)(16)));
                ctx->SetS32(13, ((int)(-1)));
                ctx->SetU64(11, (ctx->GetU64(11) | 256));
                ctx->SetS32(25, ((int)(1610612736)));
                bool moreEntries;
                do {
                    // Entry i starts at table offset 4 + 16·i, so entry 2 is at offset 36.
                    // Registers 15 and 14 prepare the next index and the next register-20 value.
                    ctx->SetS32(2, ((int)(int)(ctx->GetU32(4) << 4)));
                    ctx->SetS32(15, ((int)(ctx->GetS32(4) + 1)));
                    ctx->SetS32(2, ((int)(ctx->GetS32(2) + 4)));
                    ctx->SetS32(10, ((int)(ctx->GetS32(23) + ctx->GetS32(2))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(10) + 8)));
                    // An entry whose offset-8 word is zero writes nothing, but it still advances
                    // the counters.
                    bool emptyEntry = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(14, ((int)(ctx->GetS32(20) + 1)));
                    if (!emptyEntry) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(10) + 0)));
                        ctx->SetU64(9, (ctx->GetU64(2) & ctx->GetU64(12)));
                        {
                            // Divides 16 by the entry's offset-0 word using MIPS signed rules,
                            // including the results for a zero divisor and for overflow. The
                            // quotient minus one is later used as a rounding mask.
                            int _a = (int)ctx->GetS32(17), _b = (int)ctx->GetS32(3);
                            if (_b == 0) { ctx->LO = unchecked((ulong)(_a < 0 ? 1 : -1)); ctx->HI = (ulong)_a; }
                            else if (_a == -2147483648 && _b == -1) { ctx->LO = unchecked((ulong)0xFFFFFFFF80000000); ctx->HI = 0; }
                            else { ctx->LO = (ulong)(_a / _b); ctx->HI = (ulong)(_a % _b); }
                        }
                        if (ctx->GetU64(3) == 0) Castaway.Core.RuntimeDispatcher.Break(ctx, ram, 7);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1552)));
                        ctx->SetU64(2, (ctx->LO));
                        // LO is seeded with the masked offset-8 word before Ps2Mmi.Madd runs on
                        // registers 3 and 21. The LO read back afterwards becomes the record's
                        // second word.
                        ctx->LO = ctx->GetU64(9);
                        ctx->SetS32(2, ((int)(ctx->GetS32(2) + -1)));
                        ctx->SetU64(4, ((~(ctx->GetU64(0) | ctx->GetU64(2)))));
                        Ps2Mmi.Madd(ctx, 0, 3, 21);
                        // Rounds the chunk size up to a multiple of the quotient when that
                        // quotient is a power of two. Example: quotient 4, chunk 130 gives (130 +
                        // 3) & ~3 = 132.
                        ctx->SetS32(2, ((int)(ctx->GetS32(19) + ctx->GetS32(2))));
                        ctx->SetU64(8, (ctx->GetU64(2) & ctx->GetU64(4)));
                        ctx->SetU64(9, (ctx->LO));
                        {
                            // The full 64-bit product of the rounded count and the offset-0 word
                            // goes into LO and HI. Register 7 gets the low word divided by 16.
                            // Example: 132 × 4 = 528 gives 33.
                            long _r = (long)ctx->GetS32(8) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)_r; ctx->HI = (ulong)(int)(_r >> 32);
                            ctx->SetS32(3, ((int)_r));
                        }
                        // A non-zero offset-1552 word marks an earlier header whose length is
                        // still open. That header is closed before the new record is written.
                        bool noOpenTag = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(7, ((int)(ctx->GetS32(3) >> 4)));
                        if (!noOpenTag) {
                            // Pads with zero words until the distance from the open header to the
                            // cursor is a multiple of four words. Six words give (4 − 2) & 3 = 2
                            // padding words. A multiple of four gives −1, which matches the
                            // sentinel and skips the loop.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1548)));
                            ctx->SetS32(3, ((int)(4)));
                            ctx->SetS32(2, ((int)((ctx->GetS32(2) - ctx->GetS32(5)))));
                            ctx->SetS32(2, ((int)(ctx->GetS32(2) >> 2)));
                            ctx->SetU64(2, (ctx->GetU64(2) & 3));
                            ctx->SetS32(2, ((int)((ctx->GetS32(3) - ctx->GetS32(2)))));
                            ctx->SetU64(3, (ctx->GetU64(2) & 3));
                            ctx->SetS32(3, ((int)(ctx->GetS32(3) + -1)));
                            if (ctx->GetU64(3) == ctx->GetU64(13)) {
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1552)));
                            } else {
                                ctx->SetS32(4, ((int)(-1)));
                                bool morePadding;
                                do {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1548)));
                                    ctx->SetS32(3, ((int)(ctx->GetS32(3) + -1)));
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(0));
                                    ctx->SetS32(2, ((int)(ctx->GetS32(2) + 4)));
                                    morePadding = ctx->GetU64(3) != ctx->GetU64(4);
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1548), ctx->GetU32(2));
                                } while (morePadding);
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1552)));
                            }
                            // Patches the header: the words from it to the cursor are divided by
                            // four, rounding toward zero (the +3 applies only when the count is
                            // negative). One is subtracted, the result is floored at zero, and it
                            // is ORed into the header's word. Example: eight words give 2 − 1 = 1.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1548)));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
                            ctx->SetS32(3, ((int)((ctx->GetS32(3) - ctx->GetS32(6)))));
                            ctx->SetS32(3, ((int)(ctx->GetS32(3) >> 2)));
                            ctx->SetS32(2, ((int)(ctx->GetS32(3) + 3)));
                            ctx->SetU64(4, (ctx->GetS64(13) < ctx->GetS64(3) ? 1UL : 0UL));
                            if (ctx->GetU64(4) != 0) ctx->SetU64(2, (ctx->GetU64(3)));
                            ctx->SetS32(2, ((int)(ctx->GetS32(2) >> 2)));
                            ctx->SetS32(2, ((int)(ctx->GetS32(2) + -1)));
                            ctx->SetU64(3, (ctx->GetS64(13) < ctx->GetS64(2) ? 1UL : 0UL));
                            if (ctx->GetU64(3) == 0) ctx->SetU64(2, (ctx->GetU64(0)));
                            ctx->SetU64(5, (ctx->GetU64(5) | ctx->GetU64(2)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6)), ctx->GetU32(5));
                        }
                        // When the record has a quadword count of zero, the record's own address
                        // becomes the open header. Otherwise the open-header slot is cleared.
                        bool hasQwords = ctx->GetU64(7) != ctx->GetU64(0);
                        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!hasQwords) {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1548)));
                        }
                        // Writes a 16-byte record, storing the cursor after each word. Word 1: the
                        // quadword count ORed with 805306368. Word 2: the LO result. Word 3: the
                        // descriptor's offset-16 word with bits 8 and 24 set, also copied to
                        // object offset 1560. Word 4: register 20, the rounded count shifted left
                        // 16, bit 15, the entry's offset-4 word and 1610612736, all ORed together.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1548)));
                        ctx->SetS32(5, ((int)(805306368)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1552), ctx->GetU32(4));
                        ctx->SetU64(2, (ctx->GetU64(7) | ctx->GetU64(5)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(2));
                        ctx->SetS32(4, ((int)(int)(ctx->GetU32(8) << 16)));
                        ctx->SetS32(3, ((int)(ctx->GetS32(3) + 4)));
                        ctx->SetU64(4, (ctx->GetU64(4) | 32768));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1548), ctx->GetU32(3));
                        ctx->SetS32(2, ((int)(ctx->GetS32(3) + 4)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(9));
                        ctx->SetS32(5, ((int)(ctx->GetS32(3) + 8)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1548), ctx->GetU32(2));
                        ctx->SetU64(4, (ctx->GetU64(20) | ctx->GetU64(4)));
                        ctx->SetS32(6, ((int)(ctx->GetS32(3) + 12)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(30) + 16)));
                        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(11)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1560), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1548), ctx->GetU32(5));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(10) + 4)));
                        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(25)));
                        ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(2)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8), ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1548), ctx->GetU32(6));
                    }
                    // Moves to the next entry and increments register 20, whether or not a record
                    // was written.
                    ctx->SetU64(4, (ctx->GetU64(15) + ctx->GetU64(0)));
                    ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(24) ? 1UL : 0UL));
                    moreEntries = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(20, (ctx->GetU64(14) + ctx->GetU64(0)));
                } while (moreEntries);
            }
            // A header still open after the entries is padded and patched as above. Subtracting
            // from register 0 gives the same count modulo 4 as subtracting from 4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1552)));
            bool noPendingTag = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(7, ((int)(-1)));
            if (!noPendingTag) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1548)));
                ctx->SetS32(2, ((int)((ctx->GetS32(2) - ctx->GetS32(3)))));
                ctx->SetS32(2, ((int)(ctx->GetS32(2) >> 2)));
                ctx->SetU64(2, (ctx->GetU64(2) & 3));
                ctx->SetS32(2, ((int)((ctx->GetS32(0) - ctx->GetS32(2)))));
                ctx->SetU64(3, (ctx->GetU64(2) & 3));
                ctx->SetS32(3, ((int)(ctx->GetS32(3) + -1)));
                bool aligned = ctx->GetU64(3) == ctx->GetU64(7);
                ctx->SetS32(4, ((int)(-1)));
                if (!aligned) {
                    bool morePadding;
                    do {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1548)));
                        ctx->SetS32(3, ((int)(ctx->GetS32(3) + -1)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(0));
                        ctx->SetS32(2, ((int)(ctx->GetS32(2) + 4)));
                        morePadding = ctx->GetU64(3) != ctx->GetU64(4);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1548), ctx->GetU32(2));
                    } while (morePadding);
                }
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1552)));
                ctx->SetS32(7, ((int)(-1)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1548)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
                ctx->SetS32(3, ((int)((ctx->GetS32(3) - ctx->GetS32(6)))));
                ctx->SetS32(3, ((int)(ctx->GetS32(3) >> 2)));
                ctx->SetS32(2, ((int)(ctx->GetS32(3) + 3)));
                ctx->SetU64(4, (ctx->GetS64(7) < ctx->GetS64(3) ? 1UL : 0UL));
                if (ctx->GetU64(4) != 0) ctx->SetU64(2, (ctx->GetU64(3)));
                ctx->SetS32(2, ((int)(ctx->GetS32(2) >> 2)));
                ctx->SetS32(2, ((int)(ctx->GetS32(2) + -1)));
                ctx->SetU64(3, (ctx->GetS64(7) < ctx->GetS64(2) ? 1UL : 0UL));
                if (ctx->GetU64(3) == 0) ctx->SetU64(2, (ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(5) | ctx->GetU64(2)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6)), ctx->GetU32(5));
            }
            // Closes the chunk with three words: 268435456, zero, and the descriptor's offset-12
            // word ORed with 335544320. The first of these becomes the open header for a later
            // padding step.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1548)));
            ctx->SetS32(4, ((int)(268435456)));
            ctx->SetS32(5, ((int)(335544320)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1552), ctx->GetU32(3));
            ctx->SetS32(2, ((int)(ctx->GetS32(3) + 4)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(4));
            ctx->SetS32(6, ((int)(ctx->GetS32(3) + 12)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1548), ctx->GetU32(2));
            ctx->SetS32(4, ((int)(ctx->GetS32(3) + 8)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4), ctx->GetU32(0));
            // Register 21 takes the next chunk's start index from frame offset 16.
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1548), ctx->GetU32(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(30) + 12)));
            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(5)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8), ctx->GetU32(2));
            // Repeats until the remaining total is zero. Register 6 holds the final cursor when
            // the loop ends.
            moreChunks = ctx->GetU64(18) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1548), ctx->GetU32(6));
        } while (moreChunks);
        // The space check runs once more on the final cursor, with no estimate added. When it
        // fails, sub_00429688 and then sub_00429450 are called on the object.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1544)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1556)));
        ctx->SetS32(3, ((int)((ctx->GetS32(6) - ctx->GetS32(3)))));
        ctx->SetS32(2, ((int)(ctx->GetS32(2) + -64)));
        ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            // Both paths reload register 16 before the shared restores.
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176))));
        } else {
            ctx->SetU64(31, (0x0042A7EC));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00429688(ctx, ram);
            ctx->SetU64(31, (0x0042A7F4));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00429450(ctx, ram);
            ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176))));
        }
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160))));
        ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144))));
        ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128))));
        ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112))));
        ctx->SetVec(21, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96))));
        ctx->SetVec(22, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80))));
        ctx->SetVec(23, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64))));
        ctx->SetVec(30, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48))));
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32))));
        // Releases the frame, then hands the restored return address to
        // RuntimeDispatcher.OnReturn.
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + 192)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
