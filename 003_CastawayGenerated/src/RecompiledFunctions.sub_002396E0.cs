/*
 * Runs one guarded operation for the structure passed in register 4, working on the emulated
 * register state in ctx and the emulated memory in ram. It packs the target coordinates read
 * through register 5 into byte cell records. Unless register 9 is nonzero, it checks that the
 * target cell and the structure's own cell lie strictly inside limits held by a global, and
 * compares two lookup results. When the two cells differ, it also asks sub_00214AC0 about an
 * eight-way direction from each end. It then calls handlers found through the table at the
 * structure's +80 word, can index an array of 36-byte entries with register 8, and in one mode
 * updates a related object. Register 2 ends as 0 when a check or handler refuses, -1 when the
 * indexed entry is missing, and 1 otherwise; every exit after the prologue goes through Leave.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 through 11 and the result leaves in register 2; register 31
    /// holds the caller's return address, which Leave hands to RuntimeDispatcher.OnReturn.
    /// </summary>
    public static void sub_002396E0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the method returns
        // before building a frame, so this path needs no Leave call.
        if (RuntimeDispatcher.CheckEntry(0x002396E0, ctx, ram)) {
            return;
        }
        // Reserves a 272-byte frame with register 29 as the stack pointer; Leave reads the 128-bit
        // saves of registers 16 to 23 and 30, and the return address at +112, back from these
        // exact offsets, so both places must agree.
        ctx->SetS32(29, ctx->GetS32(29) + -272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(19));
        // Arguments move into saved registers so they survive the calls below: 18 gets register 4,
        // 19 gets 10, 20 gets 7, 21 gets 5, 23 gets 8 and 30 gets 6.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(23));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
        // The two words at the register 5 pointer are used as coordinates; an arithmetic shift
        // right by 4 turns each into a cell index, so 0x35 becomes 3 and -20 becomes -2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        // The register 11 argument is parked at +96 because it is only tested after several calls
        // that may change register 11.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(11));
        ctx->SetS32(6, ctx->GetS32(3) >> 4);
        // Builds a three-byte cell record at the stack base: x cell, y cell, then the low byte of
        // register 6; later code reads it back byte by byte.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(2));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1, (byte)ctx->GetU32(6));
        // A nonzero register 9 skips every bounds, lookup and path check and goes straight to the
        // first table handler.
        bool skipChecks = ctx->GetU64(9) != ctx->GetU64(0);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)ctx->GetU32(30));
        if (!skipChecks)
        {
            // Register 3 gets an upper-half address constant; the word 22880 bytes below it is
            // read as a pointer whose words at +16 and +20 act as the x and y limits.
            ctx->SetS32(3, 5308416);
            // Shifting left and then arithmetically right by 24 sign-extends the stored byte, so a
            // cell byte of 0xFF is tested as -1.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(4, ctx->GetS32(2) >> 24);
            ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
            bool firstNotPositive = ctx->GetS64(4) <= 0L;
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 22880u));
            // Register 2 ends as 0 only when 0 < x < limitX - 1 and 0 < y < limitY - 1; every
            // other case leaves 1. With limitX 32, x must lie in 1..30.
            if (!firstNotPositive)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1ul : 0ul);
                bool firstOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)ctx->GetU32(6) << 24);
                if (!firstOutOfRange)
                {
                    ctx->SetS32(3, ctx->GetS32(2) >> 24);
                    bool secondNotPositive = ctx->GetS64(3) <= 0L;
                    ctx->SetS32(2, 1);
                    if (!secondNotPositive)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1ul : 0ul);
                        bool secondInRange = ctx->GetU64(2) != ctx->GetU64(0);
                        // Register 2 is cleared here and set back to 1 only if y fails the upper
                        // test.
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!secondInRange)
                        {
                            ctx->SetS32(2, 1);
                        }
                    }
                }
                else
                {
                    ctx->SetS32(2, 1);
                }
            }
            else
            {
                ctx->SetS32(2, 1);
            }
            bool originInside = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            // A target cell on or beyond the border stores 1 into a global word and returns 0.
            if (!originInside)
            {
                ctx->SetS32(3, 4784128);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10276, ctx->GetU32(2));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                Leave(ctx, ram);
                return;
            }
            // Passes the global pointer and the cell record at the stack base to sub_001E4540, and
            // keeps its result in register 16 across the next call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) - 22880u));
            // Register 31 is loaded with a continuation address before each direct call, as a
            // jump-and-link would; the caller's value is already saved at +112.
            ctx->SetU64(31, 0x002397BC);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E4540(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(18) + 132);
            ctx->SetU64(31, 0x002397CC);
            ctx->SetS32(5, 29);
            sub_00215868(ctx, ram);
            // sub_00215868 gets the structure's field at +132 and 29; if the halfword at the
            // address it returns differs from the sub_001E4540 result, the method returns 0.
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            bool valueMismatch = ctx->GetU64(16) != ctx->GetU64(3);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (valueMismatch)
            {
                Leave(ctx, ram);
                return;
            }
            // Builds a second cell record at +16 from the structure's own coordinates at +196 and
            // +200, shifted to cells, with a zero third byte; this record is later passed to the
            // position handler and to sub_001C3908.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200));
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) - 22880u));
            ctx->SetS32(4, ctx->GetS32(4) >> 4);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(3, ctx->GetS32(3) >> 24);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 16, (byte)ctx->GetU32(2));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 17, (byte)ctx->GetU32(4));
            // The same strict-inside test used for the target runs on the own cell, against the
            // same global limits.
            bool ownNotPositive = ctx->GetS64(3) <= 0L;
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 18, (byte)ctx->GetU32(0));
            if (!ownNotPositive)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1ul : 0ul);
                bool ownOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)ctx->GetU32(4) << 24);
                if (!ownOutOfRange)
                {
                    ctx->SetS32(4, ctx->GetS32(2) >> 24);
                    bool ownSecondNotPositive = ctx->GetS64(4) <= 0L;
                    ctx->SetS32(2, 1);
                    if (!ownSecondNotPositive)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1ul : 0ul);
                        bool ownSecondInRange = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!ownSecondInRange)
                        {
                            ctx->SetS32(2, 1);
                        }
                    }
                }
                else
                {
                    ctx->SetS32(2, 1);
                }
            }
            else
            {
                ctx->SetS32(2, 1);
            }
            // Flipping bit 0 leaves 1 for an inside cell. An own cell on the border skips the path
            // checks and falls through to the handler calls instead of returning.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            bool ownOutside = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1));
            if (!ownOutside)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
                ctx->SetS32(7, ctx->GetS32(2) >> 4);
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(3, ctx->GetS32(3) >> 4);
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 2));
                ctx->SetS32(2, (int)ctx->GetU32(3) << 24);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 32, (byte)ctx->GetU32(4));
                ctx->SetS32(2, ctx->GetS32(2) >> 24);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 33, (byte)ctx->GetU32(5));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 34, (byte)ctx->GetU32(6));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 48, (byte)ctx->GetU32(3));
                // Own x and y are kept at +48 and +49 only if they survive truncation to a signed
                // byte; a cell index of 200, which reads back as -56, is replaced by 0.
                bool xFits = ctx->GetU64(2) == ctx->GetU64(3);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 49, (byte)ctx->GetU32(7));
                if (!xFits)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 48, (byte)ctx->GetU32(0));
                }
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 49));
                if (ctx->GetU64(2) != ctx->GetU64(7))
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 49, (byte)ctx->GetU32(0));
                }
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 48));
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 33));
                // The records at +32 and +48 are subtracted field by field, leaving the
                // target-minus-own cell offset in +32 and +33 and zeros in +48 to +50.
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 49));
                ctx->SetS32(6, (int)ctx->GetU32(2) << 24);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 32, (byte)ctx->GetU32(2));
                ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(4));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 48, (byte)ctx->GetU32(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 33, (byte)ctx->GetU32(2));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 49, (byte)ctx->GetU32(0));
                // Register 7 becomes 1 when either the x or the y difference has a nonzero low
                // byte; only differing cells go on to the direction checks.
                bool xDiffers = ctx->GetU64(6) != ctx->GetU64(0);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 50, (byte)ctx->GetU32(0));
                if (!xDiffers)
                {
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                }
                if (xDiffers || ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(7, 1);
                }
                if (ctx->GetU64(7) != ctx->GetU64(0))
                {
                    // The unaligned doubleword load and store copy the eight coordinate bytes at
                    // the register 5 pointer to +64, whatever their alignment.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(21) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(21));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
                    ctx->SetS32(4, ctx->GetS32(29) + 80);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
                    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
                    // The own coordinates are subtracted in unshifted units, so +64 and +68 hold
                    // the raw target offset when sub_00175800 runs with the buffer at +80 as its
                    // first argument; register 17 keeps that buffer address.
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(7));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(2));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00239924);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(3));
                    // After the call, the words at +80 and +84 are subtracted from the offset,
                    // giving dx in register 5 and dy in register 6; their absolute values go to
                    // registers 7 and 4.
                    sub_00175800(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
                    ctx->SetS32(3, -1);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
                    ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(2));
                    ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(5) ? 1ul : 0ul);
                    ctx->SetS32(7, ctx->GetS32(0) - ctx->GetS32(5));
                    ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(4));
                    if (ctx->GetU64(2) != 0ul)
                    {
                        ctx->SetU64(7, ctx->GetU64(5));
                    }
                    ctx->SetU64(3, ctx->GetS64(3) < ctx->GetS64(6) ? 1ul : 0ul);
                    ctx->SetS32(4, ctx->GetS32(0) - ctx->GetS32(6));
                    if (ctx->GetU64(3) != 0ul)
                    {
                        ctx->SetU64(4, ctx->GetU64(6));
                    }
                    // Picks a direction class: 4 when |dy| is more than twice |dx|, 2 when |dx| is
                    // more than twice |dy|, otherwise 3. For |dx| 10 and |dy| 3, 6 < 10 selects 2.
                    ctx->SetS32(2, (int)ctx->GetU32(7) << 1);
                    ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1ul : 0ul);
                    bool mostlyVertical = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(16, 4);
                    if (!mostlyVertical)
                    {
                        ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
                        ctx->SetS32(16, 3);
                        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(7) ? 1ul : 0ul);
                        ctx->SetS32(3, 2);
                        if (ctx->GetU64(2) != 0ul)
                        {
                            ctx->SetU64(16, ctx->GetU64(3));
                        }
                    }
                    // A negative dx mirrors the class: 2 becomes 6 and 3 becomes 5, while 4 is
                    // kept.
                    bool xNotNegative = ctx->GetS64(5) >= 0L;
                    ctx->SetS32(2, 2);
                    if (!xNotNegative)
                    {
                        bool isTwo = ctx->GetU64(16) == ctx->GetU64(2);
                        ctx->SetS32(2, 3);
                        if (!isTwo)
                        {
                            if (ctx->GetU64(16) == ctx->GetU64(2))
                            {
                                ctx->SetS32(16, 5);
                            }
                        }
                        else
                        {
                            ctx->SetS32(16, 6);
                        }
                    }
                    // A negative dy mirrors again: 4 becomes 0, 3 becomes 1 and 5 becomes 7, while
                    // 2 and 6 are kept. The code lands in 0..7; dx 10 with dy -3 stays 2, and dx
                    // -5 with dy -5 ends as 7.
                    if (!(ctx->GetS64(6) < 0L))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
                    }
                    else
                    {
                        ctx->SetS32(2, 4);
                        bool isFour = ctx->GetU64(16) == ctx->GetU64(2);
                        ctx->SetU64(2, ctx->GetS64(16) < 5L ? 1ul : 0ul);
                        if (!isFour)
                        {
                            bool notBelowFive = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 3);
                            if (!notBelowFive)
                            {
                                if (ctx->GetU64(16) == ctx->GetU64(2))
                                {
                                    ctx->SetS32(16, 1);
                                }
                            }
                            else
                            {
                                ctx->SetS32(2, 5);
                                if (ctx->GetU64(16) == ctx->GetU64(2))
                                {
                                    ctx->SetS32(16, 7);
                                }
                            }
                        }
                        else
                        {
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
                    }
                    // Refills the record at +80 from the own position, using the same byte-fit
                    // check, with the low byte of the word at +224 as the third byte.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200));
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 224));
                    ctx->SetS32(4, ctx->GetS32(4) >> 4);
                    ctx->SetS32(3, (int)ctx->GetU32(2) << 24);
                    ctx->SetS32(3, ctx->GetS32(3) >> 24);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 80, (byte)ctx->GetU32(2));
                    bool cellXFits = ctx->GetU64(3) == ctx->GetU64(2);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 81, (byte)ctx->GetU32(4));
                    if (!cellXFits)
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 80, (byte)ctx->GetU32(0));
                    }
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 81));
                    if (ctx->GetU64(2) != ctx->GetU64(4))
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 81, (byte)ctx->GetU32(0));
                    }
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 82, (byte)ctx->GetU32(5));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00239A2C);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // sub_00214AC0 gets the own cell record and the direction code; bit 0 of its
                    // result set means refusal, and the method returns 0.
                    sub_00214AC0(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    bool firstBlocked = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (firstBlocked)
                    {
                        Leave(ctx, ram);
                        return;
                    }
                    // The reverse direction is (code + 4) mod 8: the sum lies in 4..11, so masking
                    // with 24 yields the 8 to remove. Code 6 gives 10, 10 & 24 is 8, and 10 - 8 is
                    // 2.
                    ctx->SetS32(4, ctx->GetS32(16) + 4);
                    ctx->SetS32(2, -1);
                    ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1ul : 0ul);
                    ctx->SetS32(5, ctx->GetS32(16) + 11);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                    if (ctx->GetU64(2) != 0ul)
                    {
                        ctx->SetU64(5, ctx->GetU64(4));
                    }
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
                    ctx->SetU64(5, ctx->GetU64(5) & 24ul);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 224));
                    ctx->SetS32(3, ctx->GetS32(3) >> 4);
                    ctx->SetS32(6, ctx->GetS32(6) >> 4);
                    ctx->SetS32(5, ctx->GetS32(4) - ctx->GetS32(5));
                    // The record is refilled from the target coordinates, this time without the
                    // byte-fit check, for the second query from the target side.
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 80, (byte)ctx->GetU32(3));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 81, (byte)ctx->GetU32(6));
                    ctx->SetU64(31, 0x00239A7C);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 82, (byte)ctx->GetU32(2));
                    sub_00214AC0(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    bool secondBlocked = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (secondBlocked)
                    {
                        Leave(ctx, ram);
                        return;
                    }
                }
            }
        }
        // The structure's word at +80 points to a table of pairs: a signed halfword that is added
        // to the structure pointer to form the first argument, then a handler address. Entry
        // +304/+308 is called with the saved arguments from registers 5, 6, 7 and 8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304));
        ctx->SetU64(8, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308));
        uint firstHandler = ctx->GetU32(2);
        ctx->SetU64(31, 0x00239AAC);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(firstHandler, ctx, ram);
        // A zero result from this handler returns 0.
        bool rejected = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 22 keeps register 10's low 16 bits in its upper half, so a later arithmetic
        // shift right by 16 yields them sign-extended; 0xFFFF comes back as -1.
        ctx->SetS32(22, (int)ctx->GetU32(19) << 16);
        if (rejected)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            Leave(ctx, ram);
            return;
        }
        // Everything up to the second table handler runs only when the register 7 argument, kept
        // in register 20, is nonzero.
        bool noTarget = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetS32(17, ctx->GetS32(18) + 132);
        if (!noTarget)
        {
            // The register 11 argument parked at +96 gates a temporary change around a position
            // query, using sub_00215868 and sub_00215D90 on the +132 field with selector 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!flagClear)
            {
                ctx->SetU64(31, 0x00239AD0);
                ctx->SetS32(5, 1);
                sub_00215868(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, 1);
                ctx->SetS32(6, ctx->GetS32(22) >> 16);
                ctx->SetU64(31, 0x00239AE4);
                // The halfword at the address from sub_00215868 is saved in register 19 before
                // sub_00215D90 writes register 10's low half, so both outcomes below can write it
                // back.
                ctx->SetS32(19, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                sub_00215D90(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                ctx->SetS32(16, ctx->GetS32(29) + 16);
                ctx->SetS32(5, ctx->GetS32(20) + 196);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 368));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 372));
                uint positionHandler = ctx->GetU32(2);
                ctx->SetU64(31, 0x00239B04);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                // The position handler comes from table entry +368/+372 and receives the register
                // 20 structure's +196 field and the own cell record at +16.
                RuntimeDispatcher.CallIndirect(positionHandler, ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 224));
                ctx->SetU64(31, 0x00239B10);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // A nonzero result from sub_001C3908 writes the saved value back, calls
                // sub_00215D90 with 54 and 0, and returns 0.
                sub_001C3908(ctx, ram);
                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                if (!notFound)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00239B24);
                    ctx->SetS32(5, 1);
                    sub_00215D90(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(5, 54);
                    ctx->SetU64(31, 0x00239B34);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00215D90(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    Leave(ctx, ram);
                    return;
                }
                // Otherwise only the saved value is written back before continuing.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00239B48);
                ctx->SetS32(5, 1);
                sub_00215D90(ctx, ram);
            }
            // sub_00215868 is then called with 29, first on the register 20 structure's +132 field
            // and then on this structure's +132 field.
            if (ctx->GetU64(20) != ctx->GetU64(0))
            {
                ctx->SetS32(4, ctx->GetS32(20) + 132);
                ctx->SetU64(31, 0x00239B5C);
                ctx->SetS32(5, 29);
                sub_00215868(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00239B68);
                ctx->SetS32(5, 29);
                sub_00215868(ctx, ram);
            }
        }
        // The second table entry +312/+316 gets the same argument set as the first.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        ctx->SetU64(8, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312));
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316));
        uint secondHandler = ctx->GetU32(2);
        ctx->SetU64(31, 0x00239B8C);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(secondHandler, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(22) >> 16);
        ctx->SetU64(31, 0x00239B9C);
        ctx->SetS32(5, 1);
        // sub_00215D90 then gets the +132 field, 1 and the sign-extended low half of register 10.
        sub_00215D90(ctx, ram);
        // Register 8 is cleared first; it carries a flag bit into the mode check, and a zero index
        // argument leaves it 0.
        bool noIndex = ctx->GetU64(23) == ctx->GetU64(0);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noIndex)
        {
            // A negative index counts as out of range. Otherwise the byte span between the words
            // at +244 and +240 is turned into a bound by a fixed multiplier and a shift by two,
            // and the index must be below that bound minus one.
            bool indexNegative = ctx->GetS64(23) < 0L;
            ctx->SetS32(3, 954400768);
            bool indexInRange = false;
            if (!indexNegative)
            {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 240));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 244));
                ctx->SetU64(3, ctx->GetU64(3) | 36409ul);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(8));
                // Only the low 32 bits of the product are used; LO and HI are filled as the
                // multiply would leave them.
                long count = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)count;
                ctx->HI = (ulong)(int)(count >> 32);
                ctx->SetS32(2, (int)count);
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(2, ctx->GetS64(23) < ctx->GetS64(2) ? 1ul : 0ul);
                indexInRange = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 36);
            }
            if (indexInRange)
            {
                // The entry address is the start word at +240 plus (index + 1) * 36; index 2 with
                // start S gives S + 108.
                ctx->SetS32(3, ctx->GetS32(23) + 1);
                long offset = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)offset;
                ctx->HI = (ulong)(int)(offset >> 32);
                ctx->SetS32(4, (int)offset);
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(8));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // A zero address, from a negative or too-large index, stores 1 in a global word,
            // writes 32 to the halfword at +72, calls table entry +56/+60 with 32, and returns -1.
            bool hasEntry = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 5308416);
            if (!hasEntry)
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) - 22272u, ctx->GetU32(2));
                ctx->SetS32(3, 32);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                ctx->SetS32(5, 32);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 72, (ushort)ctx->GetU32(3));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
                uint stateHandler = ctx->GetU32(3);
                ctx->SetU64(31, 0x00239C18);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(stateHandler, ctx, ram);
                ctx->SetS32(2, -1);
                Leave(ctx, ram);
                return;
            }
            // Bit 1 of the entry's word at +16 goes to register 8: a word of 6 gives 6 >> 1 = 3,
            // and 3 & 1 = 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetU64(8, ctx->GetU64(2) & 1ul);
        }
        // The mode is the halfword at +18 of the block pointed to by +232; any mode other than 2
        // returns 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 232));
        ctx->SetS32(4, 2);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18));
        bool otherMode = ctx->GetU64(3) != ctx->GetU64(4);
        ctx->SetS32(2, 1);
        if (!otherMode)
        {
            bool entryFlagSet = ctx->GetU64(8) != ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
            // The object lookup runs only when register 8 is 0, which includes the case of a zero
            // index argument.
            if (!entryFlagSet)
            {
                // Table entry +16/+20 returns an object pointer; a null result still returns 1.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                uint lookupHandler = ctx->GetU32(2);
                ctx->SetU64(31, 0x00239C5C);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(lookupHandler, ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                bool noObject = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!noObject)
                {
                    // The object's word at +1520 points to a structure whose first word is its own
                    // table; entry +56/+60 of that table is called with that structure as the
                    // base.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
                    uint objectHandler = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00239C80);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(objectHandler, ctx, ram);
                    // sub_0011D2B0 gets the same +1520 structure, and the bits of floating-point
                    // register 0, as they stand after that call, are stored at its +200.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520));
                    ctx->SetU64(31, 0x00239C8C);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0011D2B0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200, ctx->GetFpuBits(0));
                    ctx->SetS32(2, 1);
                }
            }
        }
        // The normal exit; register 2 holds 1 on every path that reaches here.
        Leave(ctx, ram);

        // Undoes the prologue: reloads registers 16 to 23, 30 and 31 from the same offsets,
        // releases the 272 bytes, and reports the return to the dispatcher. Register 2 is left
        // untouched, so each exit path sets the result before calling it.
        static void Leave(CpuContext* ctx, byte* ram)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
            // Register 29 is back to its entry value before OnReturn receives the restored
            // register 31.
            ctx->SetS32(29, ctx->GetS32(29) + 272);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
