/*
 * Two string routines that read byte strings in emulated memory, with arguments and results passed
 * in guest registers. The first decodes a reference at register 4 into one byte stored at register
 * 5. That reference is either a number after '#', or one of the names amp, apos, quot, lt and gt.
 * The second returns the start of a numbered attribute inside a text that opens with '<'. Both
 * read registers through CpuContext and memory through Ps2Memory using 32-bit guest addresses,
 * start with RuntimeDispatcher.CheckEntry, return their result in register 2 and finish through
 * RuntimeDispatcher.OnReturn with the address in register 31.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Recompiled PS2 functions.
    /// </summary>
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Reads from register 4 and writes one decoded byte at the address in register 5, then
        /// returns in register 2 where scanning stopped. '#' starts a decimal number and '#x' a
        /// hexadecimal one. The names amp, apos, quot, lt and gt give '&amp;', the single quote,
        /// the double quote, '&lt;' and '&gt;'. An unrecognised name leaves the placeholder '~' in
        /// the output and does not move the cursor. Example: "lt;" writes '&lt;', moves the cursor
        /// 2 to the ';' and returns the input address plus 3.
        /// </summary>
        public static void sub_0019AAE8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true the call has been handled elsewhere, so none of the
            // body may run, not even the placeholder write.
            if (RuntimeDispatcher.CheckEntry(0x19AAE8u, ctx, ram)) return;
            // The output byte is set to '~' before any parsing, so every path that recognises
            // nothing leaves this byte behind; register 8 keeps the output address for the later
            // overwrite.
            ctx->SetS32(2, 0x0000007E);
            ctx->SetU64(8, ((ctx->GetU64(5)) + (ctx->GetU64(0))));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)(ctx->GetU32(2)));
            // Register 7 becomes the read cursor; register 4 is free after this and is reused as
            // scratch in the branches below.
            ctx->SetU64(7, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
            ctx->SetS32(2, 0x00000023);
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
            bool isNumeric = ctx->GetU64(3) == ctx->GetU64(2);
            // The '#' comparison is taken before register 2 is reloaded with 'a', and the named
            // branch below relies on that 'a' for its first test.
            ctx->SetS32(2, 0x00000061);
            if (isNumeric)
            {
                // A second character 'x' selects hexadecimal; anything else is parsed as decimal
                // starting right after '#'.
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 0x00000001)));
                ctx->SetS32(2, 0x00000078);
                if (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    ctx->SetS32(7, ((ctx->GetS32(7)) + 1));
                    ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                    // Digits are found by subtracting 0x30 and testing unsigned below 10; a byte
                    // under 0x30 goes negative, is sign-extended and compares as a huge unsigned
                    // value, so it fails too.
                    ctx->SetS32(2, (ctx->GetS32(6)) + -0x00000030);
                    ctx->SetU64(2, (ctx->GetU64(2) < 0x0000000A ? 1UL : 0UL));
                    bool isDigit = ctx->GetU64(2) != ctx->GetU64(0);
                    // The accumulator in register 5 starts at zero, so '#' followed by a non-digit
                    // stores a zero byte and leaves the cursor on that non-digit.
                    ctx->SetU64(5, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                    if (isDigit)
                    {
                        ctx->SetS32(9, 0x0000000A);
                        bool moreDigits;
                        do
                        {
                            // Each pass computes value = value * 10 + (char & 0xF), taking the
                            // product before the next character is fetched. Example: "#65" gives
                            // 0*10+6 = 6, then 6*10+5 = 65.
                            ctx->SetU64(4, (ctx->GetU64(6)) & (0x0000000F));
                            long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(9);
                            // LO and HI receive the sign-extended low and high halves of the
                            // product, as the guest multiply leaves them; the loop itself uses
                            // only the low half, through register 3.
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(3, (int)product);
                            ctx->SetS32(7, ((ctx->GetS32(7)) + 1));
                            ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                            ctx->SetS32(2, (ctx->GetS32(6)) + -0x00000030);
                            ctx->SetU64(2, (ctx->GetU64(2) < 0x0000000A ? 1UL : 0UL));
                            moreDigits = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(5, ((ctx->GetS32(3)) + (ctx->GetS32(4))));
                        } while (moreDigits);
                    }
                }
                else
                {
                    // The cursor skips '#x'. Hexadecimal parsing runs only if the first byte is at
                    // least 0x30; otherwise a zero byte is stored.
                    ctx->SetS32(7, ((ctx->GetS32(7)) + 2));
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                    ctx->SetU64(2, (ctx->GetU64(2) < 0x00000030 ? 1UL : 0UL));
                    bool noDigits = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(5, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                    if (!noDigits)
                    {
                        ctx->SetS32(2, 0x004B0000);
                        // Register 6 holds the base of a byte table in guest memory; each
                        // character's value is read from that base plus the character code.
                        ctx->SetS32(6, ((ctx->GetS32(2)) + 0x00004830));
                        bool moreDigits;
                        do
                        {
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                            // Each pass shifts the accumulator left by 4 bits, and the table byte
                            // for the current character is ORed in at the end of the pass.
                            ctx->SetS32(5, ((int)(ctx->GetU32(5)) << (int)(0x00000004)));
                            ctx->SetS32(7, ((ctx->GetS32(7)) + 1));
                            ctx->SetS32(3, ((ctx->GetS32(3)) + (ctx->GetS32(6))));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                            // The loop continues while the next byte is at least 0x30; that bound,
                            // not the table, decides where the number ends.
                            ctx->SetU64(2, (ctx->GetU64(2) < 0x00000030 ? 1UL : 0UL));
                            moreDigits = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, ((ctx->GetU64(5)) | (ctx->GetU64(4))));
                        } while (moreDigits);
                    }
                }
                // Only the low 8 bits of the accumulated value are stored; for example decimal 300
                // (0x12C) stores 0x2C.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)(ctx->GetU32(5)));
            }
            else
            {
                // matched records whether a name was recognised; while it stays false, register 7
                // is not moved and the '~' placeholder remains.
                bool matched = false;
                // Register 2 still holds 'a' here. A first character other than 'a' is reloaded
                // into register 2, which the 'q' test further down compares.
                if (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                }
                else
                {
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 0x00000001)));
                    ctx->SetS32(3, 0x0000006D);
                    // Register 4 keeps the second character so the apos checks below can reuse it
                    // without another read.
                    bool isAm = ctx->GetU64(2) == ctx->GetU64(3);
                    ctx->SetU64(4, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
                    if (isAm)
                    {
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 0x00000002)));
                        ctx->SetS32(2, 0x00000070);
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            // "amp" decodes to '&' and the cursor moves past all three letters.
                            ctx->SetS32(2, 0x00000026);
                            ctx->SetS32(7, ((ctx->GetS32(7)) + 3));
                            matched = true;
                        }
                    }
                    // Reached when the name starts with 'a' but is not "amp". Each failed letter
                    // test below reloads the first character into register 2, so the later 'q'
                    // test sees it.
                    if (!matched)
                    {
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                        ctx->SetS32(2, 0x00000061);
                        if (ctx->GetU64(3) != ctx->GetU64(2))
                        {
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                        }
                        else
                        {
                            ctx->SetU64(3, ((ctx->GetU64(4)) & (0x000000FF)));
                            ctx->SetS32(2, 0x00000070);
                            if (ctx->GetU64(3) != ctx->GetU64(2))
                            {
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                            }
                            else
                            {
                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 0x00000002)));
                                ctx->SetS32(2, 0x0000006F);
                                if (ctx->GetU64(3) != ctx->GetU64(2))
                                {
                                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                                }
                                else
                                {
                                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 0x00000003)));
                                    ctx->SetS32(2, 0x00000073);
                                    if (ctx->GetU64(3) != ctx->GetU64(2))
                                    {
                                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                                    }
                                    else
                                    {
                                        // "apos" decodes to the single-quote byte 0x27 and
                                        // advances the cursor by four.
                                        ctx->SetS32(2, 0x00000027);
                                        ctx->SetS32(7, ((ctx->GetS32(7)) + 4));
                                        matched = true;
                                    }
                                }
                            }
                        }
                    }
                }
                if (!matched)
                {
                    // Register 2 holds the first character on every path that arrives here.
                    // Register 4 keeps a copy, and register 3 is reset from it after each failed
                    // letter so the 'l' test below compares the first character.
                    ctx->SetS32(3, 0x00000071);
                    bool isQ = ctx->GetU64(2) == ctx->GetU64(3);
                    ctx->SetU64(4, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
                    if (isQ)
                    {
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 0x00000001)));
                        ctx->SetS32(2, 0x00000075);
                        bool hasU = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetU64(3, ((ctx->GetU64(4)) & (0x000000FF)));
                        if (hasU)
                        {
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 0x00000002)));
                            ctx->SetS32(2, 0x0000006F);
                            bool hasO = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetU64(3, ((ctx->GetU64(4)) & (0x000000FF)));
                            if (hasO)
                            {
                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 0x00000003)));
                                ctx->SetS32(2, 0x00000074);
                                bool hasT = ctx->GetU64(3) == ctx->GetU64(2);
                                ctx->SetU64(3, ((ctx->GetU64(4)) & (0x000000FF)));
                                if (hasT)
                                {
                                    // "quot" decodes to the double-quote byte 0x22 and advances
                                    // the cursor by four.
                                    ctx->SetS32(2, 0x00000022);
                                    ctx->SetS32(7, ((ctx->GetS32(7)) + 4));
                                    matched = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        ctx->SetU64(3, ((ctx->GetU64(4)) & (0x000000FF)));
                    }
                }
                if (!matched)
                {
                    // "lt" and "gt" are two letters long, so a match advances the cursor by two.
                    ctx->SetS32(2, 0x0000006C);
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 0x00000001)));
                        ctx->SetS32(2, 0x00000074);
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            ctx->SetS32(2, 0x0000003C);
                            ctx->SetS32(7, ((ctx->GetS32(7)) + 2));
                            matched = true;
                        }
                    }
                    if (!matched)
                    {
                        // Register 3 is reloaded from the cursor because the lt test may have left
                        // the second character in it.
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                        ctx->SetS32(2, 0x00000067);
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(7) + 0x00000001)));
                            ctx->SetS32(2, 0x00000074);
                            if (ctx->GetU64(3) == ctx->GetU64(2))
                            {
                                ctx->SetS32(2, 0x0000003E);
                                ctx->SetS32(7, ((ctx->GetS32(7)) + 2));
                                matched = true;
                            }
                        }
                    }
                }
                // Only a recognised name replaces the placeholder; register 2 holds the decoded
                // byte only on matched paths.
                if (matched)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)(ctx->GetU32(2)));
                }
            }
            // The result is the cursor plus one when the byte at the cursor is ';', which the XOR
            // with 0x3B turns into zero, and otherwise the cursor itself. Example: "amp;" leaves
            // the cursor on ';' at offset 3 and returns offset 4.
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(2, (ctx->GetS32(7)) + 1);
            ctx->SetU64(3, ((ctx->GetU64(3)) ^ (0x0000003B)));
            if (ctx->GetU64(3) != 0UL)
            {
                ctx->SetU64(2, ctx->GetU64(7));
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Takes a string address in register 4 and a zero-based index in register 5. Returns in
        /// register 2 the address where that attribute's name begins inside text opening with
        /// '&lt;', or 0. The result is 0 for a null address, a first byte other than '&lt;', a
        /// negative index, or a tag that runs out at NUL, '&gt;' or a name without '=' before the
        /// index is reached. Example: for index 1, the first attribute makes the count 1 and
        /// scanning goes on; the second makes it 2, which exceeds the index, and the search stops
        /// with that attribute's start in register 8.
        /// </summary>
        public static void sub_0019ACE0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x19ACE0u, ctx, ram)) return;
            bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 8 holds the result and stays zero until an attribute start is recorded, so
            // every early exit returns 0.
            ctx->SetU64(8, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
            if (!isNull)
            {
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, 0x0000003C);
                bool isTag = ctx->GetU64(3) == ctx->GetU64(2);
                // The cursor steps past the first byte whether or not it is '<'.
                ctx->SetS32(4, ((ctx->GetS32(4)) + 1));
                if (isTag)
                {
                    while (true)
                    {
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                        // This skips the tag name. Every byte from 0x21 up is passed over, so the
                        // scan stops at the first space, control byte or NUL; a '>' does not stop
                        // it.
                        ctx->SetU64(2, (ctx->GetU64(2) < 0x00000021 ? 1UL : 0UL));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                            break;
                        ctx->SetS32(4, ((ctx->GetS32(4)) + 1));
                    }
                    // The signed 64-bit test rejects a negative index before any attribute is
                    // counted.
                    bool negativeIndex = ctx->GetS64(5) < 0L;
                    ctx->SetU64(7, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                    if (!negativeIndex)
                    {
                        // Registers 12, 9, 11 and 10 hold the bytes for '>', '=', the double quote
                        // and the single quote; the loop below only reads them.
                        ctx->SetS32(12, 0x0000003E);
                        ctx->SetS32(9, 0x0000003D);
                        ctx->SetS32(11, 0x00000022);
                        ctx->SetS32(10, 0x00000027);
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                        while (true)
                        {
                            ctx->SetS32(2, (ctx->GetS32(2)) + -0x00000001);
                            // Subtracting one and then testing unsigned below 0x20 accepts bytes 1
                            // through 0x20 as whitespace to skip. A NUL becomes -1, sign-extends
                            // to a huge unsigned value and ends the skip.
                            ctx->SetU64(2, (ctx->GetU64(2) < 0x00000020 ? 1UL : 0UL));
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(4, ((ctx->GetS32(4)) + 1));
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                                continue;
                            }
                            // Register 8 records where this attribute name starts; the value is
                            // kept only if the attribute turns out to have '='.
                            ctx->SetU64(8, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(8)));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                            }
                            else if (ctx->GetU64(2) == ctx->GetU64(12))
                            {
                                // A NUL or '>' here means no more attributes; register 2 then
                                // fails the '=' test below, so register 8 is cleared and 0 is
                                // returned.
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                            }
                            else
                            {
                                bool startsWithEquals = ctx->GetU64(2) == ctx->GetU64(9);
                                // Register 6 is set to '>' here as the terminator for the name
                                // scan; a quoted value later overwrites it with its opening quote,
                                // so it is reset on each pass.
                                ctx->SetS32(6, 0x0000003E);
                                if (!startsWithEquals)
                                {
                                    ctx->SetS32(3, 0x0000003D);
                                    // The name is scanned up to '=', '>' or NUL; an '=' at the
                                    // very start counts as an empty name and skips this scan.
                                    ctx->SetS32(4, ((ctx->GetS32(4)) + 1));
                                    while (true)
                                    {
                                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                                        if (ctx->GetU64(2) == ctx->GetU64(0) || ctx->GetU64(2) == ctx->GetU64(6))
                                            break;
                                        if (ctx->GetU64(2) == ctx->GetU64(3))
                                        {
                                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                                            break;
                                        }
                                        ctx->SetS32(4, ((ctx->GetS32(4)) + 1));
                                    }
                                }
                            }
                            // An attribute without '=' ends the whole search with result 0, even
                            // if its position is below the requested index; either way the cursor
                            // steps past the stop byte.
                            bool hasValue = ctx->GetU64(2) == ctx->GetU64(9);
                            ctx->SetS32(4, ((ctx->GetS32(4)) + 1));
                            if (!hasValue)
                            {
                                ctx->SetU64(8, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                                break;
                            }
                            // Register 7 counts attributes that have '=' and is compared with the
                            // index at the end of each pass.
                            ctx->SetS32(7, ((ctx->GetS32(7)) + 1));
                            while (true)
                            {
                                // Whitespace after '=' is skipped with the same 1 through 0x20
                                // test used before names.
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                                ctx->SetS32(2, (ctx->GetS32(2)) + -0x00000001);
                                ctx->SetU64(2, (ctx->GetU64(2) < 0x00000020 ? 1UL : 0UL));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                    break;
                                ctx->SetS32(4, ((ctx->GetS32(4)) + 1));
                            }
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                            ctx->SetU64(3, ((ctx->GetU64(2)) & (0x000000FF)));
                            // The first value byte decides the form: a double or single quote
                            // starts a quoted value and is copied into register 6 as its
                            // terminator, and anything else is unquoted. On the non-double-quote
                            // path register 2 is decremented first, ready for the unquoted loop's
                            // minus-one test.
                            bool unquoted = false;
                            if (ctx->GetU64(3) == ctx->GetU64(11))
                            {
                                ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                            }
                            else
                            {
                                unquoted = ctx->GetU64(3) != ctx->GetU64(10);
                                ctx->SetS32(2, (ctx->GetS32(2)) + -0x00000001);
                                if (!unquoted)
                                {
                                    ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                                }
                            }
                            if (unquoted)
                            {
                                while (true)
                                {
                                    // An unquoted value runs until a byte of 0x20 or less, with
                                    // NUL seen as -1; '>' and quotes do not end it.
                                    bool atNul = ctx->GetS32(2) == -1;
                                    ctx->SetU64(2, (ctx->GetU64(2) < 0x00000020 ? 1UL : 0UL));
                                    if (ctx->GetU64(2) != ctx->GetU64(0) || atNul)
                                        break;
                                    ctx->SetS32(4, ((ctx->GetS32(4)) + 1));
                                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                                    ctx->SetS32(2, (ctx->GetS32(2)) + -0x00000001);
                                }
                            }
                            else
                            {
                                // Skips the opening quote, then searches for the same quote or a
                                // NUL; register 3 tracks the position just past the current byte.
                                ctx->SetS32(4, ((ctx->GetS32(4)) + 1));
                                while (true)
                                {
                                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                                    bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(3, (ctx->GetS32(4)) + 1);
                                    if (atEnd)
                                        break;
                                    if (ctx->GetU64(2) == ctx->GetU64(6))
                                    {
                                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                                        ctx->SetS32(3, (ctx->GetS32(4)) + 1);
                                        break;
                                    }
                                    ctx->SetS32(4, ((ctx->GetS32(4)) + 1));
                                }
                                // The cursor jumps past the closing quote only when one was found;
                                // at a NUL it stays on the NUL, so the next pass ends the search
                                // with 0.
                                ctx->SetU64(2, ((ctx->GetU64(2)) ^ (ctx->GetU64(6))));
                                if (ctx->GetU64(2) == 0UL)
                                {
                                    ctx->SetU64(4, ctx->GetU64(3));
                                }
                            }
                            // The search stops once the count exceeds the index, leaving register
                            // 8 on the start of attribute number index, counting from zero.
                            ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(7) ? 1UL : 0UL));
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                                break;
                            // The byte under the cursor is reloaded because the whitespace test at
                            // the top of the loop expects it in register 2.
                            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                        }
                    }
                }
            }
            // Register 2 receives the recorded start, or 0 from an early exit or an attribute
            // without '='.
            ctx->SetU64(2, ((ctx->GetU64(8)) + (ctx->GetU64(0))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
