/*
 * Parses a decimal floating-point number from the byte string whose address arrives in register 4,
 * and leaves the single-precision result in FPU register 0. Register 7 is the cursor. Each
 * character is sign-extended and added to a flag-table base so its flag byte can be tested: bit 8
 * gates the leading skip, bit 4 the digit loops, and bit 1 the case fold for the exponent letter.
 * The stages run in a fixed order: skip, sign, integer digits, '.' and fraction, leftover digits,
 * 'e' exponent, scaling, then the final sign. Each stage hands its current character to the next
 * in a register. No end-of-text pointer is written back.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x003633A8.
    /// </summary>
    public static unsafe void sub_003633A8(CpuContext* ctx, byte* ram)
    {
        // Returns at once when the dispatcher's entry check reports true, so no parsing happens on
        // that path.
        if (RuntimeDispatcher.CheckEntry(0x3633A8u, ctx, ram)) return;
        // Register 0 reads as zero, so this copies the string address into the cursor.
        ctx->SetU64(7, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        ctx->SetS32(2, 5308416);
        // The byte is sign-extended, so a byte above 127 indexes below the table base.
        ctx->SetS32(3, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)))));
        // The flag table sits 27607 bytes below the constant in register 2.
        ctx->SetS32(4, ((ctx->GetS32(2)) + (-27607)));
        // Register 9 keeps that constant so the table base can be rebuilt after registers 2 and 4
        // are reused.
        ctx->SetU64(9, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
        ctx->SetS32(3, ((ctx->GetS32(3)) + (ctx->GetS32(4))));
        ctx->SetZ32(2, ((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)))));
        ctx->SetU64(2, ((ctx->GetU64(2)) & (8ul)));
        // Bit 8 marks characters to skip; if the first character lacks it, register 5 simply takes
        // that character.
        if (((ctx->GetU64(2)) == (ctx->GetU64(0))))
        {
            ctx->SetS32(5, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)))));
        }
        else
        {
            // The first character is already known to be skippable, so the cursor steps past it
            // before the loop tests the next one.
            ctx->SetS32(7, ((ctx->GetS32(7)) + (1)));
            // Has no count bound; it ends only on a byte whose flag lacks bit 8.
            while (true)
            {
                ctx->SetS32(2, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)))));
                ctx->SetS32(2, ((ctx->GetS32(2)) + (ctx->GetS32(4))));
                ctx->SetZ32(3, ((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)))));
                ctx->SetU64(3, ((ctx->GetU64(3)) & (8ul)));
                if (((ctx->GetU64(3)) == (ctx->GetU64(0))))
                {
                    break;
                }
                ctx->SetS32(7, ((ctx->GetS32(7)) + (1)));
            }
            ctx->SetS32(5, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)))));
        }

        ctx->SetS32(2, 43);
        // 43 is '+'; a plus sign is consumed and leaves register 10 at 1.
        bool notPlus = !((ctx->GetU64(5)) == (ctx->GetU64(2)));
        // Register 10 is the mantissa sign flag: 1 means positive, and only a '-' clears it.
        ctx->SetS32(10, 1);
        if (!notPlus)
        {
            ctx->SetS32(7, ((ctx->GetS32(7)) + (1)));
        }
        else
        {
            // 45 is '-'; it is consumed and register 10 becomes 0, which makes the last step
            // negate the result. Any other character is left in place.
            ctx->SetS32(2, 45);
            if (((ctx->GetU64(5)) == (ctx->GetU64(2))))
            {
                ctx->SetS32(7, ((ctx->GetS32(7)) + (1)));
                ctx->SetU64(10, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
            }
        }
        // Reloads the character under the cursor, since either sign branch may have moved it.
        ctx->SetS32(5, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)))));

        ctx->SetS32(4, ((ctx->GetS32(9)) + (-27607)));
        // F1, the running value, starts at 0.0 by taking the bits of register 0.
        ctx->SetFpuBits(1, (ctx->GetU32(0)));
        ctx->SetS32(3, ((ctx->GetS32(5)) + (ctx->GetS32(4))));
        ctx->SetZ32(2, ((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)))));
        ctx->SetU64(2, ((ctx->GetU64(2)) & (4ul)));
        // Bit 4 marks digits; with no leading digit the integer part is empty and F1 stays 0.0.
        if (((ctx->GetU64(2)) == (ctx->GetU64(0))))
        {
            ctx->SetS32(3, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)))));
        }
        else
        {
            // 1092616192 is the IEEE-754 bit pattern of 10.0, kept in F2 as the per-digit
            // multiplier.
            ctx->SetS32(1, 1092616192);
            ctx->SetFpuBits(2, (ctx->GetU32(1)));
            bool moreDigits;
            // Horner form: F1 = F1 * 10 + (char - 48). For "42", F1 goes 0 → 4 → 42. The next
            // character's digit test is taken before the add, but the add still uses the current
            // digit.
            do
            {
                ctx->SetS32(3, ((ctx->GetS32(5)) + (-48)));
                ctx->SetS32(7, ((ctx->GetS32(7)) + (1)));
                ctx->SetS32(5, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)))));
                ctx->SetFpuBits(0, (ctx->GetU32(3)));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                ctx->SetS32(2, ((ctx->GetS32(5)) + (ctx->GetS32(4))));
                ctx->SetZ32(3, ((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)))));
                ctx->SetU64(3, ((ctx->GetU64(3)) & (4ul)));
                moreDigits = !((ctx->GetU64(3)) == (ctx->GetU64(0)));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            } while (moreDigits);
            ctx->SetS32(3, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)))));
        }

        // 46 is '.'; without it the fraction stage is skipped and register 3 keeps the same
        // character.
        ctx->SetS32(2, 46);
        if (!((ctx->GetU64(3)) == (ctx->GetU64(2))))
        {
            ctx->SetS32(3, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)))));
        }
        else
        {
            ctx->SetS32(7, ((ctx->GetS32(7)) + (1)));
            ctx->SetS32(2, 5111808);
            ctx->SetS32(5, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)))));
            ctx->SetS32(6, ((ctx->GetS32(9)) + (-27607)));
            // The unsigned offset wraps in 32 bits, so F2 gets the first float of a table 8736
            // bytes below the constant, and register 4 points at that entry.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958560u));
            ctx->SetS32(4, ((ctx->GetS32(2)) + (-8736)));
            ctx->SetS32(3, ((ctx->GetS32(5)) + (ctx->GetS32(6))));
            ctx->SetZ32(2, ((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)))));
            ctx->SetU64(2, ((ctx->GetU64(2)) & (4ul)));
            bool notDigit = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
            // Register 3 marks the table end, 68 bytes or 17 entries on. A '.' not followed by a
            // digit skips the loop and leaves the cursor just past the '.'.
            ctx->SetS32(3, ((ctx->GetS32(4)) + (68)));
            if (!notDigit)
            {
                ctx->SetU64(2, ((ctx->GetU64(4)) < (ctx->GetU64(3))) ? 1UL : 0);
                if (((ctx->GetU64(2)) != (ctx->GetU64(0))))
                {
                    // Register 8 takes the flag-table base and register 6 the float-table end.
                    ctx->SetU64(8, ((ctx->GetU64(6)) + (ctx->GetU64(0))));
                    ctx->SetU64(6, ((ctx->GetU64(3)) + (ctx->GetU64(0))));
                    ctx->SetS32(2, ((ctx->GetS32(5)) + (-48)));
                    bool moreFraction;
                    // Each pass adds digit × current entry to F1, steps register 4 by 4 bytes and
                    // loads the next entry into F2. For ".25", F1 gains 2 × entry 0 plus 5 × entry
                    // 1.
                    do
                    {
                        ctx->SetS32(7, ((ctx->GetS32(7)) + (1)));
                        ctx->SetFpuBits(0, (ctx->GetU32(2)));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->SetS32(5, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)))));
                        ctx->SetS32(4, ((ctx->GetS32(4)) + (4)));
                        ctx->SetS32(3, ((ctx->GetS32(5)) + (ctx->GetS32(8))));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                        ctx->SetZ32(2, ((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)))));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetU64(2, ((ctx->GetU64(2)) & (4ul)));
                        // The loop ends on the first non-digit, or after 17 digits once register 4
                        // reaches the end; any extra digits are left for the skip below.
                        bool fractionEnded = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                        if (fractionEnded)
                        {
                            break;
                        }
                        ctx->SetU64(2, ((ctx->GetU64(4)) < (ctx->GetU64(6))) ? 1UL : 0);
                        moreFraction = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
                        ctx->SetS32(2, ((ctx->GetS32(5)) + (-48)));
                    } while (moreFraction);
                }
            }
            ctx->SetS32(3, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)))));
        }

        // Rebuilds the table base, because register 4 was reused, then skips any digits still
        // under the cursor, such as fraction digits past the 17 the table covers.
        ctx->SetS32(4, ((ctx->GetS32(9)) + (-27607)));
        ctx->SetS32(3, ((ctx->GetS32(3)) + (ctx->GetS32(4))));
        ctx->SetZ32(2, ((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)))));
        ctx->SetU64(2, ((ctx->GetU64(2)) & (4ul)));
        if (((ctx->GetU64(2)) == (ctx->GetU64(0))))
        {
            ctx->SetS32(4, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)))));
        }
        else
        {
            ctx->SetS32(7, ((ctx->GetS32(7)) + (1)));
            while (true)
            {
                ctx->SetS32(2, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)))));
                ctx->SetS32(2, ((ctx->GetS32(2)) + (ctx->GetS32(4))));
                ctx->SetZ32(3, ((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)))));
                ctx->SetU64(3, ((ctx->GetU64(3)) & (4ul)));
                if (((ctx->GetU64(3)) == (ctx->GetU64(0))))
                {
                    break;
                }
                ctx->SetS32(7, ((ctx->GetS32(7)) + (1)));
            }
            // Register 4 now holds the first character after all digits.
            ctx->SetS32(4, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)))));
        }

        ctx->SetS32(8, ((ctx->GetS32(9)) + (-27607)));
        // 101 is 'e'; register 8 keeps the table base for the exponent stage.
        ctx->SetS32(6, 101);
        ctx->SetS32(5, ((ctx->GetS32(4)) + (ctx->GetS32(8))));
        // When the flag has bit 1, 32 is added before the compare, so 69 'E' matches 'e' if its
        // flag carries that bit. A mismatch ends parsing, and only the sign is applied.
        ctx->SetS32(3, ((ctx->GetS32(4)) + (32)));
        ctx->SetZ32(2, ((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)))));
        ctx->SetU64(2, ((ctx->GetU64(2)) & (1ul)));
        if (((ctx->GetU64(2)) == (0ul)))
        {
            ctx->SetU64(3, ctx->GetU64(4));
        }
        if (((ctx->GetU64(3)) == (ctx->GetU64(6))))
        {
            ctx->SetS32(7, ((ctx->GetS32(7)) + (1)));
            ctx->SetS32(5, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)))));
            ctx->SetS32(3, ((ctx->GetS32(5)) + (ctx->GetS32(8))));
            ctx->SetZ32(2, ((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)))));
            ctx->SetU64(2, ((ctx->GetU64(2)) & (4ul)));
            bool startsWithDigit = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
            // From here register 9 holds the exponent sign, 1 by default, instead of the table
            // base.
            ctx->SetS32(9, 1);
            if (!startsWithDigit)
            {
                // Any non-digit after 'e' is consumed as a sign. Only '-' (XOR with 45 gives zero)
                // sets register 9 to -1, so '+' or any other byte is simply stepped over.
                ctx->SetU64(3, ((ctx->GetU64(5)) ^ (45ul)));
                ctx->SetS32(2, -1);
                if (((ctx->GetU64(3)) == (0ul)))
                {
                    ctx->SetU64(9, ctx->GetU64(2));
                }
                ctx->SetS32(7, ((ctx->GetS32(7)) + (1)));
                ctx->SetS32(5, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)))));
                ctx->SetS32(3, ((ctx->GetS32(5)) + (ctx->GetS32(8))));
            }
            ctx->SetZ32(2, ((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)))));
            ctx->SetU64(2, ((ctx->GetU64(2)) & (4ul)));
            bool noExponentDigit = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
            // Register 4 accumulates the exponent from 0; with no digit it stays 0 and no scaling
            // runs.
            ctx->SetU64(4, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
            if (!noExponentDigit)
            {
                // Each pass adds the next digit to the previous total times 10, and keeps the low
                // 32 bits of the product, which is also stored in LO and HI. For "e12", register 4
                // goes 0 → 1 → 12.
                ctx->SetS32(6, 10);
                long product = (long)ctx->GetS32(4) * (long)ctx->GetS32(6);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
                bool moreExponent;
                do
                {
                    ctx->SetS32(7, ((ctx->GetS32(7)) + (1)));
                    ctx->SetS32(2, ((ctx->GetS32(2)) + (-48)));
                    ctx->SetS32(4, ((ctx->GetS32(2)) + (ctx->GetS32(5))));
                    ctx->SetS32(5, ((int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)))));
                    ctx->SetS32(3, ((ctx->GetS32(5)) + (ctx->GetS32(8))));
                    ctx->SetZ32(2, ((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)))));
                    ctx->SetU64(2, ((ctx->GetU64(2)) & (4ul)));
                    moreExponent = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
                    long next = (long)ctx->GetS32(4) * (long)ctx->GetS32(6);
                    ctx->LO = (ulong)(int)next;
                    ctx->HI = (ulong)(int)(next >> 32);
                    ctx->SetS32(2, (int)next);
                } while (moreExponent);
            }
            ctx->SetS32(2, -1);
            if (((ctx->GetU64(9)) == (ctx->GetU64(2))))
            {
                // A negative exponent sign negates register 4 by subtracting it from register 0.
                ctx->SetS32(4, ((ctx->GetS32(0)) - (ctx->GetS32(4))));
            }
            if (((ctx->GetS64(4)) < (0L)))
            {
                ctx->SetS32(1, 1036779520);
                // Together these form the single-precision pattern nearest 0.1. F1 is multiplied
                // by it once per unit of magnitude, so "5e-2" gives 5 × 0.1 × 0.1. Register 4 ends
                // at 0, so the next branch does not run.
                ctx->SetU64(1, ((ctx->GetU64(1)) | (52429ul)));
                ctx->SetFpuBits(0, (ctx->GetU32(1)));
                ctx->SetS32(4, ((ctx->GetS32(0)) - (ctx->GetS32(4))));
                bool moreDivide;
                do
                {
                    ctx->SetS32(4, ((ctx->GetS32(4)) + (-1)));
                    moreDivide = !((ctx->GetU64(4)) == (ctx->GetU64(0)));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                } while (moreDivide);
            }
            if (((ctx->GetS64(4)) > (0L)))
            {
                // A positive exponent multiplies F1 by 10.0 once per unit, so "3e2" gives 300.
                ctx->SetS32(1, 1092616192);
                ctx->SetFpuBits(0, (ctx->GetU32(1)));
                bool moreMultiply;
                do
                {
                    ctx->SetS32(4, ((ctx->GetS32(4)) + (-1)));
                    moreMultiply = ((ctx->GetS64(4)) > (0L));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                } while (moreMultiply);
            }
        }

        // A 0 in register 10 marks a leading '-'; F1 is copied to F0 and negated only in that
        // case.
        bool positive = !((ctx->GetU64(10)) == (ctx->GetU64(0)));
        ctx->SetFpuBits(0, (ctx->GetFpuBits(1)));
        if (!positive)
        {
            ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
        }
        // Hands control back to the address in register 31, with the value in F0.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
