/*
 * Compresses a byte range into an output buffer with an LZSS-style scheme: a 4096-byte ring
 * window, matches of 3 to 18 bytes, and groups of eight items led by a flag byte whose set bits
 * mark literal bytes. Input and output cursors, their limits, an overflow flag and a 64-bit output
 * count live in one global block. Four working blocks come from sub_003BD250/sub_003BFB58 calls,
 * and their pointers are kept in a second block. Control runs setup, table and ring
 * initialisation, an initial lookahead fill of up to 18 bytes, then a loop that emits one literal
 * or one position/length pair per pass. Each pass slides the window by the bytes it consumed, and
 * each full group is flushed to the output. The r2 result is the compressed length, 0 for empty
 * input, or -1 when output space ran out.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the input start in r4 and its length in r5, and the output start in r6 and its
    /// capacity in r7; it leaves the result in r2, with r29 used as the stack pointer and r31 as
    /// the return address.
    /// </summary>
    public static unsafe void sub_0045D858(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check for this address returns true, nothing below runs, not
        // even the frame setup.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x45D858u, ctx, ram)) return;
        // Reserves a 208-byte frame: bytes 0 to 16 hold the pending group (flag byte at offset 0,
        // then up to 16 code bytes), offset 32 holds the current flag mask, and offsets 48 to 192
        // hold the registers restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // Output end = output start + capacity; it is stored below as the limit the output cursor
        // is compared against.
        ctx->SetS32(7, ctx->GetS32(6) + ctx->GetS32(7));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        // These registers all get the same base value; the global fields are addressed as that
        // base plus 16800 to 16832, and the block pointers as the other base (5963776) minus 30268
        // to 30288.
        ctx->SetS32(8, 4849664);
        ctx->SetS32(11, 4849664);
        ctx->SetS32(3, 4849664);
        ctx->SetS32(9, 4849664);
        ctx->SetS32(10, 4849664);
        // Input end = input start + length, so for an empty input the cursor and the end are equal
        // from the start.
        ctx->SetS32(5, ctx->GetS32(4) + ctx->GetS32(5));
        ctx->SetS32(20, 4849664);
        ctx->SetS32(2, 4849664);
        // The output cursor starts at the output start; 16828 holds the output end, 16820 the
        // input end and 16816 the input cursor, each advanced or compared in the loops below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 16824u, ctx->GetU32(6));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        ctx->SetS32(16, 5963776);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        ctx->SetS32(17, 5963776);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        ctx->SetS32(18, 5963776);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16828u, ctx->GetU32(7));
        ctx->SetS32(19, 5963776);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16820u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 16816u, ctx->GetU32(4));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // Clears the overflow flag, which is set to 1 whenever a byte is dropped because the
        // output cursor has reached the output end.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 16832u, ctx->GetU32(0));
        // Zeroes the 64-bit output byte count, which grows by the size of each flushed group.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(10) + 16808u, ctx->GetU64(0));
        ctx->SetU64(31, 4577496ul);
        // Zeroes the 64-bit field that later receives the initial lookahead length.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(20) + 16800u, ctx->GetU64(0));
        // Each of the four sub_003BD250/sub_003BFB58 pairs passes sub_003BD250's r2 result in r4,
        // a size in r5 and zero in r6, then stores sub_003BFB58's r2 as a block pointer; r31 is
        // loaded before each call with the address execution continues at.
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // 4113 bytes = 4096 ring bytes plus 17 bytes for the mirror of positions 0 to 16 written
        // in the main loop.
        ctx->SetS32(5, 4113);
        ctx->SetU64(31, 4577512ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(31, 4577520ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)-30288), ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 8194);
        ctx->SetU64(31, 4577536ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(31, 4577544ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)-30276), ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // 8706 bytes covers 16-bit entries up to index 4352, the highest one the first
        // initialisation loop writes (4352 * 2 + 2 = 8706).
        ctx->SetS32(5, 8706);
        ctx->SetU64(31, 4577560ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(31, 4577568ul);
        // Pointer to the block whose entries 4097 to 4352 are set below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)-30272), ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, 8194);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4577584ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        // Pointer to the block whose entries 0 to 4095 are set below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + unchecked((uint)-30268), ctx->GetU32(2));
        ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        // Fills 16-bit entries 4097 through 4352 (256 entries) of the block at -30272 with 4096;
        // the first store goes to pointer + 8194, and the loop stops after index 4352 because 4353
        // < 4353 fails.
        ctx->SetS32(6, 4096);
        ctx->SetS32(5, 4097);
        while (true)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) - 30272));
            ctx->SetS32(3, (int)(ctx->GetU32(5) << 1));
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetU64(4, (ulong)(ctx->GetS64(5) < 4353 ? 1 : 0));
            var rootsDone = ctx->GetU64(4) == ctx->GetU64(0);
            // The store runs before the break, so the last index, 4352, is still written.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(6));
            if (rootsDone) break;
        }
        // Same fill for entries 0 to 4095 of the block at -30268, each set to 4096.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(7, 5963776);
        ctx->SetS32(6, 4096);
        while (true)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) - 30268));
            ctx->SetS32(3, (int)(ctx->GetU32(5) << 1));
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetU64(4, (ulong)(ctx->GetS64(5) < 4096 ? 1 : 0));
            var parentsDone = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(6));
            if (parentsDone) break;
        }
        // Starts an empty group: flag byte 0 and mask 1; r19 = 1 is the next free code-buffer
        // offset, because offset 0 holds the flag byte.
        ctx->SetS32(2, 1);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
        ctx->SetS32(19, 1);
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        // r20 is the ring position to be replaced (starts at 0) and r22 is where the lookahead
        // begins (starts at 4078 = 4096 - 18, so an 18-byte lookahead ends exactly at the ring
        // end).
        ctx->SetS32(22, 4078);
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, 5963776);
        // Zeroes ring bytes 0 to 4077; bytes from 4078 onward are filled from the input next.
        while (true)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) - 30288));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            ctx->SetU64(3, (ulong)(ctx->GetS64(17) < 4078 ? 1 : 0));
            var windowCleared = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0));
            if (windowCleared) break;
        }
        // Reads up to 18 input bytes into ring positions 4078 to 4095, with r21 counting them; r5
        // = -1 is the end-of-input marker.
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(7, 4849664);
        ctx->SetS32(6, 4849664);
        ctx->SetS32(5, -1);
        ctx->SetS32(4, 5963776);
        while (true)
        {
            // The limit check comes first, so after 18 bytes the loop stops without consuming a
            // 19th input byte.
            ctx->SetU64(2, (ulong)(ctx->GetS64(21) < 18 ? 1 : 0));
            var lookaheadFull = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16816u));
            if (lookaheadFull) break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16820u));
            var inputEnded = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, ctx->GetS32(3) + 1);
            // At end of input, r16 becomes -1; otherwise the byte is loaded zero-extended (0 to
            // 255, so never -1) and the input cursor advances by one.
            if (inputEnded)
            {
                ctx->SetS32(16, -1);
            }
            else
            {
                ctx->SetS32(9, 4849664);
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 16816u, ctx->GetU32(2));
                ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
            }
            var gotByte = ctx->GetU64(16) != ctx->GetU64(5);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) - 30288));
            if (!gotByte) break;
            ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
            // Stores at ring + 4078 + count; for example, the third byte (count 2) lands at
            // position 4080.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 4078u, (byte)ctx->GetU32(16));
            ctx->SetS32(21, ctx->GetS32(21) + 1);
        }
        // Records the lookahead length; if it is zero, the function returns 0 with the output
        // cursor untouched.
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        var isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(8) + 16800u, ctx->GetU64(2));
        if (isEmpty)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Calls sub_0045D438 with each position from 4077 down to 4060 (4078 - 1 through 4078
            // - 18), then with 4078 itself; afterwards the word at -30280 is read as the match
            // length.
            ctx->SetS32(17, 1);
            ctx->SetS32(30, 5963776);
            while (true)
            {
                ctx->SetU64(31, 4577864ul);
                ctx->SetS32(4, ctx->GetS32(22) - ctx->GetS32(17));
                sub_0045D438(ctx, ram);
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 19 ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            }
            ctx->SetU64(31, 4577888ul);
            ctx->SetS32(4, 4078);
            sub_0045D438(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) - 30280));
            // Each pass emits one item; a match length larger than the remaining lookahead r21 is
            // first clamped to r21, so length 18 with 5 bytes left becomes 5.
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetS64(21) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) - 30280u, ctx->GetU32(21));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) - 30280));
                // Lengths below 3 go out as one literal byte; lengths of 3 or more go out as a
                // two-byte position/length pair.
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 3 ? 1 : 0));
                var isMatch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                // Literal: the match length is forced to 1 so that one byte is consumed, the
                // current mask bit is set in the flag byte, and the ring byte at r22 is appended
                // to the group.
                if (!isMatch)
                {
                    ctx->SetS32(5, 5963776);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->SetS32(4, 1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) - 30288));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) - 30280u, ctx->GetU32(4));
                    ctx->SetU64(2, ctx->GetU64(6) | ctx->GetU64(2));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(2));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(22));
                    ctx->SetS32(5, ctx->GetS32(29) + ctx->GetS32(19));
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(19, ctx->GetS32(19) + 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                }
                else
                {
                    // Pair: the flag bit stays 0. The first byte is the low byte of the position;
                    // the second has (position >> 4) & 0xF0 in its high nibble and length - 3 in
                    // its low nibble. For example, position 291 with length 5 gives bytes 35 and
                    // 16 | 2 = 18.
                    ctx->SetS32(7, 5963776);
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(30) - 30280));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) - 30284));
                    ctx->SetS32(6, ctx->GetS32(29) + ctx->GetS32(19));
                    ctx->SetS32(2, unchecked((int)0xFFFFFFF0));
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) - 30284));
                    ctx->SetS32(3, ctx->GetS32(3) >> 4);
                    ctx->SetS32(19, ctx->GetS32(19) + 1);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    ctx->SetS32(4, ctx->GetS32(4) + unchecked((int)0xFFFFFFFD));
                    ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(19));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(5));
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
                    ctx->SetS32(19, ctx->GetS32(19) + 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
                }
                // Shifts the mask left and keeps 8 bits; after eight items it goes 128 -> 256 ->
                // 0, which marks the group as full.
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetS32(2, (int)(ctx->GetU32(9) << 1));
                ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                var maskFull = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                // Flushes the group: each byte from offset 0 to r19 - 1 is written at the output
                // cursor, or, when the cursor equals the output end, dropped with the overflow
                // flag set to 1.
                if (maskFull)
                {
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    var noCodes = ctx->GetS64(19) <= 0;
                    ctx->SetU64(9, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!noCodes)
                    {
                        ctx->SetS32(8, 4849664);
                        ctx->SetS32(7, 4849664);
                        ctx->SetS32(6, 4849664);
                        ctx->SetS32(5, 1);
                        ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(17));
                        while (true)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 16824u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16828u));
                            var outputFull = ctx->GetU64(4) == ctx->GetU64(2);
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                            // The cursor is not advanced on overflow, so every later byte is
                            // dropped too, while r17 keeps counting.
                            if (outputFull)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16832u, ctx->GetU32(5));
                            }
                            else
                            {
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));
                                ctx->SetS32(2, ctx->GetS32(4) + 1);
                                ctx->SetS32(3, 4849664);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16824u, ctx->GetU32(2));
                            }
                            ctx->SetS32(17, ctx->GetS32(17) + 1);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(19) ? 1 : 0));
                            var codesCopied = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(17));
                            if (codesCopied) break;
                        }
                    }
                    // The output count grows by r19 even when bytes were dropped; the group is
                    // then reset to flag 0, mask 1 and offset 1.
                    ctx->SetS32(4, 4849664);
                    ctx->SetS32(5, 1);
                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 16808u));
                    ctx->SetS32(19, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(5));
                    ctx->SetU64(2, ctx->GetU64(2) + ctx->GetU64(9));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(0));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16808u, ctx->GetU64(2));
                }
                // r18 holds how many bytes this item consumed; the loop below reads that many new
                // input bytes into the window, stopping early at end of input (r23 = -1).
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) - 30280));
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(23, -1);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(18) ? 1 : 0));
                    var matchConsumed = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(7, 4849664);
                    if (matchConsumed)
                    {
                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                        break;
                    }
                    ctx->SetS32(9, 4849664);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16816u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 16820u));
                    var endOfInput = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, ctx->GetS32(3) + 1);
                    if (endOfInput)
                    {
                        ctx->SetS32(16, -1);
                    }
                    else
                    {
                        ctx->SetS32(4, 4849664);
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16816u, ctx->GetU32(2));
                        ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
                    }
                    var gotNext = ctx->GetU64(16) != ctx->GetU64(23);
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!gotNext) break;
                    ctx->SetU64(31, 4578200ul);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    // Before the new byte replaces ring position r20, sub_0045D688 is called with
                    // r20; sub_0045D438 is then called with the advanced r22.
                    sub_0045D688(ctx, ram);
                    ctx->SetS32(6, 5963776);
                    // Positions 0 to 16 are also written to 4096 to 4112, so the 17 bytes past the
                    // ring end mirror its start.
                    ctx->SetU64(3, (ulong)(ctx->GetS64(20) < 17 ? 1 : 0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) - 30288));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));
                    var noMirror = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(16));
                    if (!noMirror)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) - 30288));
                        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 4096u, (byte)ctx->GetU32(16));
                    }
                    ctx->SetS32(2, ctx->GetS32(22) + 1);
                    ctx->SetS32(3, ctx->GetS32(20) + 1);
                    // Both positions wrap modulo 4096 by masking; for example, 4095 + 1 becomes 0.
                    ctx->SetU64(22, ctx->GetU64(2) & 4095ul);
                    ctx->SetU64(20, ctx->GetU64(3) & 4095ul);
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(31, 4578264ul);
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    sub_0045D438(ctx, ram);
                }
                // Once the input is exhausted, the remaining steps up to r18 still slide the
                // window: sub_0045D688 is called for r20, both positions advance and r21 shrinks
                // by one, while sub_0045D438 runs only while r21 is still nonzero.
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(18) ? 1 : 0));
                while (true)
                {
                    var moreToSkip = ctx->GetU64(2) != ctx->GetU64(0);
                    // r17 is incremented even on the pass that exits; it is reset before its next
                    // use.
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    if (!moreToSkip) break;
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 4578348ul);
                    ctx->SetS32(21, ctx->GetS32(21) + -1);
                    sub_0045D688(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(20) + 1);
                    ctx->SetS32(3, ctx->GetS32(22) + 1);
                    ctx->SetU64(20, ctx->GetU64(2) & 4095ul);
                    var drained = ctx->GetU64(21) == ctx->GetU64(0);
                    ctx->SetU64(22, ctx->GetU64(3) & 4095ul);
                    if (!drained)
                    {
                        ctx->SetU64(31, 4578376ul);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_0045D438(ctx, ram);
                    }
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(18) ? 1 : 0));
                }
                // Repeats while lookahead bytes remain; the match length is reloaded here for the
                // clamp at the top of the loop.
                var pending = ctx->GetS64(21) > 0;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) - 30280));
                if (!pending) break;
            }
            // A partial group (r19 of 2 or more) is flushed the same way as a full one, and its
            // size is added to the output count.
            ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 2 ? 1 : 0));
            var nothingBuffered = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!nothingBuffered)
            {
                var noFinalCodes = ctx->GetS64(19) <= 0;
                ctx->SetU64(9, ctx->GetU64(19) + ctx->GetU64(0));
                if (!noFinalCodes)
                {
                    ctx->SetS32(8, 4849664);
                    ctx->SetS32(7, 4849664);
                    ctx->SetS32(6, 4849664);
                    ctx->SetS32(5, 1);
                    ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(17));
                    while (true)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 16824u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16828u));
                        var finalOutputFull = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                        if (finalOutputFull)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16832u, ctx->GetU32(5));
                        }
                        else
                        {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));
                            ctx->SetS32(2, ctx->GetS32(4) + 1);
                            ctx->SetS32(3, 4849664);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16824u, ctx->GetU32(2));
                        }
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(19) ? 1 : 0));
                        var finalCopied = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(17));
                        if (finalCopied) break;
                    }
                }
                ctx->SetS32(4, 4849664);
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 16808u));
                ctx->SetU64(2, ctx->GetU64(2) + ctx->GetU64(9));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16808u, ctx->GetU64(2));
            }
            // Passes each of the four stored block pointers in r5 to sub_003BFF60, in the order
            // they were set up, with sub_003BD250's result in r4.
            ctx->SetU64(31, 4578520ul);
            sub_003BD250(ctx, ram);
            ctx->SetS32(6, 5963776);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 4578536ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) - 30288));
            sub_003BFF60(ctx, ram);
            ctx->SetU64(31, 4578544ul);
            sub_003BD250(ctx, ram);
            ctx->SetS32(7, 5963776);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 4578560ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) - 30276));
            sub_003BFF60(ctx, ram);
            ctx->SetU64(31, 4578568ul);
            sub_003BD250(ctx, ram);
            ctx->SetS32(9, 5963776);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 4578584ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) - 30272));
            sub_003BFF60(ctx, ram);
            ctx->SetU64(31, 4578592ul);
            sub_003BD250(ctx, ram);
            ctx->SetS32(3, 5963776);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 4578608ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 30268));
            sub_003BFF60(ctx, ram);
            ctx->SetS32(4, 4849664);
            // Returns -1 if any byte was dropped; otherwise returns the output count cut to its
            // low 32 bits and sign-extended by the shift pair, so a count of 70000 stays 70000.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16832u));
            var overflowed = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, -1);
            if (!overflowed)
            {
                ctx->SetS32(5, 4849664);
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5) + 16808u));
                ctx->SetU64(2, ctx->GetU64(2) << 32);
                ctx->SetS64(2, ctx->GetS64(2) >> 32);
            }
        }
        // Restores the registers saved at entry, releases the 208-byte frame and returns control
        // through r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
